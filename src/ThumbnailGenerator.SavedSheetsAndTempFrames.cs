/*
 * Loads, draws and caches the page image for each clip, and makes and cleans up the numbered frame
 * images that the thumbnail generator keeps in a temporary folder. RenderPageImage reads a saved
 * sheet from the path ResolveOutputPath gives and returns a copy of it. If it can't, it draws the
 * clip's file name and a fixed caption onto a copy of the SplashForm thumbnail. CachePageBitmap
 * and ReloadPageStream refresh one clip's entries in the size, record and preview caches held by
 * PlaybackState2 and AppState.Clips. ExportPageImages runs the writer, redraws each numbered frame
 * it produced and then either saves it back or collects it in LayoutManager.fle. ClearTempFiles
 * deletes the same numbered files, and GetRowHeight gives the frame count that both loops use.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// Returns the executing assembly's location with one substring replaced by another. Errors are
	/// swallowed: the result is null if reading the location fails, or the unreplaced location if
	/// only the replacement fails.
	/// </summary>
	public static string ResolveCacheFolder()
	{
		string text = null;
		try
		{
			text = GetAssemblyLocation(GetExecutingAssembly());
			text = ReplaceText(text, Module1.gl<string>(2180803958u), Module1.gl<string>(2736302303u));
		}
		catch
		{
		}
		return text;
	}

	/// <summary>
	/// Returns null at once unless ClassicOutput or VtxExt is set. With a resolved path and cancel
	/// false, the saved image is returned and ThumbnailRecords[positionIndex] is loaded from the
	/// same file. A failed load or cancel = true falls through to the placeholder drawing below.
	/// </summary>
	public static Bitmap RenderPageImage(string videoFilePath, int currentBoard, int positionIndex, bool cancel = false)
	{
		string text = null;
		Bitmap bitmap;
		Graphics graphics;
		SolidBrush brush;
		int num2;
		RectangleF layoutRectangle;
		if (!FeatureFlags.ClassicOutput && !FeatureFlags.VtxExt)
		{
			Logger.Log(Module1.gl<string>(2768118625u), Logger.Error);
			ShowMessage(Module1.gj<string>(400786024u));
			return null;
		}
		text = ResolveOutputPath(videoFilePath, currentBoard, true, -1, -1.0, false, true);
		if (text != null && !cancel)
		{
			try
			{
				MemoryStream memoryStream = CreateMemoryStream();
				// The file is copied into memory and its stream is disposed straight away, so the
				// file on disk is not held open while the bitmap exists.
				Stream stream = OpenRead(text);
				try
				{
					CopyStream(stream, memoryStream);
				}
				finally
				{
					if (stream != null)
					{
						DisposeStream(stream);
					}
				}
				// Rewinds the copied stream so ReadBitmap starts from the first byte.
				SetStreamPosition(memoryStream, 0L);
				// A copy: the decoded image needs its stream for as long as it lives.
				Bitmap decoded = ReadBitmap(memoryStream);
				Bitmap bitmap2 = CopyBitmap(decoded);
				DisposeImage(decoded);
				CloseStream(memoryStream);
				DisposeStream(memoryStream);
				// This cache is indexed by positionIndex here, while CachePageBitmap indexes it by
				// the clip's Ordinal.
				PlaybackState2.ThumbnailRecords[positionIndex] = LoadBean(text);
				return bitmap2;
			}
			catch (OutOfMemoryException)
			{
				// Both catch blocks log and show a message, then continue to the placeholder path
				// instead of returning.
				Logger.Log(CombineText(Module1.gl<string>(134851465u), text, Module1.gl<string>(3578147546u)), Logger.Error);
				ShowMessage(CombineText(Module1.gj<string>(1833969360u), text, Module1.gj<string>(637217841u)));
			}
			catch (Exception)
			{
				Logger.Log(CombineText(Module1.gj<string>(4156018213u), text, Module1.gj<string>(637217841u)), Logger.Error);
				ShowMessage(CombineText(Module1.gl<string>(244921302u), text, Module1.gl<string>(3578147546u)));
			}
		}
		try
		{
			// Creating a SplashForm, stored as MainForm.ActiveJob, is the only step taken here to
			// fill SplashForm.Thumbnail before it is copied.
			if (SplashForm.Thumbnail == null)
			{
				MainForm.ActiveJob = new SplashForm();
			}
			bitmap = CopyBitmap(SplashForm.Thumbnail);
			graphics = CreateGraphics(bitmap);
			brush = CreateSolidBrush(PlaybackState2.DetailsColor);
			SetInterpolationMode(graphics, InterpolationMode.HighQualityBicubic);
			num2 = GetTextHeight();
			// PendingCount acts as the left and right margin and RetryCount as the top offset. For
			// a 320-pixel image with PendingCount 10, the box starts at x 10, is 300 wide and is
			// one text line tall.
			layoutRectangle = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(GetImageWidth(bitmap) - PlaybackState2.PendingCount * 2), (float)num2);
			// The file name is drawn only when currentBoard indexes an existing clip. The caption
			// below is drawn either way.
			if (currentBoard < AppState.Clips.Count)
			{
				TextRenderer.DrawText(graphics, AppState.Clips[currentBoard].FileName, PlaybackState2.DetailsFont, new Rectangle((int)layoutRectangle.X, (int)layoutRectangle.Y, (int)layoutRectangle.Width, (int)layoutRectangle.Height), brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			}
			// The second box starts one text line lower and is two lines tall.
			layoutRectangle = new RectangleF((float)PlaybackState2.PendingCount, (float)(PlaybackState2.RetryCount + num2), (float)(bitmap.Width - PlaybackState2.PendingCount * 2), (float)(num2 * 2));
			TextRenderer.DrawText(graphics, Module1.gl<string>(1906621438u), PlaybackState2.DetailsFont, new Rectangle((int)layoutRectangle.X, (int)layoutRectangle.Y, (int)layoutRectangle.Width, (int)layoutRectangle.Height), brush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
			graphics.Dispose();
			return bitmap;
		}
		catch
		{
			// Any drawing failure is logged and the method returns null.
			Logger.Log(Module1.gm<string>(1018083722u), Logger.Error);
			Console.WriteLine(Module1.gn<string>(1781321944u));
		}
		return null;
	}

	/// <summary>
	/// Does nothing unless CombineInOne is set and either ClassicOutput or VtxExt is set, or when
	/// no output path resolves.
	/// </summary>
	public static void CachePageBitmap(string videoFilePath, int positionIndex, bool cancel = false)
	{
		string text;
		if (!FeatureFlags.CombineInOne)
		{
			return;
		}
		if (!FeatureFlags.ClassicOutput && !FeatureFlags.VtxExt)
		{
			return;
		}
		text = ResolveOutputPath(videoFilePath, positionIndex, true, -1, -1.0, false, false);
		if (text == null)
		{
			return;
		}
		try
		{
			// Both caches are keyed by the clip's Ordinal, not by positionIndex.
			PlaybackState2.ThumbnailSizes[AppState.Clips[positionIndex].Ordinal] = ImageSizer.GetImageSize(text);
			PlaybackState2.ThumbnailRecords[AppState.Clips[positionIndex].Ordinal] = LoadBean(text);
		}
		catch
		{
			// cancel only selects which message is logged; both branches leave the caches
			// unchanged.
			if (!cancel)
			{
				Logger.Log(Module1.gm<string>(419464426u), 2);
				return;
			}
			Logger.Log(Module1.gm<string>(3826846739u), 2);
		}
	}

	public static void ReloadPageStream(string videoFilePath, int positionIndex, bool cancel = false)
	{
		string text;
		// The old preview is disposed before being replaced, so if the reload fails the slot ends
		// up null rather than stale.
		if (AppState.Clips[positionIndex].Preview != null)
		{
			DisposeImage(AppState.Clips[positionIndex].Preview);
			AppState.Clips[positionIndex].Preview = null;
		}
		if (!FeatureFlags.EconomyMode)
		{
			text = ResolveOutputPath(videoFilePath, positionIndex, true, -1, -1.0, false, false);
			if (text != null)
			{
				try
				{
					FileStream stream = CreateFileStream(text, FileMode.Open);
					try
					{
						// A 32-bit copy: libgdiplus draws a 24-bit picture at its own size blank.
						using (Bitmap decoded = ReadBitmap(stream))
						{
							AppState.Clips[positionIndex].Preview = new Bitmap(decoded);
						}
					}
					finally
					{
						if (stream != null)
						{
							DisposeStream(stream);
						}
					}
				}
				catch
				{
					if (cancel)
					{
						Logger.Log(Module1.gj<string>(2890526014u), 2);
					}
					else
					{
						Logger.Log(Module1.gn<string>(1707519825u), 2);
					}
				}
			}
			return;
		}
		// When EconomyMode is set, no image is loaded and the slot is left null.
		AppState.Clips[positionIndex].Preview = null;
	}

	/// <summary>
	/// Matches a pattern against entry.Tag, takes the whole match and splits it on spaces and
	/// colons. It accepts only exactly three pieces. For example, pieces whose last two are "4" and
	/// "3" give 4/3 ≈ 1.333.
	/// </summary>
	public static double ComputeScaleRatio(FileEntry2 entry)
	{
		string input = null;
		char[] array = null;
		string[] array2 = null;
		int num = 0;
		int num2 = 0;
		double result = 0.0;
		try
		{
			Regex regex = CreateRegex(Module1.gn<string>(329022654u));
			Match match = MatchRegex(regex, entry.Tag);
			if (IsSuccess(match))
			{
				input = GetGroupValue(GetGroup(GetGroups(match), 0));
				array = new char[2];
				array[0] = ' ';
				array[1] = ':';
				array2 = SplitText(input, array, StringSplitOptions.RemoveEmptyEntries);
				if (array2.Length == 3)
				{
					int.TryParse(array2[1], out num);
					int.TryParse(array2[2], out num2);
					// A zero or unparsable denominator leaves result at 0, and so does a zero
					// numerator.
					if (num2 != 0)
					{
						result = (double)num / (double)num2;
					}
				}
			}
		}
		catch
		{
		}
		if (result == 0.0)
		{
			// Fallback ratio is Index/Count. With Count 0 the double division gives infinity, or
			// NaN when Index is also 0.
			return (double)entry.Index / (double)entry.Count;
		}
		return result;
	}

	/// <summary>
	/// The returned value is the number of numbered temp frames that ExportPageImages reads and
	/// ClearTempFiles deletes.
	/// </summary>
	public static int GetRowHeight()
	{
		// Defaults to 40 frames. Modes 2 and 3 use AnimatedDuration × 20 instead, so AnimatedDuration = 3 gives
		// 60.
		int result = 40;
		if (FeatureFlags.AnimationFormatID == 2 || FeatureFlags.AnimationFormatID == 3)
		{
			result = PlaybackState2.AnimatedDuration * 20;
		}
		return result;
	}

	public static void ExportPageImages(FileEntry2 entry, ThumbnailWriter writer, float resizeWidth, int positionIndex, int lastBitmapIndex, int width, int height, double pathPrefixTimeLineLength, int rows, int cols)
	{
		bool flag = false;
		// In modes 2 and 3 each processed frame is saved back as a PNG. In other modes every frame
		// is cloned into LayoutManager.fle.
		if (FeatureFlags.AnimationFormatID == 2 || FeatureFlags.AnimationFormatID == 3)
		{
			flag = true;
		}
		// In mode 1, a grid of more than 5,000,000 cells is refused: the method logs, shows a
		// message and returns without producing anything.
		if (FeatureFlags.AnimationFormatID == 1 && rows * cols > 5000000)
		{
			string[] array = new string[5];
			array[0] = Module1.gk<string>(3515120431u);
			array[1] = ConfigInitializer.hxi;
			array[2] = Module1.gj<string>(3053634439u);
			array[3] = entry.FilePath == null ? "" : entry.FilePath;
			array[4] = Module1.gn<string>(129007138u);
			Logger.Log(JoinStrings(array), 1);
			string[] array2 = new string[5];
			array2[0] = Module1.gn<string>(1671794890u);
			array2[1] = ConfigInitializer.hxi;
			array2[2] = Module1.gk<string>(1006192353u);
			array2[3] = entry.FilePath == null ? "" : entry.FilePath;
			array2[4] = Module1.gn<string>(129007138u);
			ShowMessage(JoinStrings(array2));
			return;
		}
		float num = resizeWidth;
		string path = CombineText(GetFolderPath(Environment.SpecialFolder.InternetCache), Module1.gn<string>(1202776537u));
		int num2 = GetRowHeight();
		// The writer's command text is formatted from the entry's file path, the resize width and
		// the temp path pattern, with the frame count placed between two fixed pieces.
		string text = string.Format(Module1.gm<string>(3924185451u) + num2.ToString() + Module1.gl<string>(905694585u), entry.FilePath, num, path);
		// Clears matching leftovers from the cache folder before the writer runs. Only paths
		// longer than 10 characters are deleted, and delete errors are ignored.
		foreach (string file in Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), Module1.gk<string>(1066905671u)))
		{
			try
			{
				if (file.Length > 10)
				{
					File.Delete(file);
				}
			}
			catch
			{
			}
		}
		writer.Run(text, true);
		for (int num3 = 1; num3 <= num2; num3++)
		{
			Bitmap bitmap = null;
			// Frame numbers run from 1 to GetRowHeight(). Each number is formatted and put into
			// the path pattern's placeholder. Opening a frame file that the writer did not produce
			// throws out of the method.
			string text2 = num3.ToString(Module1.gm<string>(3074925863u));
			using (FileStream fileStream = new FileStream(path.Replace(Module1.gk<string>(3706434112u), text2), FileMode.Open))
			{
				bitmap = new Bitmap(fileStream);
			}
			Bitmap bitmap2 = new Bitmap(width, height);
			Graphics graphics = Graphics.FromImage(bitmap2);
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			Rectangle rectangle = new Rectangle(0, 0, bitmap2.Width, bitmap2.Height);
			if (PlaybackState2.GrayScale)
			{
				// In grayscale mode a converted clone is drawn and then disposed, leaving the
				// decoded frame to be disposed later.
				Bitmap bitmap3 = CloneBitmap(bitmap, 0f, 1f);
				DrawClippedFrame(ref graphics, ref bitmap3, rectangle, true);
				bitmap3.Dispose();
			}
			else
			{
				DrawClippedFrame(ref graphics, ref bitmap, rectangle, true);
			}
			try
			{
				// The source frame is deleted once drawn; a failed delete is ignored.
				File.Delete(path.Replace(Module1.gk<string>(3706434112u), text2));
			}
			catch
			{
			}
			if (PlaybackState2.StrokeInside)
			{
				DrawBorder(ref graphics, rectangle);
			}
			if (PlaybackState2.TimeStamp)
			{
				// The timestamp is skipped only when lastBitmapIndex points at an existing frame
				// that is not IsActive. An index of -1, an index out of range or a clip with no
				// frames still gets the overlay.
				if (AppState.Clips[positionIndex].Frames.Count > 0 && lastBitmapIndex != -1 && lastBitmapIndex < AppState.Clips[positionIndex].Frames.Count)
				{
					if (AppState.Clips[positionIndex].Frames[lastBitmapIndex].IsActive)
					{
						DrawTextOverlay(ref graphics, rectangle, pathPrefixTimeLineLength);
					}
				}
				else
				{
					DrawTextOverlay(ref graphics, rectangle, pathPrefixTimeLineLength);
				}
			}
			bitmap.Dispose();
			if (flag)
			{
				// In save-back modes only the first frame is kept in fle, and only while fle is
				// empty.
				if (PlaybackState2.LayoutManager.fle.Count == 0)
				{
					PlaybackState2.LayoutManager.fle.Add((Bitmap)bitmap2.Clone());
				}
				// Progress covers the 50–100 range: frame 15 of 60 reports 62.5.
				WriteProgressBar(50.0 + 50.0 * num3 / num2);
				if (MainForm.BatchJob != null)
				{
					// While a stop is requested the loop waits in 100 ms steps and leaves the wait
					// once cancellation is seen.
					while (MainForm.BatchJob.StopRequested)
					{
						Thread.Sleep(100);
						if (MainForm.BatchJob.PollCancellation())
						{
							break;
						}
					}
					// On cancellation the current frame and its graphics are disposed,
					// OutputDirectory is cleared and every numbered frame file is deleted before
					// returning.
					if (MainForm.BatchJob.PollCancellation())
					{
						try
						{
							bitmap2.Dispose();
						}
						catch
						{
						}
						try
						{
							graphics.Dispose();
						}
						catch
						{
						}
						PlaybackState2.OutputDirectory = "";
						for (int num4 = 1; num4 <= num2; num4++)
						{
							try
							{
								string text3 = num4.ToString(Module1.gj<string>(10411206u));
								File.Delete(path.Replace(Module1.gk<string>(3706434112u), text3));
							}
							catch
							{
							}
						}
						return;
					}
				}
				bitmap2.Save(path.Replace(Module1.gl<string>(2912461277u), text2), ImageFormat.Png);
			}
			else
			{
				PlaybackState2.LayoutManager.fle.Add((Bitmap)bitmap2.Clone());
			}
			try
			{
				bitmap2.Dispose();
			}
			catch
			{
			}
			try
			{
				graphics.Dispose();
			}
			catch
			{
			}
		}
		// OutputDirectory is cleared on normal completion, as it is on cancellation.
		PlaybackState2.OutputDirectory = "";
	}

	public static void ClearTempFiles()
	{
		// Deletes two possible files for each frame number from 1 to GetRowHeight(), so changing
		// AnimationFormatID or AnimatedDuration after an export changes how many are covered.
		// Missing files are skipped silently.
		string str = CombineText(GetFolderPath(Environment.SpecialFolder.InternetCache), Module1.gl<string>(1218944819u));
		int num = GetRowHeight();
		for (int num2 = 1; num2 <= num; num2++)
		{
			string text = num2.ToString(Module1.gk<string>(2120882302u));
			string text2 = str.Replace(Module1.gk<string>(3706434112u), text);
			try
			{
				File.Delete(text2);
			}
			catch
			{
			}
			string path = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + Module1.gn<string>(3345500537u);
			string path2 = path.Replace(Module1.gk<string>(3706434112u), text);
			try
			{
				File.Delete(path2);
			}
			catch
			{
			}
		}
	}
}
