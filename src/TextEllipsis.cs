/*
 * Shortens a string one character at a time until it fits a pixel width. A constant marker is
 * added at the front when keepEnd is true and at the end otherwise. Each candidate is measured by
 * MeasureText on a temporary PictureBox's Graphics set to pixel units, so widths compare directly
 * with control widths such as the one EllipsisTextBox passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public static class TextEllipsis
{
    public static string TruncateWithEllipsis(this string text, Font font, int maxWidth, bool keepEnd)
    {
        bool truncated = false;
        // The first test measures the full text plus the end marker. If that fits, the loop never
        // runs and the original text is returned with no marker.
        string candidate = Concat(text, Module1.gk<string>(3214062914u));
        SizeF size = MeasureText(candidate, font);
        int removed = 0;
        while (size.Width > maxWidth)
        {
            removed++;
            // At least one character must remain. For a 6-character text the loop throws once
            // removed reaches 6, and an empty or one-character text that is too wide throws on the
            // first pass.
            if (removed >= GetLength(text))
            {
                throw CreateIndexException(Module1.gl<string>(2079874905u));
            }
            truncated = true;
            if (keepEnd)
            {
                // Keeping the end drops the first removed characters, so with removed at 2,
                // "abcdef" becomes the marker plus "cdef". Otherwise the last removed characters
                // are dropped.
                candidate = Concat(Module1.gm<string>(3124146531u), SubstringFrom(text, removed));
            }
            else
            {
                candidate = Concat(Substring(text, 0, GetLength(text) - removed), Module1.gj<string>(3817683066u));
            }
            size = MeasureText(candidate, font);
        }
        // The marker appears in the result only when at least one character was removed.
        return truncated ? candidate : text;
    }

    private static SizeF MeasureText(string text, Font font)
    {
        // A new PictureBox and Graphics are created and disposed for every measurement, so a long
        // string that needs many removals measures, and allocates, once per removed character.
        PictureBox pictureBox = CreatePictureBox();
        Graphics graphics = CreateGraphics(pictureBox);
        PaintEventArgs args = CreatePaintArgs(graphics, default(Rectangle));
        // Pixel units with scale 1 make MeasureString report widths in the same pixels as
        // Control.Width.
        SetPageUnit(GetPaintGraphics(args), GraphicsUnit.Pixel);
        SetPageScale(GetPaintGraphics(args), 1f);
        SizeF size = MeasureString(GetPaintGraphics(args), text, font);
        DisposePaintArgs(args);
        graphics.Dispose();
        DisposeComponentItem(pictureBox);
        return size;
    }

    internal static string Concat(string first, string second)
    {
        return first + second;
    }

    internal static int GetLength(string text)
    {
        return text.Length;
    }

    internal static IndexOutOfRangeException CreateIndexException(string message)
    {
        return new IndexOutOfRangeException(message);
    }

    internal static string SubstringFrom(string text, int start)
    {
        return text.Substring(start);
    }

    internal static string Substring(string text, int start, int length)
    {
        return text.Substring(start, length);
    }

    internal static PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }

    internal static Graphics CreateGraphics(Control control)
    {
        return control.CreateGraphics();
    }

    internal static PaintEventArgs CreatePaintArgs(Graphics graphics, Rectangle clip)
    {
        return new PaintEventArgs(graphics, clip);
    }

    internal static Graphics GetPaintGraphics(PaintEventArgs e)
    {
        return e.Graphics;
    }

    internal static void SetPageUnit(Graphics graphics, GraphicsUnit unit)
    {
        graphics.PageUnit = unit;
    }

    internal static void SetPageScale(Graphics graphics, float scale)
    {
        graphics.PageScale = scale;
    }

    internal static SizeF MeasureString(Graphics graphics, string text, Font font)
    {
        return graphics.MeasureString(text, font);
    }

    internal static void DisposePaintArgs(PaintEventArgs e)
    {
        e.Dispose();
    }

    internal static void DisposeComponentItem(Component component)
    {
        component.Dispose();
    }
}
