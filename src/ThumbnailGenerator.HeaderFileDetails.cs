/*
 * Draws the enabled detail lines of a thumbnail header for one media file. The lines are file
 * name, size, dimension, duration, video, audio and a templated information line, each switched on
 * by its own PlaybackState2 flag and drawn in that order. All drawing goes to the shared
 * PlaybackState2.ThumbnailGraphics with the shared details font, color and background. A frame
 * count read at the start decides whether the stream-query lines run at all. After each line is
 * drawn, the target rectangles move down one text height, so enabled lines stack with no gaps
 * where lines are disabled or skipped.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public partial class ThumbnailGenerator
{
    /// <summary>
    /// bounds is a RectangleF struct passed by value, so the row moves made here never reach the
    /// caller. dimension is drawn as given after a fixed prefix, and duration is handed to
    /// FormatSecondsAsDuration. format is used only by the DrawString layout.
    /// </summary>
    private static void DrawFileDetails(string fileName, string dimension, double duration, RectangleF bounds, StringFormat format)
	{
        // fileInfo supplies the short Name for the file-name line and Length for the size line.
        // The full path in fileName is used for the frame count, the modified date and the
        // information template.
        var fileInfo = new FileInfo(fileName);
		var lineHeight = GetTextHeight();

		// The brush's Color also feeds the TextRenderer calls, so one color covers both layouts;
		// the brush is disposed at the end.
		var brush = new SolidBrush(PlaybackState2.DetailsColor);

		int frameCount = 0;
		// If this throws, the error is logged and shown and frameCount stays 0. That blanks the
		// dimension suffix and skips the video and audio lines entirely, while the file name,
		// size, duration and information lines still draw.
		try { frameCount = PlaybackState2.GetCachedFrameCount(fileName); }
		catch (Exception) { Logger.Log("MediaInfo NativeX64 dll is missing.", 2); ShowMessage("MediaInfo NativeX64 dll is missing."); }

		// extraInfo is appended directly after dimension on the dimension line. It stays empty
		// unless both DetailsResolution and DetailsSeparateFPS are set and the frame count is
		// positive.
		var extraInfo = "";
		if (PlaybackState2.DetailsResolution)
		{
		if (PlaybackState2.DetailsSeparateFPS)
		{
					try
                        {
                            if (frameCount > 0)
                                {
                                    var suffix = "";

                                    // The value is read from video stream 0. A null or empty
                                    // result sends control to the else branch, which leaves
                                    // extraInfo empty.
                                    extraInfo = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, "StreamCount", InfoKind.Text, InfoKind.Name);
                                        if (!IsNullOrEmpty(extraInfo))
                                        {
                                            try
                                            {
                                                // If TrimText or the parse below throws, the catch only
                                                // clears suffix. extraInfo keeps the value read
                                                // above and still receives the "Duration: " prefix.
                                                var text = TrimText(ReplaceText(extraInfo, "Duration/String3", ""));

													double seconds = double.Parse(text, GetInvariantCulture());

													// Hours are not wrapped at 24. For example, 3725.4
													// seconds gives 3725.4/3600 → 1, then 125.4/60 → 2,
													// then 5.4 → 5, producing "01:02:05"; 90000 seconds
													// gives "25:00:00".
													var formatted = string.Format("{0:00}:{1:00}:{2:00}", (int)(seconds / 3600), (int)(seconds % 3600 / 60), (int)(seconds % 60));
                                                // All three fields are zero only when the value is
                                                // under one second. In that case the truncated whole
                                                // seconds are shown instead, for example 0.7 becomes
                                                // "0".
                                                if (TextEquals(formatted, "00:00:00"))
                                                {
                                                    extraInfo = ((int)seconds).ToString();
                                                }
                                                else
                                                {
                                                    extraInfo = formatted;
                                                }

													extraInfo = extraInfo.Replace(',', '.');
                                            }
                                            catch
                                            {
                                                suffix = "";
                                            }
                                                // This runs after both a successful parse and the
                                                // inner catch, so the prefix is always added once
                                                // the value is non-empty.
                                                extraInfo = "Duration: " + extraInfo + suffix;
                                        }
                                        else
                                        {
                                            extraInfo = "";
                                        }
                                }
                        }
				catch
                {
                    // Only a throw from the stream query or the emptiness check reaches here. In
                    // that case extraInfo is still empty and the dimension line shows dimension
                    // alone.
                    Logger.Log("Duration Right is not set.", 2);
                    Console.WriteLine("Duration Right is not set.");
                }
		}
		}

		// The measured width of the literal "Filename" in the details font fixes where the value
		// column starts on every row, whatever each row's actual label is.
		var labelSize = PlaybackState2.ThumbnailGraphics.MeasureString("Filename", PlaybackState2.DetailsFont);

		// The float bounds are truncated to whole pixels, for example X 10.7 becomes 10, and
		// labelRect starts at the same origin as bounds.
		var labelRect = new Rectangle((int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
		// valueRect is shifted right by the label width but keeps the full bounds width, so it is
		// offset rather than narrowed.
		var valueRect = new Rectangle((int)(bounds.X + labelSize.Width), (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);

		if (PlaybackState2.DetailsFileName)
		{
			// DetailsPosition 1 or 2 draws the label and value as one string with DrawString inside
			// bounds and format. Any other value draws two columns with TextRenderer: the label in
			// labelRect and the value in valueRect.
			if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gj<string>(1562745054u), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gl<string>(1600740683u) + fileInfo.Name, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.NoPrefix);
			}
			else
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gn<string>(3402616313u) + fileInfo.Name, PlaybackState2.DetailsFont, brush, bounds, format);
			}
			// Each drawn row moves Y down by lineHeight and also grows Height by lineHeight, so
			// the bottom edge moves by twice that. For example, Y 0 and Height 20 with lineHeight
			// 15 become Y 15 and Height 35. The same six updates follow every drawn line and keep
			// the three rectangles aligned.
			bounds.Y += lineHeight;
			bounds.Height += lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		// FileInfo.Length throws FileNotFoundException when the file does not exist, and nothing
		// in this method catches it, so the size line needs the file to be present.
		if (PlaybackState2.DetailsFileSizeGB)
		{
			if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, "File Size: ", PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(3560989066u) + FormatSizeAuto(fileInfo.Length), PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			else
			{
				PlaybackState2.ThumbnailGraphics.DrawString("File Size: " + FormatSizeAuto(fileInfo.Length), PlaybackState2.DetailsFont, brush, bounds, format);
			}
			bounds.Y += lineHeight;
			bounds.Height += lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		// The dimension line uses the same flag that allowed extraInfo to be built above, so the
		// suffix only ever appears on this line.
		if (PlaybackState2.DetailsResolution)
		{
			if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, "Dimension: ", PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gm<string>(1919063115u) + dimension + extraInfo, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			else
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gj<string>(478692128u) + dimension + extraInfo, PlaybackState2.DetailsFont, brush, bounds, format);
			}
			bounds.Y += lineHeight;
			bounds.Height += lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		// The duration line comes from the duration parameter and does not depend on frameCount,
		// so it draws even when the frame-count lookup failed.
		if (PlaybackState2.DetailsDuration)
		{
			if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, "Duration: ", PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gm<string>(1919063115u) + FormatSecondsAsDuration(duration), PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			else
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gj<string>(3168202239u) + FormatSecondsAsDuration(duration), PlaybackState2.DetailsFont, brush, bounds, format);
			}
			bounds.Y += lineHeight;
			bounds.Height += lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		if (PlaybackState2.DetailsVideo)
		{
		try
        {
            // With a zero frame count the whole video line is skipped, including its row advance,
            // so the next line takes its place.
            if (frameCount > 0)
                {
                    var videoDetails = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(3884793907u), InfoKind.Text, InfoKind.Name);
                    // A null result is turned into an empty string so the Length checks below can
                    // run on it.
                    if (videoDetails == null)
                    {
                        videoDetails = "";
                    }
                    // Each further field follows the same rule: if nothing has been collected yet
                    // it becomes the start of the text, otherwise it is appended after a
                    // separator.
                    var videoValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(1199866508u), InfoKind.Text, InfoKind.Name);
                    if (videoValue != "")
                    {
                        if (videoDetails.Length <= 0)
                        {
                            videoDetails = Module1.gm<string>(3067632351u) + videoValue;
                        }
                        else
                        {
                            videoDetails = videoDetails + Module1.gk<string>(2898813524u) + videoValue;
                        }
                    }
                    // The frame rate is wrapped in one of three prefix and suffix pairs. The
                    // choice depends on whether the previous field was non-empty, and otherwise on
                    // whether anything was collected before it.
                    var frameRate = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gm<string>(345864085u), InfoKind.Text, InfoKind.Name);
                    if (frameRate != "")
                    {
                        if (videoValue != "")
                        {
                            videoDetails = videoDetails + Module1.gn<string>(238534192u) + frameRate + Module1.gj<string>(3517332649u);
                        }
                        else if (videoDetails.Length <= 0)
                        {
                            videoDetails = Module1.gj<string>(124979006u) + frameRate + Module1.gn<string>(3862115370u);
                        }
                        else
                        {
                            videoDetails = videoDetails + Module1.gn<string>(578986899u) + frameRate + Module1.gk<string>(2828926479u);
                        }
                    }
                    else if (videoValue != "")
                    {
                        // With no frame rate but a non-empty previous field, a closing piece is
                        // still appended after that field.
                        videoDetails += Module1.gl<string>(3450882258u);
                    }
                    videoValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gm<string>(1957388510u), InfoKind.Text, InfoKind.Name);
                    if (videoValue != "")
                    {
                        if (videoDetails.Length <= 0)
                        {
                            videoDetails = videoValue;
                        }
                        else
                        {
                            videoDetails = videoDetails + Module1.gn<string>(238534192u) + videoValue;
                        }
                    }
                    videoValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(2456193283u), InfoKind.Text, InfoKind.Name);
                    if (videoValue != "")
                    {
                        if (videoDetails.Length <= 0)
                        {
                            videoDetails = videoValue;
                        }
                        else
                        {
                            videoDetails = videoDetails + Module1.gm<string>(3105957746u) + videoValue;
                        }
                    }
                    // If no video-stream field produced text, the General stream is tried, first
                    // with the same key as the first video query and then with a second key.
                    if (videoDetails == "")
                    {
                        videoDetails = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gj<string>(3884793907u), InfoKind.Text, InfoKind.Name);
                        if (videoDetails == "")
                        {
                            videoDetails = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gk<string>(3822189792u), InfoKind.Text, InfoKind.Name);
                        }
                    }
                    // A fixed text is used as a last resort, so the video line is never drawn
                    // blank.
                    if (videoDetails == "")
                    {
                        videoDetails = Module1.gm<string>(2169703407u);
                    }
                    if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
                    {
                        TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(119510993u), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
                        TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gj<string>(2270171298u) + videoDetails, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.NoPrefix);
                    }
                    else
                    {
                        PlaybackState2.ThumbnailGraphics.DrawString(Module1.gj<string>(120396294u) + videoDetails, PlaybackState2.DetailsFont, brush, bounds, format);
                    }
                    // The row advance comes after drawing, so a throw earlier in this block leaves
                    // no empty row behind.
                    bounds.Y += lineHeight;
                    bounds.Height += lineHeight;
                    labelRect.Y += lineHeight;
                    valueRect.Y += lineHeight;
                    labelRect.Height += lineHeight;
                    valueRect.Height += lineHeight;
                }
        }
        catch (Exception)
        {
            // A failure in any video query or draw is only logged. The line is dropped and the
            // remaining lines continue from the same row.
            Logger.Log("Video Codec is not set.", 2);
            Console.WriteLine("Video CodecID is not set.", 2);
        }
		}
		if (PlaybackState2.DetailsAudio)
		{
		try
        {
            if (frameCount > 0)
                {
                    // The audio line starts from stream 0 of the audio kind, using the same first
                    // key as the video line. Each later field is either appended with its own
                    // separator or becomes the start of the text when nothing has been collected
                    // yet.
                    var audioDetails = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(3884793907u), InfoKind.Text, InfoKind.Name);
                    var audioValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gl<string>(2604124029u), InfoKind.Text, InfoKind.Name);
                    if (audioValue != "")
                    {
                        // When text already exists, this field is added with a separator before it
                        // and a closing piece after it; otherwise the field stands alone.
                        if (audioDetails.Length > 0)
                        {
                            audioDetails = audioDetails + Module1.gk<string>(2898813524u) + audioValue + Module1.gl<string>(3450882258u);
                        }
                        else
                        {
                            audioDetails = audioValue;
                        }
                    }
                    audioValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(1725853479u), InfoKind.Text, InfoKind.Name);
                    if (audioValue != "")
                    {
                        if (audioDetails.Length <= 0)
                        {
                            audioDetails = audioValue;
                        }
                        else
                        {
                            audioDetails = audioDetails + Module1.gk<string>(1243374669u) + audioValue;
                        }
                    }
                    // This field gets a wrapping prefix and suffix only when earlier text exists;
                    // as the first piece it is used bare.
                    audioValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gm<string>(67242359u), InfoKind.Text, InfoKind.Name);
                    if (audioValue != "")
                    {
                        if (audioDetails.Length > 0)
                        {
                            audioDetails = audioDetails + Module1.gl<string>(3920757609u) + audioValue + Module1.gj<string>(3517332649u);
                        }
                        else
                        {
                            audioDetails = audioValue;
                        }
                    }
                    audioValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gk<string>(3919598018u), InfoKind.Text, InfoKind.Name);
                    if (audioValue != "")
                    {
                        if (audioDetails.Length <= 0)
                        {
                            audioDetails = audioValue;
                        }
                        else
                        {
                            audioDetails = audioDetails + Module1.gl<string>(2792565468u) + audioValue;
                        }
                    }
                    audioValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gk<string>(86318856u), InfoKind.Text, InfoKind.Name);
                    if (audioValue != "")
                    {
                        if (audioDetails.Length <= 0)
                        {
                            audioDetails = audioValue;
                        }
                        else
                        {
                            audioDetails = audioDetails + Module1.gl<string>(2792565468u) + audioValue;
                        }
                    }
                    // The last field's suffix depends on an exact string comparison. When it is
                    // the first piece it is compared with one constant, and when text exists it is
                    // compared with another, and the separator and suffix are chosen from that
                    // result.
                    audioValue = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(2977597542u), InfoKind.Text, InfoKind.Name);
                    if (audioValue != "")
                    {
                        if (audioDetails.Length <= 0)
                        {
                            if (audioValue == Module1.gm<string>(3720884073u))
                            {
                                audioDetails = audioValue + Module1.gj<string>(827822538u);
                            }
                            else
                            {
                                audioDetails = audioValue + Module1.gm<string>(1003496698u);
                            }
                        }
                        else if (audioValue == Module1.gl<string>(4135984297u))
                        {
                            audioDetails = audioDetails + Module1.gj<string>(3875628483u) + audioValue + Module1.gn<string>(1278930905u);
                        }
                        else
                        {
                            audioDetails = audioDetails + Module1.gl<string>(2792565468u) + audioValue + Module1.gk<string>(1802471029u);
                        }
                    }
                    // If no audio-stream field produced text, one General stream field is tried,
                    // and a suffix is added only when that field is non-empty.
                    if (audioDetails == "")
                    {
                        audioDetails = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gm<string>(366552007u), InfoKind.Text, InfoKind.Name);
                        if (audioDetails != "")
                        {
                            audioDetails += Module1.gj<string>(3871045771u);
                        }
                    }
                    // A fixed text is used as a last resort, so the audio line is never blank.
                    if (audioDetails == "")
                    {
                        audioDetails = Module1.gk<string>(4180798744u);
                    }
                    if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
                    {
                        TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(16431811u), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
                        TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(3560989066u) + audioDetails, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.NoPrefix);
                    }
                    else
                    {
                        PlaybackState2.ThumbnailGraphics.DrawString(Module1.gm<string>(1041822093u) + audioDetails, PlaybackState2.DetailsFont, brush, bounds, format);
                    }
                    // As with the video line, the row only advances once the audio text has been
                    // drawn.
                    bounds.Y += lineHeight;
                    bounds.Height += lineHeight;
                    labelRect.Y += lineHeight;
                    valueRect.Y += lineHeight;
                    labelRect.Height += lineHeight;
                    valueRect.Height += lineHeight;
                }
        }
        catch (Exception)
        {
            // Errors are only logged; the audio line is dropped and the information line takes its
            // row.
            Logger.Log("Audio Codec is not set.", 2);
            Console.WriteLine("Audio Codec is not set.");
        }
		}
		if (PlaybackState2.DetailsComment)
		{
				// The information line is the DetailsCommentString template with placeholders replaced in
				// this order. Placeholders that are not listed are drawn as they are.
				var infoText = PlaybackState2.DetailsCommentString;
				// The template gets the full path as passed in, unlike the file-name line, which
				// shows only fileInfo.Name.
				infoText = infoText.Replace("%FILENAME%", fileName);
				// Today's date is formatted with ToShortDateString, which follows the current
				// culture.
				infoText = infoText.Replace("%DATE%", DateTime.Today.ToShortDateString());
            // If reading the write time throws, the error is swallowed and the
            // %FILE_MODIFIED_DATE% placeholder stays in the text unchanged.
            try
            {
                infoText = infoText.Replace("%FILE_MODIFIED_DATE%", File.GetLastWriteTime(fileName).ToShortDateString());
            }
            catch { }
            // Logger.gtu is called only when this placeholder appears, so templates without it
            // never trigger that call.
            if (infoText.Contains("%FILE_HASH_SHA256%"))
            {
                infoText = infoText.Replace("%FILE_HASH_SHA256%", "SHA-256: " + Logger.gtu(fileName));
            }
            if (PlaybackState2.DetailsPosition != 1 && PlaybackState2.DetailsPosition != 2)
            {
                TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gm<string>(3973520028u), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
                TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gm<string>(1919063115u) + infoText, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.NoPrefix);
            }
            else
            {
                PlaybackState2.ThumbnailGraphics.DrawString("Information: " + infoText, PlaybackState2.DetailsFont, brush, bounds, format);
            }
            // This is the last row advance; the rectangles are locals and are discarded when the
            // method returns.
            bounds.Y += lineHeight;
            bounds.Height += lineHeight;
            labelRect.Y += lineHeight;
            valueRect.Y += lineHeight;
            labelRect.Height += lineHeight;
            valueRect.Height += lineHeight;
		}
		fileInfo = null;
		// The brush is the only disposable created here, and it is released once all lines have
		// been drawn.
		brush.Dispose();
	}
}
