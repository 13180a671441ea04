/*
 * Pairs a rectangle with timecode text, built from a number of seconds by ThumbnailGenerator;
 * Title and Caption start out null.
 */
using System.Drawing;

public class CaptureRegion
{
    public Rectangle Bounds;
    public string Title;
    public string Timecode;
    public string Caption;

    public CaptureRegion(Rectangle bounds, double seconds)
    {
        this.Bounds = bounds;
        this.Timecode = ThumbnailGenerator.FormatSecondsAsDuration(seconds);
    }
}
