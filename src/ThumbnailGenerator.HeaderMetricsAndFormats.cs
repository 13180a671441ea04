/*
 * Produces the measurements and text for the file-details bar drawn on a video thumbnail, and
 * draws its frame. Every method reads its options from the shared static PlaybackState2 settings.
 * MeasureTextHeight counts the enabled detail lines, multiplies by one measured line height, and
 * adds the gap from GetVerticalPadding. The Format methods turn byte counts and durations into
 * display text. The Draw methods frame the bar, using that height or a given offset to place the
 * frame.
 */
using System;
using System.Drawing;


//生成视频缩略图信息栏
public partial class ThumbnailGenerator
{
        private static int GetVerticalPadding()
        {
            int padding;
            // An outside stroke uses the font size as padding; otherwise the padding shrinks as
            // the gap grows (gap 4 gives 8, gap 10 gives 2) and is 1 for any gap over 10.
            if (PlaybackState2.StrokeOutside)
            {
                padding = PlaybackState2.FontSize;
            }
            else if (10 < PlaybackState2.GapHeight)
            {
                padding = 1;
            }
            else
            {
                padding = 12 - PlaybackState2.GapHeight;
            }
            // The shadow offset is added only when a shadow is drawn, details sit at position 2 or
            // 3, and at least one detail line is enabled, so the shadow below the last line has
            // room.
            if (PlaybackState2.DropShadow && PlaybackState2.FileDetails
                && (PlaybackState2.DetailsPosition == 2 || PlaybackState2.DetailsPosition == 3)
                && (PlaybackState2.DetailsFileName
                    || PlaybackState2.DetailsFileSizeGB
                    || PlaybackState2.DetailsFileSize
                    || PlaybackState2.DetailsFileSizeBytes
                    || PlaybackState2.DetailsResolution
                    || PlaybackState2.DetailsDuration
                    || PlaybackState2.DetailsVideo
                    || PlaybackState2.DetailsAudio
                    || PlaybackState2.DetailsComment))
            {
                padding += PlaybackState2.ShadowOffset;
            }
            return padding;
        }

        //计算信息区高度
        public static int MeasureTextHeight()
        {
            Bitmap bitmap = null;
            Graphics graphics = null;
            SizeF size = default(SizeF);
            int count = 0;
            // With details off the bar takes no height, and nothing is measured or padded.
            if (!PlaybackState2.FileDetails)
            {
                return 0;
            }
            // The 1x1 bitmap only supplies a Graphics for measuring; it is never drawn on.
            bitmap = CreateBitmap(1, 1);
            graphics = CreateGraphics(bitmap);
            // One sample string in the details font gives the height used for every line.
            size = MeasureString(graphics, Module1.gm<string>(2180047368u), PlaybackState2.DetailsFont);
            count = 0;
            if (PlaybackState2.DetailsFileName)
            {
                count++;
            }
            // The three file-size options share one line, so they add one to the count together.
            if (PlaybackState2.DetailsFileSizeGB || PlaybackState2.DetailsFileSize || PlaybackState2.DetailsFileSizeBytes)
            {
                count++;
            }
            if (PlaybackState2.DetailsResolution)
            {
                count++;
            }
            if (PlaybackState2.DetailsDuration)
            {
                count++;
            }
            if (PlaybackState2.DetailsVideo)
            {
                count++;
            }
            if (PlaybackState2.DetailsAudio)
            {
                count++;
            }
            if (PlaybackState2.DetailsComment)
            {
                count++;
            }
            DisposeBitmap(bitmap);
            DisposeGraphics(graphics);
            CollectGarbage();
            // The cast applies to height plus 2 before multiplying: a height of 14.6 gives 16 per
            // line, so 3 lines give 48 plus padding. With details on but no lines enabled, only
            // the padding is returned.
            return (int)(size.Height + 2f) * count + GetVerticalPadding();
        }

        //取得文件尺寸
        public static string FormatMegabytes(long bytes)
        {
            // 5,242,880 bytes gives 5; the comma replacement forces a dot as the decimal separator
            // in cultures that use a comma.
            return RoundValue((double)bytes / 1048576, 2).ToString().Replace(',', '.');
        }

        //取得文件字节数
        public static string FormatRawNumber(long value)
        {
            return value.ToString();
        }

        //取得文件尺寸（Gb显示）
        public static string FormatSizeAuto(long bytes)
        {
            string result;
            string byteText;
            // The gigabyte text is rounded to two decimals; when it matches a fixed string it is
            // redone with three decimals.
            double gigabytesRounded = RoundValue((double)bytes / 1073741824, 2);
            string gigabytes = gigabytesRounded.ToString().Replace(',', '.');
            if (Module1.gj<string>(732429884u).Equals(gigabytes))
            {
                double gigabytesPrecise = Math.Round((double)bytes / 1073741824, 3);
                gigabytes = gigabytesPrecise.ToString().Replace(',', '.');
            }
            double megabytesRounded = Math.Round((double)bytes / 1048576, 2);
            string megabytes = megabytesRounded.ToString().Replace(',', '.');
            // With gigabytes on, the result is gigabytes alone, gigabytes with megabytes,
            // gigabytes with bytes, or all three, depending on the other two flags.
            if (PlaybackState2.DetailsFileSizeGB)
            {
                if (!PlaybackState2.DetailsFileSize && !PlaybackState2.DetailsFileSizeBytes)
                {
                    return gigabytes + Module1.gm<string>(3753246398u);
                }
                if (!PlaybackState2.DetailsFileSizeBytes)
                {
                    return gigabytes + Module1.gl<string>(2824381790u) + megabytes + Module1.gk<string>(1191835078u);
                }
                if (!PlaybackState2.DetailsFileSize)
                {
                    // If formatting the byte count throws, the text falls back to a form built
                    // without it.
                    try
                    {
                        byteText = string.Format(Module1.gl<string>(2322690117u), bytes, string.Empty);
                        result = gigabytes + Module1.gl<string>(2824381790u) + byteText + Module1.gn<string>(3274050667u);
                    }
                    catch (Exception)
                    {
                        result = gigabytes + Module1.gk<string>(1522922849u);
                    }
                    return result;
                }
                try
                {
                    byteText = string.Format(Module1.gl<string>(2322690117u), bytes, string.Empty);
                    string[] parts = { gigabytes, Module1.gn<string>(1995561254u), megabytes, Module1.gk<string>(3831363519u), byteText, Module1.gj<string>(3358806936u) };
                    result = string.Concat(parts);
                }
                catch (Exception)
                {
                    result = gigabytes + Module1.gm<string>(1031478132u) + megabytes + Module1.gk<string>(1191835078u);
                }
                return result;
            }
            // With gigabytes off, the text holds megabytes, alone or with the byte count.
            if (PlaybackState2.DetailsFileSize)
            {
                if (!PlaybackState2.DetailsFileSizeBytes)
                {
                    return megabytes + Module1.gl<string>(1664373327u);
                }
                try
                {
                    byteText = string.Format(Module1.gj<string>(4070815892u), bytes, string.Empty);
                    result = megabytes + Module1.gk<string>(3831363519u) + byteText + Module1.gn<string>(3274050667u);
                }
                catch (Exception)
                {
                    result = megabytes + Module1.gm<string>(3965561295u);
                }
                return result;
            }
            // Bytes alone are shown when only the bytes flag is set, and also when none of the
            // size flags are.
            try
            {
                result = string.Format(Module1.gk<string>(2777386888u), bytes, string.Empty) + Module1.gj<string>(3358806936u);
            }
            catch (Exception)
            {
                result = megabytes + Module1.gl<string>(1664373327u);
            }
            return result;
        }

        //取得持续时间（按秒）
        public static string FormatSecondsAsDuration(double totalSeconds)
        {
            // Seconds are scaled to 100 ns ticks: 3725.4 seconds gives 1 hour, 2 minutes, 5
            // seconds, and the fraction of a second is dropped. Hours is only the 0–23 part of the
            // span.
            TimeSpan timeSpan = new TimeSpan((long)(totalSeconds * 1E+07));
            string[] list = { timeSpan.Hours.ToString(Module1.gj<string>(2283919434u)), null, null, null, null };
            int seconds = timeSpan.Minutes;
            list[1] = Module1.gl<string>(4180555432u);
            list[2] = seconds.ToString(Module1.gn<string>(1259892313u));
            list[3] = Module1.gn<string>(1686459884u);
            seconds = timeSpan.Seconds;
            list[4] = seconds.ToString(Module1.gm<string>(1118472883u));
            return string.Concat(list);
        }

        //取得持续时间（按毫秒）
        public static string FormatTicksAsDuration(long milliseconds)
        {
            int seconds;
            // Milliseconds become ticks by multiplying by 10,000: 90,500 ms gives 0 hours, 1
            // minute, 30 seconds.
            TimeSpan timeSpan = new TimeSpan(milliseconds * 10000L);
            string[] list = { null, null, null, null, null };
            int hours = timeSpan.Hours;
            list[0] = hours.ToString(Module1.gl<string>(3671140019u));
            list[1] = Module1.gk<string>(4176963361u);
            seconds = timeSpan.Minutes;
            list[2] = seconds.ToString(Module1.gn<string>(1259892313u));
            list[3] = Module1.gm<string>(3619440126u);
            seconds = timeSpan.Seconds;
            list[4] = seconds.ToString(Module1.gl<string>(3671140019u));
            return string.Concat(list);
        }

        /// <summary>
        /// Passes the value through only when details are on and placed at position 0 or 1; any
        /// other case yields 0.
        /// </summary>
        public static int ResolveValue(int value)
        {
            int result = 0;
            if (PlaybackState2.FileDetails)
            {
                if (PlaybackState2.DetailsPosition == 1)
                {
                    result = value;
                }
                if (PlaybackState2.DetailsPosition == 0)
                {
                    result = value;
                }
            }
            return result;
        }

        //②绘制信息栏边框线
        private static void DrawBorder(ref Graphics graphics, Rectangle rectangle)
        {
            Point[] array = null;
            // GDI+ outlines reach one pixel past width and height, so shrinking both keeps the
            // right and bottom edges inside the area.
            rectangle.Height--;
            rectangle.Width--;
            Pen pen = new Pen(PlaybackState2.StrokeInsideColor);
            if (PlaybackState2.CutEdges)
            {
                // When cut edges are on, the outline is a polygon from BuildOutlinePoints, and
                // nothing is drawn if it returns null.
                array = BuildOutlinePoints(rectangle, true);
                if (array != null)
                {
                    graphics.DrawPolygon(pen, array);
                    array = null;
                }
            }
            else
            {
                graphics.DrawRectangle(pen, rectangle);
            }
            pen.Dispose();
        }

        //③绘制信息栏矩形框
        private static void DrawInsetRectangle(Rectangle rectangle, int offset)
        {
            Pen pen = CreatePen(PlaybackState2.StrokeOutsideColor);
            if (offset == 0)
            {
                // With no offset, the frame ends above the details area, measured again on each
                // call.
                rectangle.Height -= MeasureTextHeight();
            }
            else
            {
                // Moving the top down and shrinking the height by the same offset keeps the bottom
                // edge in place.
                rectangle.Y += offset;
                rectangle.Height -= offset;
            }
            // PlaybackState2.ThumbnailGraphics must already be set before this draws.
            PlaybackState2.ThumbnailGraphics.DrawRectangle(pen, rectangle);
            pen.Dispose();
        }
    }
