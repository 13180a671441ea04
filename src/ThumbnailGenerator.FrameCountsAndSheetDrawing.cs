/*
 * Derives a rounded, frame-based amount from video stream fields read through
 * PlaybackState2.FrameAnalyzer, and draws parts of a thumbnail sheet onto graphics and bitmaps
 * held in PlaybackState2 static state. ParseAmount and ComputeTotal multiply a count field by a
 * factor field. When that product exceeds 50000 they retry through ComputeScaledValue or
 * ComputeRatio, which also divide by a further field, and fall back to a second count field if the
 * retry is still too large. Errors during field reads are reported, and the values read so far are
 * kept. DrawBackground fills the target, DrawTextLine places the caption by DetailsPosition, and
 * DrawClippedFrame paints a frame with an outline cut out by CutStyle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

public partial class ThumbnailGenerator
{
    public static double ParseAmount(string e)
    {
        // Both counts start at 0, so a field that is empty or unreadable leaves the product at 0
        // rather than failing.
        int frameCount = 0;
        int fallbackCount = 0;
        double scale = 1.0;
        // A null e returns 0.0 before any analyzer lookup or cache check is made.
        if (e == null)
        {
            return 0.0;
        }

        double factor = 1.0;
        try
        {
            // Fields are read only when the cache reports a positive count for e. Otherwise
            // frameCount stays 0, and the product below is 0 times the default factor of 1.
            int cachedCount = PlaybackState2.GetCachedFrameCount(e);
            if (cachedCount > 0)
            {
                string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gl<string>(599813830u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    frameCount = ToInteger(text);
                }

                text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(1530666070u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    fallbackCount = ToInteger(text);
                }

                text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gk<string>(2324872481u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    scale = ToDouble(ReplaceChar(text, '.', ','));
                }

                text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gl<string>(2073072527u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    factor = ToDouble(ReplaceChar(text, '.', ','));
                }
            }
        }
        catch (Exception ex)
        {
            // The exception is reported and not rethrown. Fields read before the failure keep
            // their parsed values, and the rest keep their defaults.
            ReportError(DescribeError(ex));
        }

        if (scale == 0.0)
        {
            scale = 1.0;
        }

        // A factor that reads as "0" is treated as 1, so a zero field cannot wipe out the product.
        if (factor == 0.0)
        {
            factor = 1.0;
        }

        double total = factor * frameCount;
        double rounded = RoundToEven(total);
        double result = RoundAwayFromZero(total);
        // For example, 1000 frames with a factor of 60 give 60000. That exceeds 50000, so the
        // value is recomputed from e. If the recomputed value also exceeds 50000, the second count
        // field is returned unrounded.
        if (total > 50000.0)
        {
            rounded = ComputeScaledValue(e);
            result = rounded;
            if (rounded > 50000.0)
            {
                return fallbackCount;
            }
        }

        // When the value from RoundToEven is odd, RoundAwayFromZero's value is returned instead;
        // an even value is returned as is. After the retry, both hold the same recomputed number.
        return (rounded % 2.0 != 0.0) ? result : rounded;
    }

    /// <summary>
    /// Uses the same steps as ParseAmount with no key and no cache gate, so the fields are always
    /// read. Its second count and its factor come from other fields, and its retry goes through
    /// ComputeRatio.
    /// </summary>
    public static double ComputeTotal()
    {
        int frameCount = 0;
        int fallbackCount = 0;
        double scale = 1.0;
        double factor = 1.0;
        try
        {
            string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gl<string>(599813830u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                frameCount = ToInteger(text);
            }

            text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gl<string>(3734772663u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                fallbackCount = ToInteger(text);
            }

            text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gk<string>(2324872481u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                scale = ToDouble(ReplaceChar(text, '.', ','));
            }

            text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(1536062197u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                factor = ToDouble(ReplaceChar(text, '.', ','));
            }
        }
        catch (Exception ex)
        {
            ReportError(DescribeError(ex));
        }

        if (scale == 0.0)
        {
            scale = 1.0;
        }

        if (factor == 0.0)
        {
            factor = 1.0;
        }

        double total = factor * frameCount;
        double rounded = RoundToEven(total);
        double result = RoundAwayFromZero(total);
        // Above 50000 the value from ComputeRatio replaces both rounded candidates. Only if that
        // value is also above 50000 is the second count field used.
        if (total > 50000.0)
        {
            rounded = ComputeRatio();
            result = rounded;
            if (rounded > 50000.0)
            {
                return fallbackCount;
            }
        }

        return (rounded % 2.0 != 0.0) ? result : rounded;
    }

    /// <summary>
    /// Computes factor times count divided by divisor, then applies the same even/odd rounding
    /// choice as the methods above.
    /// </summary>
    public static double ComputeRatio()
    {
        int frameCount = 0;
        double divisor = 1.0;
        double factor = 1.0;
        try
        {
            string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(395657726u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                frameCount = ToInteger(text);
            }

            text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(1707522631u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                divisor = ToDouble(ReplaceChar(text, '.', ','));
            }

            text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gm<string>(867832591u), InfoKind.Text, InfoKind.Name);
            if (StringsDiffer(text, ""))
            {
                factor = ToDouble(ReplaceChar(text, '.', ','));
            }
        }
        catch (Exception ex)
        {
            ReportError(DescribeError(ex));
        }

        // A divisor that is zero, read as "0" or left unset, is replaced by 1, so the division
        // below never divides by zero.
        if (divisor == 0.0)
        {
            divisor = 1.0;
        }

        if (factor == 0.0)
        {
            factor = 1.0;
        }

        // For example, a count of 1200, a factor of 1 and a divisor of 2.5 give 480.
        double total = factor * frameCount / divisor;
        double rounded = RoundToEven(total);
        double result = RoundAwayFromZero(total);
        return (rounded % 2.0 == 0.0) ? rounded : result;
    }

    /// <summary>
    /// Same formula as ComputeRatio, gated on a positive cached frame count for e. The first field
    /// is the count there too; the factor comes from another field.
    /// </summary>
    public static double ComputeScaledValue(string e)
    {
        int frameCount = 0;
        if (e == null)
        {
            return 0.0;
        }

        double divisor = 1.0;
        double factor = 1.0;
        try
        {
            int cachedCount = PlaybackState2.GetCachedFrameCount(e);
            if (cachedCount > 0)
            {
                string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(395657726u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    frameCount = ToInteger(text);
                }

                text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(1707522631u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    divisor = ToDouble(ReplaceChar(text, '.', ','));
                }

                text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gk<string>(1993784710u), InfoKind.Text, InfoKind.Name);
                if (StringsDiffer(text, ""))
                {
                    factor = ToDouble(ReplaceChar(text, '.', ','));
                }
            }
        }
        catch (Exception ex)
        {
            ReportError(DescribeError(ex));
        }

        // The same zero guards as ComputeRatio apply; without the divisor guard the division would
        // give infinity or NaN.
        if (divisor == 0.0)
        {
            divisor = 1.0;
        }

        if (factor == 0.0)
        {
            factor = 1.0;
        }

        double total = factor * frameCount / divisor;
        double rounded = RoundToEven(total);
        double result = RoundAwayFromZero(total);
        return (rounded % 2.0 == 0.0) ? rounded : result;
    }

    /// <summary>
    /// Draws the caption in one of four layouts chosen by DetailsPosition. Layouts 0 and 1 are
    /// top-aligned and return blockHeight. Layouts 2 and 3 sit at the bottom and return 0. Any
    /// other value, or a hidden caption, draws nothing and returns 0.
    /// </summary>
    private static int DrawTextLine(string text, int blockHeight, int width, int height, string detail, double value)
    {
        // ClearTypeGridFit is used when the details font is larger than VerticalSpeed; otherwise
        // single-bit grid fitting is used.
        if (GetFontSize(PlaybackState2.DetailsFont) > PlaybackState2.VerticalSpeed)
        {
            SetTextRenderingHint(PlaybackState2.ThumbnailGraphics, TextRenderingHint.ClearTypeGridFit);
        }
        else
        {
            SetTextRenderingHint(PlaybackState2.ThumbnailGraphics, TextRenderingHint.SingleBitPerPixelGridFit);
        }

        int result = 0;
        // Every layout uses the same row height from GetTextHeight, and the layouts differ only in
        // alignment, origin and width.
        int textHeight = GetTextHeight();
        StringFormat stringFormat = CreateStringFormat();
        if (PlaybackState2.FileDetails)
        {
            if (PlaybackState2.DetailsPosition == 0)
            {
                SetAlignment(stringFormat, StringAlignment.Near);
                // Starts PendingCount from the left at height RetryCount, and spans the remaining
                // width, with no right margin.
                RectangleF rect = new RectangleF(PlaybackState2.PendingCount, PlaybackState2.RetryCount, width - PlaybackState2.PendingCount, textHeight);
                DrawFileDetails(text, detail, value, rect, stringFormat);
                result = blockHeight;
            }
            else if (PlaybackState2.DetailsPosition == 1)
            {
                SetAlignment(stringFormat, StringAlignment.Far);
                // Subtracts PendingCount twice, so far alignment leaves the same margin on the
                // right as on the left.
                RectangleF rect = new RectangleF(PlaybackState2.PendingCount, PlaybackState2.RetryCount, width - PlaybackState2.PendingCount * 2, textHeight);
                DrawFileDetails(text, detail, value, rect, stringFormat);
                result = blockHeight;
            }
            else if (PlaybackState2.DetailsPosition == 2)
            {
                SetAlignment(stringFormat, StringAlignment.Far);
                // Integer division halves RetryCount. For example, height 600, blockHeight 40,
                // padding 4 and RetryCount 10 put the row at 600 - 40 + 4 - 5 = 559.
                RectangleF rect = new RectangleF(PlaybackState2.PendingCount, height - blockHeight + GetVerticalPadding() - PlaybackState2.RetryCount / 2, width - PlaybackState2.PendingCount * 2, textHeight);
                DrawFileDetails(text, detail, value, rect, stringFormat);
            }
            else if (PlaybackState2.DetailsPosition == 3)
            {
                SetAlignment(stringFormat, StringAlignment.Near);
                // The width leaves a one-pixel right margin instead of a second PendingCount.
                RectangleF rect = new RectangleF(PlaybackState2.PendingCount, height - blockHeight + GetVerticalPadding() - PlaybackState2.RetryCount / 2, width - PlaybackState2.PendingCount - 1, textHeight);
                DrawFileDetails(text, detail, value, rect, stringFormat);
            }
        }

        // The format is disposed on every path, including when no caption is drawn.
        DisposeStringFormat(stringFormat);
        return result;
    }

    /// <summary>
    /// Fills the whole target bitmap with the back colour before anything else is drawn. If borders
    /// are enabled, it then stretches the image loaded from CustomBGPath over width by height.
    /// </summary>
    private static void DrawBackground(ref Graphics e, int width, int height, bool useThumbnail)
    {
        SolidBrush brush = CreateSolidBrush(PlaybackState2.BgColor);
        GraphicsUnit pixel = GraphicsUnit.Pixel;

        // The fill covers the full bounds of the chosen bitmap, either ThumbnailBitmap or
        // BufferBitmap, not the width and height arguments.
        if (useThumbnail)
        {
            FillRectangle(e, brush, GetBounds(PlaybackState2.ThumbnailBitmap, ref pixel));
        }
        else
        {
            FillRectangle(e, brush, GetBounds(PlaybackState2.BufferBitmap, ref pixel));
        }

        DisposeBrush(brush);
        // The image step runs only when CustomBG is set; otherwise the plain fill is the whole
        // background.
        if (!PlaybackState2.CustomBG)
        {
            return;
        }

        try
        {
            Bitmap bitmap = LoadBitmap(PlaybackState2.CustomBGPath);
            if (bitmap != null)
            {
                // The image is stretched to width by height from the origin, whatever its own
                // size.
                e.DrawImage(bitmap, new Rectangle(0, 0, width, height));
                bitmap.Dispose();
            }
        }
        catch (Exception)
        {
            // Any load or draw failure is logged at level 2 and echoed to the console. The message
            // includes the path when one is set, and the fill already drawn is kept.
            if (PlaybackState2.CustomBGPath != null)
            {
                Logger.Log(Module1.gk<string>(2254985436u) + PlaybackState2.CustomBGPath + Module1.gm<string>(1379457136u), 2);
                Console.WriteLine(Module1.gm<string>(1891081681u) + PlaybackState2.CustomBGPath + Module1.gm<string>(1379457136u));
            }
            else
            {
                Logger.Log(Module1.gn<string>(3209767844u), 2);
                Console.WriteLine(Module1.gm<string>(2354036870u));
            }
        }
    }

    private static void DrawClippedFrame(
        ref Graphics e,
        ref Bitmap frame,
        Rectangle bounds,
        bool clip)
    {
        // The frame is drawn unclipped unless CutEdges is set and either clip or ApplyEffects is
        // true.
        if (!PlaybackState2.CutEdges || !(clip || FeatureFlags.ApplyEffects))
        {
            DrawImage(e, frame, bounds);
            return;
        }

        // CutStyle values other than 0 to 5 draw nothing at all once clipping applies.
        int shape = PlaybackState2.CutStyle;
        if (shape == 0 || shape == 1 || shape == 2 || shape == 3)
        {
            // BuildOutlinePoints must return at least five points for these styles. The four
            // segments chain points 0 to 4 into one open figure.
            Point[] points = BuildOutlinePoints(bounds, false);
            GraphicsPath path = CreatePath();
            AddLine(path, points[0], points[1]);
            AddLine(path, points[1], points[2]);
            AddLine(path, points[2], points[3]);
            AddLine(path, points[3], points[4]);
            Region region = CreateRegion(path);
            // The path region is removed from the clip, so the frame is painted everywhere except
            // inside the outline.
            ExcludeClip(e, region);
            DrawImage(e, frame, bounds);
            // The clip is reset right after drawing, so the exclusion does not affect later
            // drawing on the same Graphics.
            ResetClip(e);
            points = null;
            DisposePath(path);
            DisposeRegion(region);
        }
        else if (shape == 4 || shape == 5)
        {
            // Styles 4 and 5 need at least six points, and the five segments chain points 0 to 5.
            Point[] points2 = BuildOutlinePoints(bounds, false);
            GraphicsPath graphicsPath = CreatePath();
            AddLine(graphicsPath, points2[0], points2[1]);
            AddLine(graphicsPath, points2[1], points2[2]);
            AddLine(graphicsPath, points2[2], points2[3]);
            AddLine(graphicsPath, points2[3], points2[4]);
            AddLine(graphicsPath, points2[4], points2[5]);
            Region region2 = CreateRegion(graphicsPath);
            ExcludeClip(e, region2);
            DrawImage(e, frame, bounds);
            ResetClip(e);
            DisposeRegion(region2);
            points2 = null;
            DisposePath(graphicsPath);
        }
    }
}
