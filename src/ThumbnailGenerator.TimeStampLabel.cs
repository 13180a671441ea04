/*
 * Draws one thumbnail cell's time label onto a Graphics surface. It picks the text rendering mode
 * from the font size, places the label in one of five positions, optionally draws outline copies
 * underneath, then draws the text on top. Calls that target the shared
 * PlaybackState2.ThumbnailGraphics surface also record the cell's bounds and seconds in
 * PlaybackState2.PlaylistEntries. Both brushes are created and disposed within each call.
 */
using System.Drawing;
using System.Drawing.Text;

public partial class ThumbnailGenerator
{
    /// <summary>
    /// Draws the duration label for one thumbnail cell. Corner or centre placement comes from
    /// TimePosition, the halo style from TimeContourType, and the opacity percentage from
    /// TimeOpacity.
    /// </summary>
    private static void DrawTextOverlay(ref Graphics e, Rectangle bounds, double seconds)
    {
        // This is a reference comparison, so drawing onto any other Graphics object adds nothing
        // to PlaylistEntries.
        if (e == PlaybackState2.ThumbnailGraphics)
        {
            PlaybackState2.PlaylistEntries.Add(new CaptureRegion(bounds, seconds));
        }

        // Fonts larger than PlaybackState2.HorizontalSpeed get ClearType grid fitting; equal or
        // smaller fonts fall to single-bit-per-pixel grid fitting.
        if (GetFontSize(PlaybackState2.TimeFont) > PlaybackState2.HorizontalSpeed)
        {
            SetTextRenderingHint(e, TextRenderingHint.ClearTypeGridFit);
        }
        else
        {
            SetTextRenderingHint(e, TextRenderingHint.SingleBitPerPixelGridFit);
        }

        // Integer math turns the percentage into 0–255, e.g. 50 gives 50*255/100 = 127.
        // TimeOpacity must stay within 0–100, since Color.FromArgb throws ArgumentException for
        // alpha outside 0–255.
        int alpha = PlaybackState2.TimeOpacity * 255 / 100;
        SolidBrush textBrush = CreateSolidBrush(Color.FromArgb(alpha, PlaybackState2.TimeColor));
        SolidBrush outlineBrush = CreateSolidBrush(Color.FromArgb(alpha, PlaybackState2.TimeContourColor));
        // A TimePosition outside 0–4 leaves the label at (0,0), the origin of the surface rather
        // than of the cell.
        float x = 0f;
        float y = 0f;

        if (PlaybackState2.TimePosition == 0)
        {
            x = bounds.X + 3;
            y = bounds.Y + 3;
        }

        // Top-right uses a 3-pixel margin from the right edge, e.g. X=100, Width=160 and a 40-wide
        // label give x = 260 - 40 - 3 = 217.
        if (PlaybackState2.TimePosition == 1)
        {
            float right = bounds.X + bounds.Width;
            SizeF size = MeasureTextSize(seconds);
            x = right - size.Width - 3f;
            y = bounds.Y + 3;
        }

        // The bottom placements keep a 2-pixel margin from the lower edge, not the 3 used
        // elsewhere.
        if (PlaybackState2.TimePosition == 2)
        {
            float right = bounds.X + bounds.Width;
            SizeF size = MeasureTextSize(seconds);
            x = right - size.Width - 3f;
            float bottom = bounds.Y + bounds.Height;
            SizeF size2 = MeasureTextSize(seconds);
            y = bottom - size2.Height - 2f;
        }

        if (PlaybackState2.TimePosition == 3)
        {
            x = bounds.X + 3;
            float bottom = bounds.Y + bounds.Height;
            SizeF size = MeasureTextSize(seconds);
            y = bottom - size.Height - 2f;
        }

        // Integer division halves Width and Height before the float math, so odd sizes round down,
        // and the +1 shifts the centred label one pixel right and down.
        if (PlaybackState2.TimePosition == 4)
        {
            float centerX = bounds.X + bounds.Width / 2;
            SizeF size = MeasureTextSize(seconds);
            x = centerX - size.Width / 2f + 1f;
            float centerY = bounds.Y + bounds.Height / 2;
            SizeF size2 = MeasureTextSize(seconds);
            y = centerY - size2.Height / 2f + 1f;
        }

        if (PlaybackState2.TimeContour)
        {
            // Type 0 is a single shadow copy offset one pixel right and down.
            if (PlaybackState2.TimeContourType == 0)
            {
                e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x + 1f, y + 1f);
            }

            // Type 1 surrounds the text with four one-pixel copies: down, right, up and left.
            if (PlaybackState2.TimeContourType == 1)
            {
                e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x, y + 1f);
                e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x + 1f, y);
                e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x, y - 1f);
                e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x - 1f, y);
            }

            // On step 1 diagonal is 0, so the four diagonal draws all land on the text's own
            // position. On step 2 they fall at the one-pixel corners while the straight copies
            // reach two pixels out.
            if (PlaybackState2.TimeContourType == 2)
            {
                for (int step = 1; step <= 2; step++)
                {
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x, y + step);
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x + step, y);
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x, y - step);
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x - step, y);
                    int diagonal = step - 1;
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x + diagonal, y + diagonal);
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x + diagonal, y - diagonal);
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x - diagonal, y + diagonal);
                    e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, outlineBrush, x - diagonal, y - diagonal);
                }
            }
        }

        // The fill is drawn after every outline copy so it covers them.
        e.DrawString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont, textBrush, x, y);
        textBrush.Dispose();
        outlineBrush.Dispose();
    }
}
