/*
 * Draws the decorative parts of a thumbnail sheet and supplies layout numbers, all driven by
 * static settings on PlaybackState2. DrawBevelBox offsets a box by ShadowOffset and paints it onto
 * PlaybackState2.ThumbnailGraphics, so that graphics object must be set before it is called. When
 * CutEdges is set, the box's shape comes from BuildOutlinePoints. DrawAdjustedImage loads the
 * watermark, can key out one colour, scales its alpha and places it in a corner of the graphics it
 * is given. ResolveSpacing and ResolveMargin are plain lookups from a style number to a pixel
 * count, with 0 for unknown styles.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

public partial class ThumbnailGenerator
{
    /// <summary>
    /// Returns the outline of rect with one or two corners cut at 45 degrees;
    /// PlaybackState2.CutStyle picks which: 0 top-left, 1 top-right, 2 bottom-right, 3
    /// bottom-left, 4 top-left and bottom-right, 5 bottom-left and top-right. Any other value gives
    /// null, which callers must check.
    /// </summary>
    private static Point[] BuildOutlinePoints(Rectangle rect, bool outline)
    {
        Point[] result;
        // The cut length is the rect height times PlaybackState2.Opacity, truncated to an int. For
        // example, a height of 40 and an Opacity of 0.25 give a 10-pixel cut on each cut corner.
        int num = (int)((float)rect.Height * (float)PlaybackState2.Opacity);
        if (outline)
        {
            // For the contour pass the cut is one pixel shorter. This matches DrawBevelBox, which
            // also shrinks the rect by one before asking for the outline version.
            num--;
        }
        if (PlaybackState2.CutStyle == 0)
        {
            // Style 0 starts at bottom-left, climbs the left edge to num below the top, runs
            // diagonally to num right of the corner, then goes to top-right and bottom-right. For
            // rect (0,0,100,40) and num 10 this gives (0,40),(0,10),(10,0),(100,0),(100,40). The
            // polygon calls close the shape back to the first point.
            result = new Point[5];
            result[0] = new Point(rect.X, rect.Y + rect.Height);
            result[1] = new Point(rect.X, rect.Y + num);
            result[2] = new Point(rect.X + num, rect.Y);
            result[3] = new Point(rect.X + rect.Width, rect.Y);
            result[4] = new Point(rect.X + rect.Width, rect.Y + rect.Height);
            return result;
        }
        if (PlaybackState2.CutStyle == 1)
        {
            // Style 1 keeps the top-left corner square and replaces the top-right corner with a
            // diagonal from (X+W-num, Y) to (X+W, Y+num).
            result = new Point[5];
            result[0] = new Point(rect.X, rect.Y + rect.Height);
            result[1] = new Point(rect.X, rect.Y);
            result[2] = new Point(rect.X + rect.Width - num, rect.Y);
            result[3] = new Point(rect.X + rect.Width, rect.Y + num);
            result[4] = new Point(rect.X + rect.Width, rect.Y + rect.Height);
            return result;
        }
        if (PlaybackState2.CutStyle == 2)
        {
            // Style 2 runs round the square top corners and ends with the diagonal that replaces
            // the bottom-right corner.
            result = new Point[5];
            result[0] = new Point(rect.X, rect.Y + rect.Height);
            result[1] = new Point(rect.X, rect.Y);
            result[2] = new Point(rect.X + rect.Width, rect.Y);
            result[3] = new Point(rect.X + rect.Width, rect.Y + rect.Height - num);
            result[4] = new Point(rect.X + rect.Width - num, rect.Y + rect.Height);
            return result;
        }
        if (PlaybackState2.CutStyle == 3)
        {
            // Style 3 begins on the bottom edge num in from the left, so the closing line back
            // from bottom-right completes the bottom edge.
            result = new Point[5];
            result[0] = new Point(rect.X + num, rect.Y + rect.Height);
            result[1] = new Point(rect.X, rect.Y + rect.Height - num);
            result[2] = new Point(rect.X, rect.Y);
            result[3] = new Point(rect.X + rect.Width, rect.Y);
            result[4] = new Point(rect.X + rect.Width, rect.Y + rect.Height);
            return result;
        }
        if (PlaybackState2.CutStyle == 4)
        {
            // Style 4 uses six points because two corners are cut. Each cut adds one vertex to the
            // four of a plain rectangle.
            result = new Point[6];
            result[0] = new Point(rect.X, rect.Y + rect.Height);
            result[1] = new Point(rect.X, rect.Y + num);
            result[2] = new Point(rect.X + num, rect.Y);
            result[3] = new Point(rect.X + rect.Width, rect.Y);
            result[4] = new Point(rect.X + rect.Width, rect.Y + rect.Height - num);
            result[5] = new Point(rect.X + rect.Width - num, rect.Y + rect.Height);
            return result;
        }
        if (PlaybackState2.CutStyle == 5)
        {
            // Style 5 combines the bottom-left cut of style 3 with the top-right cut of style 1.
            result = new Point[6];
            result[0] = new Point(rect.X + num, rect.Y + rect.Height);
            result[1] = new Point(rect.X, rect.Y + rect.Height - num);
            result[2] = new Point(rect.X, rect.Y);
            result[3] = new Point(rect.X + rect.Width - num, rect.Y);
            result[4] = new Point(rect.X + rect.Width, rect.Y + num);
            result[5] = new Point(rect.X + rect.Width, rect.Y + rect.Height);
            return result;
        }
        // CutStyle values outside 0 to 5 give no shape at all.
        return null;
    }

    /// <summary>
    /// Fills a box with ShadowColor and edges it with ShadowContourColor, both at the same alpha; with
    /// CutEdges the box takes the cut-corner shape from BuildOutlinePoints.
    /// </summary>
    private static void DrawBevelBox(Rectangle rect)
    {
        // Both X and Y are shifted by ShadowOffset, so the box moves diagonally and keeps its
        // size.
        rect.X += PlaybackState2.ShadowOffset;
        rect.Y += PlaybackState2.ShadowOffset;
        // GDI+ DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
        // drawn edge inside the original box size.
        rect.Height--;
        rect.Width--;
        // ShadowOpacity is a percentage turned into an alpha value: 50 gives 127 because of integer
        // division. A value above 100 makes Color.FromArgb throw.
        int alpha = PlaybackState2.ShadowOpacity * 255 / 100;
        SolidBrush solidBrush = new SolidBrush(Color.FromArgb(alpha, PlaybackState2.ShadowColor));
        Pen pen = new Pen(Color.FromArgb(alpha, PlaybackState2.ShadowContourColor));
        if (PlaybackState2.CutEdges)
        {
            // The fill uses the full cut length. A null outline skips both fill and contour, so
            // nothing is drawn for an unknown CutStyle.
            Point[] array = BuildOutlinePoints(rect, false);
            if (array != null)
            {
                PlaybackState2.ThumbnailGraphics.FillPolygon(solidBrush, array);
                if (PlaybackState2.ShadowContour)
                {
                    // The contour polygon is shrunk one more pixel and uses the shorter cut, so
                    // its edge lies within the filled shape.
                    rect.Height--;
                    rect.Width--;
                    array = BuildOutlinePoints(rect, true);
                    PlaybackState2.ThumbnailGraphics.DrawPolygon(pen, array);
                }
            }
        }
        else
        {
            // Unlike the cut-corner path, the plain box draws its edge whether or not
            // ShadowContour is set.
            PlaybackState2.ThumbnailGraphics.FillRectangle(solidBrush, rect);
            PlaybackState2.ThumbnailGraphics.DrawRectangle(pen, rect);
        }
        // Brush and pen are created per call and released here.
        solidBrush.Dispose();
        pen.Dispose();
    }

    /// <summary>
    /// Draws the watermark image onto graphics in the corner picked by PlaybackState2.WaterMarkPosition
    /// (0 top-left, 1 top-right, 2 bottom-right, 3 bottom-left); any other value draws nothing. Any
    /// exception while loading or drawing is logged and swallowed, so a bad watermark never stops
    /// the sheet.
    /// </summary>
    private static void DrawAdjustedImage(ref Graphics graphics, int width, int height)
    {
        if (PlaybackState2.WaterMark)
        {
            try
            {
                Bitmap bitmap = LoadBitmap(ResolveFullPath(PlaybackState2.WaterMarkPath));
                // A null bitmap returns without drawing anything.
                if (bitmap == null)
                {
                    return;
                }
                // By default pixels matching WaterMarkColor are turned transparent. Only a 32bpp
                // ARGB image whose sample pixel matches a key colour opts out.
                bool useColorKey = true;
                if (GetPixelFormat(bitmap) == PixelFormat.Format32bppArgb)
                {
                    // A 32bpp ARGB image whose sample pixel matches either key colour skips the
                    // colour key, so its own alpha is used rather than having WaterMarkColor
                    // punched out.
                    if (ToArgbValue(GetSamplePixel(bitmap)) == ToArgbValue(GetFirstKeyColor()) || ToArgbValue(GetSamplePixel(bitmap)) == ToArgbValue(GetSecondKeyColor()))
                    {
                        useColorKey = false;
                    }
                }
                ImageAttributes imageAttributes = CreateImageAttributes();
                ColorMap colorMap = CreateColorMap();
                if (useColorKey)
                {
                    // Only pixels exactly equal to WaterMarkColor at full alpha are remapped, to
                    // fully transparent black.
                    SetOldColor(colorMap, Color.FromArgb(255, PlaybackState2.WaterMarkColor));
                    SetNewColor(colorMap, Color.FromArgb(0, 0, 0, 0));
                }
                // The remap table holds a single entry, so at most one colour is keyed out.
                ColorMap[] map = new ColorMap[1];
                map[0] = colorMap;
                SetRemapTable(imageAttributes, map, ColorAdjustType.Bitmap);
                // WaterMarkOpacity is a percentage: 60 gives 0.6, which scales only the alpha
                // channel through the [3][3] cell, leaving RGB as an identity.
                float num = PlaybackState2.WaterMarkOpacity / 100f;
                // A 5x5 GDI+ colour matrix that is the identity except for the alpha scale. An
                // opacity of 100 leaves the image unchanged; 0 makes it invisible.
                float[][] array = new float[5][];
                array[0] = new float[5];
                array[0][0] = 1f;
                array[1] = new float[5];
                array[1][1] = 1f;
                array[2] = new float[5];
                array[2][2] = 1f;
                array[3] = new float[5];
                array[3][3] = num;
                array[4] = new float[5];
                array[4][4] = 1f;
                ColorMatrix newColorMatrix = CreateColorMatrix(array);
                SetColorMatrix(imageAttributes, newColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                // Each position is tested separately, but at most one matches. Position 0 sizes
                // the target with GetImageWidth and GetImageHeight, while the other corners use
                // bitmap.Width and bitmap.Height.
                if (PlaybackState2.WaterMarkPosition == 0)
                {
                    graphics.DrawImage(bitmap, new Rectangle(0, 0, GetImageWidth(bitmap), GetImageHeight(bitmap)), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                if (PlaybackState2.WaterMarkPosition == 1)
                {
                    // The right-hand x is width - 1 - bitmap.Width. For example, a 320-wide sheet
                    // and a 64-wide image give x 255, so the image covers 255 to 318 and leaves
                    // the last column empty.
                    graphics.DrawImage(bitmap, new Rectangle(width - 1 - bitmap.Width, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                if (PlaybackState2.WaterMarkPosition == 2)
                {
                    // Bottom-right applies the same one-pixel inset on both axes. For example, a
                    // height of 240 and an image height of 48 give y 191.
                    graphics.DrawImage(bitmap, new Rectangle(width - 1 - bitmap.Width, height - 1 - bitmap.Height, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                if (PlaybackState2.WaterMarkPosition == 3)
                {
                    graphics.DrawImage(bitmap, new Rectangle(0, height - 1 - bitmap.Height, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                // Image attributes and bitmap are released only after the chosen draw has run.
                imageAttributes.Dispose();
                bitmap.Dispose();
            }
            catch (Exception)
            {
                // When a path was set, both the configured path and its resolved form are logged
                // and written to the console. Otherwise only a generic message is logged.
                if (PlaybackState2.WaterMarkPath != null)
                {
                    Logger.Log("Test" + PlaybackState2.WaterMarkPath + "qwqw" + ResolveFullPath(PlaybackState2.WaterMarkPath) + "eqeq", 2);
                    Console.WriteLine("Cannot load watermark image " + PlaybackState2.WaterMarkPath + " (" + ResolveFullPath(PlaybackState2.WaterMarkPath) + ")");
                    return;
                }
                Logger.Log("Cannot load watermark image.", 2);
                Console.WriteLine(")");
            }
        }
    }

    /// <summary>
    /// Maps a style number from 1 to 30 to a spacing in the range 5 to 27. Some styles share a
    /// value, such as 9 and 10 both giving 21. Zero, negative numbers and anything above 30 give 0.
    /// </summary>
    public static int ResolveSpacing(int style)
    {
        int result;
        switch (style)
        {
            case 1:
                result = 5;
                break;
            case 2:
                result = 9;
                break;
            case 3:
                result = 13;
                break;
            case 4:
            case 5:
                result = 10;
                break;
            case 6:
                result = 14;
                break;
            case 7:
                result = 10;
                break;
            case 8:
                result = 15;
                break;
            case 9:
            case 10:
                result = 21;
                break;
            case 11:
                result = 27;
                break;
            case 12:
                result = 5;
                break;
            case 13:
                result = 7;
                break;
            case 14:
                result = 14;
                break;
            case 15:
            case 16:
                result = 18;
                break;
            case 17:
                result = 12;
                break;
            case 18:
                result = 27;
                break;
            case 19:
                result = 16;
                break;
            case 20:
                result = 13;
                break;
            case 21:
                result = 12;
                break;
            case 22:
                result = 18;
                break;
            case 23:
                result = 16;
                break;
            case 24:
                result = 27;
                break;
            case 25:
                result = 14;
                break;
            case 26:
                result = 18;
                break;
            case 27:
                result = 24;
                break;
            case 28:
                result = 6;
                break;
            case 29:
                result = 11;
                break;
            case 30:
                result = 20;
                break;
            default:
                result = 0;
                break;
        }
        return result;
    }

    /// <summary>
    /// Maps a style number from 1 to 30 to a margin of 2, 4, 5 or 6, with styles 12 and 13 the only
    /// ones giving 2. Any other style number gives 0, so callers get no margin rather than an
    /// error.
    /// </summary>
    public static int ResolveMargin(int style)
    {
        int result;
        switch (style)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                result = 4;
                break;
            case 6:
                result = 5;
                break;
            case 7:
                result = 4;
                break;
            case 8:
            case 9:
                result = 6;
                break;
            case 10:
                result = 5;
                break;
            case 11:
                result = 6;
                break;
            case 12:
            case 13:
                result = 2;
                break;
            case 14:
                result = 4;
                break;
            case 15:
                result = 6;
                break;
            case 16:
            case 17:
                result = 4;
                break;
            case 18:
                result = 6;
                break;
            case 19:
            case 20:
                result = 4;
                break;
            case 21:
                result = 6;
                break;
            case 22:
            case 23:
                result = 4;
                break;
            case 24:
                result = 6;
                break;
            case 25:
            case 26:
                result = 4;
                break;
            case 27:
                result = 6;
                break;
            case 28:
            case 29:
                result = 4;
                break;
            case 30:
                result = 6;
                break;
            default:
                result = 0;
                break;
        }
        return result;
    }
}
