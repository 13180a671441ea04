/*
 * Draws the file-details header onto the thumbnail sheet and reports how much vertical room it
 * takes. LayoutFields picks the text rendering hint, builds a one-line starting rectangle for the
 * chosen DetailsPosition and hands it to DrawLabeledFields, which draws each enabled line and
 * steps down. Both methods read shared static state from PlaybackState2: the target graphics,
 * font, colors and per-line flags. ThumbnailGraphics and DetailsFont must therefore be set before
 * LayoutFields is called. LayoutFields returns the offset that the caller uses to place the
 * thumbnails.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// Draws the header lines in a fixed order, each one only when its flag is set. Skipped lines
	/// leave no gap. DetailsPosition 1 and 2 draw each line as one string with the caller's alignment.
	/// Any other value draws a label and a value side by side.
	/// </summary>
	private static void DrawLabeledFields(string text, double seconds, RectangleF bounds, StringFormat format)
	{
		// The brush is created once and shared by every line. Its Color also feeds the
		// TextRenderer calls, and it is disposed only after the last line.
		SolidBrush brush = CreateSolidBrush(PlaybackState2.DetailsColor);
		// The measured label width sets where the value column starts. For example, bounds.X 10
		// and a measured width of 62.5 give valueRect.X = (int)72.5 = 72.
		SizeF labelSize = MeasureString(PlaybackState2.ThumbnailGraphics, Module1.gn<string>(753127676U), PlaybackState2.DetailsFont);
		int lineHeight = GetTextHeight();
		// The int casts truncate the float bounds, so the TextRenderer rectangles can sit up to a
		// pixel left of or above the DrawString ones.
		Rectangle labelRect = new Rectangle((int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
		Rectangle valueRect = new Rectangle((int)(bounds.X + labelSize.Width), (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
		if (PlaybackState2.DetailsFileName)
		{
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gn<string>(3362076580U), PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				// TextRenderer fills BgColor behind the glyphs, so the label column paints its own
				// background instead of blending with what is already there.
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gj<string>(1562745054U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(984342128U), PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			// Each drawn line moves every rectangle down one line and also makes it one line
			// taller. With lineHeight 14 and a start of Y 5, height 14, the next line uses Y 19,
			// height 28.
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		// Any of the three size flags produces a single size line, not one line per flag.
		if (PlaybackState2.DetailsFileSizeGB || PlaybackState2.DetailsFileSize || PlaybackState2.DetailsFileSizeBytes)
		{
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gn<string>(1816936579U), PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(4022677200U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gk<string>(1114942491U), PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		if (PlaybackState2.DetailsResolution)
		{
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				// `text` arrives from LayoutFields and may already have the FPS part joined on by
				// CombineText.
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gm<string>(1195123673U) + text, PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gj<string>(1056777527U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gj<string>(2270171298U) + text, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		if (PlaybackState2.DetailsDuration)
		{
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				// `seconds` is turned into display text by FormatSecondsAsDuration at draw time,
				// in both layouts.
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gn<string>(2124126900U) + ThumbnailGenerator.FormatSecondsAsDuration(seconds), PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gl<string>(3377777903U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gn<string>(2859795841U) + ThumbnailGenerator.FormatSecondsAsDuration(seconds), PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		if (PlaybackState2.DetailsVideo)
		{
			// The string is fetched once and reused by whichever of the two branches runs.
			string durationText = Module1.gl<string>(1052493730U);
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gj<string>(120396294U) + durationText, PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gn<string>(1581306428U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gl<string>(1600740683U) + durationText, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		if (PlaybackState2.DetailsAudio)
		{
			string codecText = Module1.gm<string>(1183587098U);
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gm<string>(1041822093U) + codecText, PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gl<string>(1698646142U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gm<string>(1919063115U) + codecText, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		if (PlaybackState2.DetailsComment)
		{
			// A null DetailsCommentString would throw at the first Replace. An empty one still
			// draws the line with only its label or prefix.
			string text2 = PlaybackState2.DetailsCommentString;
			// The replacements run in this order, each on the result of the previous one.
			// Replacement text that contains a later placeholder is therefore replaced again.
			text2 = text2.Replace(Module1.gj<string>(1044898598U), Module1.gm<string>(2133235847U));
			// ToShortDateString formats today's date using the current culture, so the same
			// comment renders differently across locales.
			text2 = text2.Replace(Module1.gk<string>(4197479000U), DateTime.Today.ToShortDateString());
			text2 = text2.Replace(Module1.gk<string>(996686014U), Module1.gj<string>(3902099846U));
			text2 = text2.Replace(Module1.gl<string>(1887087581U), Module1.gk<string>(1532096576U));
			if (PlaybackState2.DetailsPosition == 1 || PlaybackState2.DetailsPosition == 2)
			{
				PlaybackState2.ThumbnailGraphics.DrawString(Module1.gk<string>(2987048023U) + text2, PlaybackState2.DetailsFont, brush, bounds, format);
			}
			else
			{
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gl<string>(3847653254U), PlaybackState2.DetailsFont, labelRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
				// NoPrefix keeps an ampersand in the user's comment from being treated as a
				// mnemonic marker. Without it, the & would vanish and the next character would be
				// underlined.
				TextRenderer.DrawText(PlaybackState2.ThumbnailGraphics, Module1.gl<string>(1600740683U) + text2, PlaybackState2.DetailsFont, valueRect, brush.Color, PlaybackState2.BgColor, TextFormatFlags.NoPrefix);
			}
			bounds.Y += (float)lineHeight;
			bounds.Height += (float)lineHeight;
			labelRect.Y += lineHeight;
			valueRect.Y += lineHeight;
			labelRect.Height += lineHeight;
			valueRect.Height += lineHeight;
		}
		brush.Dispose();
	}

	/// <summary>
	/// Returns how far the thumbnails must be pushed down for the header. Only the top layouts
	/// (DetailsPosition 0 and 1) return headerHeight. The bottom layouts and a hidden header return 0,
	/// because nothing sits above the thumbnails.
	/// </summary>
	private static int LayoutFields(int headerHeight, int width, int height, string text, double seconds)
	{
		int result = 0;
		// Fonts larger than VerticalSpeed get ClearType smoothing. Smaller or equal sizes get
		// single-bit grid fitting without antialiasing.
		if (GetFontSize(PlaybackState2.DetailsFont) > PlaybackState2.VerticalSpeed)
		{
			SetTextRenderingHint(PlaybackState2.ThumbnailGraphics, TextRenderingHint.ClearTypeGridFit);
		}
		else
		{
			SetTextRenderingHint(PlaybackState2.ThumbnailGraphics, TextRenderingHint.SingleBitPerPixelGridFit);
		}
		// One line's height becomes the starting rectangle height. DrawLabeledFields grows it as
		// lines are added.
		int lineHeight = GetTextHeight();
		StringFormat format = CreateStringFormat();
		// The FPS text is merged before any drawing, so it appears wherever `text` is drawn, which
		// is the resolution line.
		if (PlaybackState2.DetailsSeparateFPS)
		{
			text = CombineText(text, Module1.gm<string>(515610524U));
		}
		// With FileDetails off, nothing is drawn and the result stays 0. The same holds for a
		// DetailsPosition outside 0–3.
		if (PlaybackState2.FileDetails)
		{
			if (PlaybackState2.DetailsPosition == 0)
			{
				SetAlignment(format, StringAlignment.Near);
				// PendingCount acts as the left inset and RetryCount as the top offset. Near
				// alignment matters little here, because position 0 takes the label/value path.
				RectangleF rectangleF = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(width - PlaybackState2.PendingCount), (float)lineHeight);
				ThumbnailGenerator.DrawLabeledFields(text, seconds, rectangleF, format);
				result = headerHeight;
			}
			else if (PlaybackState2.DetailsPosition == 1)
			{
				SetAlignment(format, StringAlignment.Far);
				// The inset is removed twice so that right-aligned text stops PendingCount short
				// of the right edge as well.
				RectangleF top = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(width - PlaybackState2.PendingCount * 2), (float)lineHeight);
				ThumbnailGenerator.DrawLabeledFields(text, seconds, top, format);
				result = headerHeight;
			}
			else if (PlaybackState2.DetailsPosition == 2)
			{
				SetAlignment(format, StringAlignment.Far);
				// The block starts one header height above the bottom, adjusted by padding and
				// half of RetryCount using integer division. Example: height 800, headerHeight 60,
				// padding 4, RetryCount 10 gives 800 − 60 + 4 − 5 = 739.
				RectangleF bottom = new RectangleF((float)PlaybackState2.PendingCount, (float)(height - headerHeight + GetVerticalPadding() - PlaybackState2.RetryCount / 2), (float)(width - PlaybackState2.PendingCount * 2), (float)lineHeight);
				ThumbnailGenerator.DrawLabeledFields(text, seconds, bottom, format);
			}
			else if (PlaybackState2.DetailsPosition == 3)
			{
				SetAlignment(format, StringAlignment.Near);
				// Position 3 uses the same bottom Y as position 2 but draws labels and values side
				// by side, so the alignment set here does not affect its output.
				RectangleF bottomLeft = new RectangleF((float)PlaybackState2.PendingCount, (float)(height - headerHeight + GetVerticalPadding() - PlaybackState2.RetryCount / 2), (float)(width - PlaybackState2.PendingCount - 1), (float)lineHeight);
				ThumbnailGenerator.DrawLabeledFields(text, seconds, bottomLeft, format);
			}
		}
		// The StringFormat is released only after every DrawLabeledFields call that uses it has
		// returned.
		DisposeStringFormat(format);
		return result;
	}
}
