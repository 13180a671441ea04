/*
 * Holds one animation frame: a bitmap and the X and Y offsets sent to the native encoder with it.
 * The frame owns its bitmap, so Dispose releases whatever bitmap Image holds at that moment.
 */
using System;
using System.Drawing;

public class Frame : IDisposable
{
    private int offsetX;

    private int offsetY;

    private Bitmap image;

    public int OffsetX
    {
        get
        {
            return offsetX;
        }
        set
        {
            offsetX = value;
        }
    }

    public int OffsetY
    {
        get
        {
            return offsetY;
        }
        set
        {
            offsetY = value;
        }
    }

    public Bitmap Image
    {
        get
        {
            return image;
        }
        set
        {
            image = value;
        }
    }

    public void Dispose()
    {
        if (image != null)
        {
            DisposeImage(image);
        }
    }

    /// <summary>
    /// pos becomes OffsetX and pos_cor becomes OffsetY; the bitmap is stored as given, not copied.
    /// </summary>
    public Frame(Bitmap image, int pos, int pos_cor)
    {
        offsetX = pos;
        offsetY = pos_cor;
        this.image = image;
    }

    internal static void DisposeImage(System.Drawing.Image obj)
    {
        obj.Dispose();
    }
}
