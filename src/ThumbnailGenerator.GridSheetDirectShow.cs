/*
 * Builds a contact-sheet image for one video clip and saves it through SaveThumbnail. A clip with
 * stored timestamps takes a fixed collage path: one large and four small pictures drawn from its
 * saved snapshots. Any other clip takes a grid path: the shared DirectShow interfaces (VMR7 or
 * VMR9) or the renderer's own graph are sought to evenly spaced or fixed-step positions, paused,
 * and each frame is grabbed into a tile. The sheet then gets its header text and is saved either
 * whole or cut into pages of YTiles rows. All drawing state lives in PlaybackState2 fields:
 * ThumbnailBitmap, ThumbnailGraphics and the graph interfaces, which must be set up before the
 * call. Progress goes to MainForm.ReportCallback or WriteProgressBar, and e.Cancel is checked
 * after each tile so a run can stop early.
 */
using DirectShowLib;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// Returns Skipped, ReadOnly, Aborted or False from early exits. On the other paths it returns
	/// whatever FinishGeneration makes of the save result.
	/// </summary>
	public static ThumbnailResult GenerateThumbnails(ref DoWorkEventArgs e, string videoFileName, int x, bool isLastOfMany)
	{
		// Starts at 1 so the bar moves before any layout or seeking work is done.
		int progress = 1;
		int hr = 0;
		// Both extra outputs of the size queries go into `unused` and are never read.
		int width = 0, height = 0, unused = 0;
		double duration = 0d;
		// The clip is read for layout input and written back with OutputPath, ExtraInfo and
		// Preview.
		var clip = AppState.Clips[x];

		// A run under the window's job reports through its callback (progress, pause, cancel);
		// otherwise the progress bar is written directly.
		if (isLastOfMany)
			MainForm.ReportCallback.Invoke(ref e, progress);
		else
			WriteProgressBar(progress);

		ReportEntry(videoFileName, x);
		CachePageBitmap(videoFileName, x, true);

		// With existing sheets kept (ConfigureEntry), a clip whose sheet exists is skipped and
		// that sheet is loaded as its preview.
		if (ConfigureEntry(videoFileName, x))
		{
			ReloadPageStream(videoFileName, x, true);
			return ThumbnailResult.Skipped;
		}

		bool readOnly = false;
		// ResolveWithFallback reports through readOnly by reference. LogFileName is a shared field
		// that ClosePendingSession also uses when a frame grab fails.
		LogFileName = ResolveWithFallback(videoFileName, x, ref readOnly);
		if (readOnly)
		{
			// In the read-only case the resolved name goes to ExtraInfo and the title instead of
			// OutputPath, and nothing is drawn or saved.
			clip.ExtraInfo = LogFileName;
			PlaybackState2.TitleText = LogFileName;
			return ThumbnailResult.ReadOnly;
		}
		clip.OutputPath = LogFileName;

		Logger.Log(Module1.gn<string>(83762907u) + (LogFileName == null ? "" : LogFileName) + Module1.gk<string>(2586073207u), 2);
		Console.WriteLine(Module1.gk<string>(2339717164u) + (LogFileName == null ? "" : LogFileName) + Module1.gm<string>(1379457136u));
		// WaitForPipeDrain blocks until the other end has read the name, so that end has it before
		// any tiles are produced.
		if (PlaybackState2.IsPipeConnected)
		{
			PlaybackState2.PipeWriter.WriteLine(Module1.gl<string>(2327603103u) + LogFileName);
			PlaybackState2.PipeWriter.Flush();
			PlaybackState2.Pipe.WaitForPipeDrain();
		}

		// The sink stored in Preferences is opened on the output name, and each separate tile file
		// is also added to it further down.
		if (FeatureFlags.VtxExt)
		{
			PlaybackState2.Preferences = new ThumbnailSink();
			PlaybackState2.Preferences.Open(LogFileName);
			PlaybackState2.Preferences.SetTitle(BuildTitle());
			PlaybackState2.Preferences.SetPage(0);
		}

		// ThumbnailHeight follows RenderMode: mode 0 gives 1, mode 1 gives 2, and any other mode
		// gives 3.
		if (PlaybackState2.RenderMode == 0)
			PlaybackState2.ThumbnailHeight = 1;
		else if (PlaybackState2.RenderMode == 1)
			PlaybackState2.ThumbnailHeight = 2;
		else
			PlaybackState2.ThumbnailHeight = 3;

		// Modes 0 and 1 read the graph TryExecute built (VMR7 or VMR9); the other modes the renderer.
		bool directShow = PlaybackState2.RenderMode == 0 || PlaybackState2.RenderMode == 1;
		// Native size of the video
		if (directShow)
		{
			if (PlaybackState2.RenderMode == 0)
				hr = GetVmr7VideoSize(PlaybackState2.WindowlessControl, ref width, ref height, ref unused, ref unused);
			else
				hr = GetVmr9VideoSize(PlaybackState2.WindowlessControl9, ref width, ref height, ref unused, ref unused);
			// A failing HRESULT raises an exception here, so a failed size query ends the run by
			// throwing rather than by a return value.
			DsError.ThrowExceptionForHR(hr);
		}
		else
		{
			// In renderer mode the width comes from ParseAmount on the file name and the height
			// from the renderer. hr stays 0 here.
			width = (int)ParseAmount(videoFileName);
			height = PlaybackState2.Renderer.VideoHeight;
		}
		CheckHResult(hr);
		// This is double division, so a height of 0 gives Infinity (NaN if width is also 0). An
		// automatic thumb height then truncates to 0.
		double aspect = (double)width / height;

		if (directShow)
		{
			// IMediaPosition reports the duration in seconds. In this branch the returned code is
			// not checked.
			GetDuration(PlaybackState2.MediaPositionControl, ref duration);
		}
		else
		{
			IMediaPosition mediaPos = PlaybackState2.Renderer.FilterGraph as IMediaPosition;
			hr = GetDuration(mediaPos, ref duration);
			DsError.ThrowExceptionForHR(hr);
		}

		ThumbnailResult result;

		// The collage path reads Timestamps and Snapshots at indices 0 to 4, so both need at least
		// five entries. It always returns from inside this block.
		if (clip.Timestamps.Count != 0)
		{
			// One large preview and four small ones
			progress = 1;
			MainForm.ReportCallback.Invoke(ref e, progress);

			double collageDuration = 0d;
			if (directShow)
			{
				// The full duration is read again because it is only needed for the collage's
				// header text.
				PlaybackState2.MediaPositionControl.get_Duration(out collageDuration);
			}
			else
			{
				IMediaPosition collagePos = PlaybackState2.Renderer.FilterGraph as IMediaPosition;
				int durationResult = collagePos.get_Duration(out collageDuration);
				DsError.ThrowExceptionForHR(durationResult);
			}
			int collageText = MeasureTextHeight();

			RefreshPreview();
			int cellWidth = clip.CellWidth;
			int cellHeight = clip.CellHeight;
			// Width is two small cells, four gaps, ThreadCount, and clip.Columns as the large
			// picture's width. For example, cell 160, gap 5, ThreadCount 2 and Columns 320 give
			// 320 + 20 + 2 + 320 = 662.
			int collageWidth = cellWidth * 2 + PlaybackState2.GapWidth * 4 + PlaybackState2.ThreadCount + clip.Columns;
			int collageHeight = cellHeight * 2 + PlaybackState2.GapHeight * 3 + PlaybackState2.ThreadCount;
			collageHeight += collageText;
			// Any earlier sheet is released before ThumbnailBitmap and ThumbnailGraphics are
			// replaced.
			ReleaseSheet();

			PlaybackState2.ThumbnailBitmap = new Bitmap(collageWidth, collageHeight);
			PlaybackState2.ThumbnailGraphics = Graphics.FromImage(PlaybackState2.ThumbnailBitmap);
			PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			// Five pictures at 20 percent each: the large one reports 20, and the four small ones
			// bring it to 40, 60, 80 and 100.
			float collageSteps = 5f;
			double collageStep = 100d / collageSteps;
			double collageProgress = 0d;
			progress = 5;
			MainForm.ReportCallback.Invoke(ref e, progress);

			DrawBackground(ref PlaybackState2.ThumbnailGraphics, collageWidth, collageHeight, true);
			DrawAdjustedImage(ref PlaybackState2.ThumbnailGraphics, collageWidth, collageHeight);
			// collageHeader pushes every picture down below the header band.
			int collageHeader = ResolveValue(collageText);
			if (PlaybackState2.StrokeOutside)
				DrawInsetRectangle(new Rectangle(0, 0, collageWidth - 1, collageHeight - 1), collageHeader);

			var collageBean = new VTXBean();
			collageBean.collection.Add(videoFileName);

			double previewTime = clip.Timestamps[0];
			// The large picture sits one gap plus half of ThreadCount in from the top-left corner,
			// sized Columns by Rows.
			Rectangle bigRect = new Rectangle(PlaybackState2.GapWidth + PlaybackState2.ThreadCount / 2, collageHeader + PlaybackState2.GapHeight + PlaybackState2.ThreadCount / 2, clip.Columns, clip.Rows);
			// A null snapshot leaves its slot as background, but progress still advances.
			if (clip.Snapshots[0] != null)
			{
				// Drawing works on a clone, which is disposed afterwards, so the stored snapshot
				// in clip.Snapshots is kept for later runs.
				Bitmap big = (Bitmap)clip.Snapshots[0].Clone();
				if (PlaybackState2.GrayScale)
				{
					Bitmap adjusted = CloneBitmap(big, 0f, 1f);
					DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref adjusted, bigRect, true);
					adjusted.Dispose();
				}
				else
				{
					DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref big, bigRect, true);
				}
				big.Dispose();
				if (PlaybackState2.StrokeInside)
					DrawBorder(ref PlaybackState2.ThumbnailGraphics, bigRect);
				if (PlaybackState2.TimeStamp)
					DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, bigRect, previewTime);
				if (PlaybackState2.DropShadow)
					DrawBevelBox(bigRect);
				InvalidateRegion(bigRect);
				// Each drawn picture is recorded with its rectangle, marker 0, path and time. The
				// bean is later stored in ThumbnailRecords.
				collageBean.picturesSizes.Add(new PictureSizeVTM(bigRect, 0, videoFileName, previewTime));
				if (PlaybackState2.DropShadow)
					PlaybackState2.PlaylistEntries.Add(new CaptureRegion(bigRect, previewTime));
			}
			collageProgress += collageStep;
			progress = (int)Math.Ceiling(collageProgress);
			MainForm.ReportCallback.Invoke(ref e, progress);

			for (int cellRow = 0; cellRow < 2; cellRow++)
			{
				for (int cellCol = 0; cellCol < 2; cellCol++)
				{
					// Maps the 2 by 2 grid to snapshots 1 to 4: (0,0) gives 1, (0,1) gives 2,
					// (1,0) gives 3 and (1,1) gives 4.
					int previewIndex = 2 * cellRow + cellCol + 1;
					previewTime = clip.Timestamps[previewIndex];
					if (clip.Snapshots[previewIndex] != null)
					{
						// Small cells start right of the large picture. For column 1 with Columns
						// 320, gap 5, cell 160 and ThreadCount 2, x = 320 + 5 + 160 + 10 + 1 =
						// 496.
						Rectangle cell = new Rectangle(clip.Columns + PlaybackState2.GapWidth + cellCol * cellWidth + PlaybackState2.GapWidth * (cellCol + 1) + PlaybackState2.ThreadCount / 2, collageHeader + cellRow * cellHeight + PlaybackState2.GapHeight * (cellRow + 1) + PlaybackState2.ThreadCount / 2, cellWidth, cellHeight);
						Bitmap small = (Bitmap)clip.Snapshots[previewIndex].Clone();
						if (PlaybackState2.GrayScale)
						{
							Bitmap adjusted = CloneBitmap(small, 0f, 1f);
							DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref adjusted, cell, true);
							adjusted.Dispose();
						}
						else
						{
							DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref small, cell, true);
						}
						small.Dispose();
						if (PlaybackState2.StrokeInside)
							DrawBorder(ref PlaybackState2.ThumbnailGraphics, cell);
						if (PlaybackState2.TimeStamp)
							DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, cell, previewTime);
						if (PlaybackState2.DropShadow)
							DrawBevelBox(cell);
						InvalidateRegion(cell);
						collageBean.picturesSizes.Add(new PictureSizeVTM(cell, 0, videoFileName, previewTime));
						if (PlaybackState2.DropShadow)
							PlaybackState2.PlaylistEntries.Add(new CaptureRegion(cell, previewTime));
					}
					collageProgress += collageStep;
					progress = (int)Math.Ceiling(collageProgress);
					MainForm.ReportCallback.Invoke(ref e, progress);
					// Cancellation is checked only after each small cell. When cancelled, the
					// renderers are released and no sheet is saved.
					if (e.Cancel)
					{
						ReleaseRenderers();
						return ThumbnailResult.Aborted;
					}
				}
			}

			// When ComputeScaledValue equals the width, the header shows width and height only.
			// Otherwise the scaled value is shown as well.
			double collageRate = ComputeScaledValue(videoFileName);
			if (collageRate == width)
				DrawTextLine(videoFileName, collageText, collageWidth, collageHeight, width + Module1.gj<string>(3816897525u) + height, collageDuration);
			else
				DrawTextLine(videoFileName, collageText, collageWidth, collageHeight, collageRate.ToString() + Module1.gk<string>(939475467u) + height + Module1.gn<string>(571819852u) + width + Module1.gl<string>(3532064614u) + height, collageDuration);

			// An index of -1 and a time of -1 mark this as the whole sheet rather than a single
			// tile.
			result = SaveThumbnail(ref PlaybackState2.ThumbnailBitmap, videoFileName, x, true, -1, -1d, false, false, collageBean);
			PlaybackState2.ThumbnailRecords[clip.Ordinal] = collageBean;
			ReleaseRenderers();
			collageBean = null;
			return FinishGeneration(result, clip, videoFileName, x);
		}

		// Time range and number of rows
		if (PlaybackState2.SpecificEndIsSet && PlaybackState2.SpecificEnd != -1 && PlaybackState2.SpecificEnd < duration)
			duration = PlaybackState2.SpecificEnd;
		else
			duration -= 1d;

		// By now duration is the set end point when one is given and lies before the true end, and
		// otherwise the full length minus one second.
		double startOffset = PlaybackState2.SpecificBeg;
		int rowCount;
		double step;
		double position;
		// Evenly spaced mode divides by tiles + 1, so no frame falls at 0 or at the end. For 600 s
		// in a 4 by 5 grid, step = 600 / 21 ≈ 28.57, giving frames from 28.57 to 571.4.
		if (!PlaybackState2.SpecificTime || PlaybackState2.SpecificStep == 0)
		{
			rowCount = PlaybackState2.YTiles;
			step = duration / (PlaybackState2.XTiles * PlaybackState2.YTiles + 1);
			position = step;
		}
		else
		{
			// Fixed-step mode derives rows from the time span. With duration 599, start 0, step 10
			// and 4 columns: 599 / 40 = 14.975, which rounds up to 15 rows.
			rowCount = (int)RoundUp((duration - startOffset) / (PlaybackState2.SpecificStep * PlaybackState2.XTiles));
			step = PlaybackState2.SpecificStep;
			position = startOffset;
			// Drops the last row when its first frame would land more than one step past the
			// duration. In the example above, 4·14·10 + 10 = 570 is not above 609, so 15 rows
			// stay.
			if (PlaybackState2.XTiles * (rowCount - 1) * PlaybackState2.SpecificStep + step - startOffset > duration + PlaybackState2.SpecificStep)
				rowCount--;
		}

		// Cells picked at random for the marker
		var markedCells = new ArrayList();
		if (PlaybackState2.SpecificTime)
		{
			Random random = new Random();
			// One random cell is marked per group of YTiles rows. The last group is bounded
			// by rowCount because it may be short, and Random.Next excludes its upper bound. The
			// Point stores the row in X and the column in Y, and the lookup uses the same order.
			int groups = (int)Math.Ceiling((double)rowCount / PlaybackState2.YTiles);
			for (int group = 0; group < groups; group++)
			{
				int pickRow;
				if (group == groups - 1)
					pickRow = random.Next(group * PlaybackState2.YTiles, rowCount);
				else
					pickRow = random.Next(group * PlaybackState2.YTiles, (group + 1) * PlaybackState2.YTiles);
				int pickCol = random.Next(PlaybackState2.XTiles);
				markedCells.Add(new Point(pickRow, pickCol));
			}
		}

		// Sheet layout
		int textHeight = MeasureTextHeight();
		// headerHeight is where the tiles start, while textHeight is what the sheet height
		// reserves for the text band.
		int headerHeight = ResolveValue(textHeight);
		int thumbWidth;
		int thumbHeight;
		// AsOriginal uses the video's native size for every tile.
		if (PlaybackState2.AsOriginal)
		{
			thumbWidth = width;
			thumbHeight = height;
		}
		else
		{
			thumbWidth = PlaybackState2.TileWidth;
			// With automatic height (AutoHeight) the height follows the width through the aspect
			// ratio and is truncated: 200 / 1.777 gives 112. Otherwise it is the set height.
			thumbHeight = PlaybackState2.AutoHeight ? (int)(thumbWidth / aspect) : PlaybackState2.TileHeight;
		}
		// For example, 200 px thumbs in 4 columns with GapWidth 5 and ThreadCount 2 give 800 +
		// 5*5 + 2 = 827 px. GapWidth acts as the horizontal gap and GapHeight as the vertical
		// gap.
		int sheetWidth = thumbWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
		// The height adds the text band to the rows, gaps and ThreadCount.
		int sheetHeight = thumbHeight * rowCount + PlaybackState2.GapHeight * (rowCount + 1) + PlaybackState2.ThreadCount + textHeight;

		if (PlaybackState2.FitScreen)
		{
			Rectangle screen = PlaybackState2.FitScreen ? GetScreenBounds(GetCurrentScreen()) : Screen.PrimaryScreen.Bounds;
			sheetWidth = screen.Width;
			sheetHeight = screen.Height;
			// Fitted to the screen, the thumb size is derived from the screen width. If the rows then
			// overflow the height, both sides are scaled by the same factor so the aspect ratio is
			// kept.
			thumbWidth = (sheetWidth - PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) - PlaybackState2.ThreadCount) / PlaybackState2.XTiles;
			thumbHeight = (int)(thumbWidth / aspect);
			double total = thumbHeight * rowCount + PlaybackState2.GapHeight * (rowCount + 1) + PlaybackState2.ThreadCount;
			if (total > sheetHeight - textHeight)
			{
				// Continuing the example with 5 rows and a 40 px text band: total is 1362, which
				// exceeds 1040. scale = (1080 − 40 − 30 − 2) / 5 / 266 ≈ 0.758, giving 358 by 201
				// tiles and a 1459 px wide sheet at the full screen height.
				double scale = (double)(sheetHeight - textHeight - PlaybackState2.GapHeight * (rowCount + 1) - PlaybackState2.ThreadCount) / rowCount / thumbHeight;
				thumbWidth = (int)Math.Floor(thumbWidth * scale);
				thumbHeight = (int)Math.Floor(thumbHeight * scale);
				sheetWidth = thumbWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
			}
			else
			{
				// When the rows fit, the sheet shrinks to its content height instead of keeping
				// the screen height.
				sheetHeight = (int)total + textHeight;
				sheetWidth = thumbWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
			}
		}

		ReleaseSheet();
		PlaybackState2.ThumbnailBitmap = new Bitmap(sheetWidth, sheetHeight);
		PlaybackState2.ThumbnailGraphics = Graphics.FromImage(PlaybackState2.ThumbnailBitmap);
		PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
		DrawBackground(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight, true);
		// Gives the larger of GapWidth + 1 and 8: GapWidth 10 gives 11, and GapWidth 8 gives 8.
		// The page labels further down use this value as their side margin.
		PlaybackState2.PendingCount = PlaybackState2.GapWidth > 8 ? PlaybackState2.GapWidth + 1 : 8;
		DrawAdjustedImage(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight);

		var vtx = new VTXBean();
		vtx.collection.Add(videoFileName);

		// For example, 4 columns by 15 rows gives 60 tiles, so each tile adds about 1.67, and the
		// ceiling is reported.
		double progressStep = 100d / (PlaybackState2.XTiles * rowCount);
		double progressValue = 0d;
		progress = 5;
		if (isLastOfMany)
			MainForm.ReportCallback.Invoke(ref e, progress);
		else
			WriteProgressBar(progress);

		// Either dimension alone raises the limit. A 1920 by 800 video gets 14 tries because its
		// width reaches 1920.
		int maxTries;
		if (width >= 1920 || height >= 1080)
			maxTries = 14;
		else if (width >= 1280 || height >= 720)
			maxTries = 12;
		else if (width >= 640 || height >= 480)
			maxTries = 10;
		else
			maxTries = 8;

		// Only the first seek waits up to 1000 ms per event poll, and later seeks poll with 1 ms.
		bool firstFrame = true;
		// Allows one retry per tile when a frame is mostly blank. The second grab is kept whatever
		// it shows.
		bool retried = false;
		// placeRow and placeCol count cells actually placed, and the tile rectangles are built
		// from them rather than from row and col.
		int placeRow = -1;
		Rectangle tile = Rectangle.Empty;

		for (int row = 0; row < rowCount; row++)
		{
			placeRow++;
			int placeCol = -1;
			for (int col = 0; col < PlaybackState2.XTiles; col++)
			{
				// The skip also bypasses the position step and the progress update, so once the
				// position passes the duration every remaining cell of the grid is skipped as
				// well.
				if (position > duration)
					continue;
				placeCol++;
				int index = PlaybackState2.XTiles * row + col;
				// Restored after the grab, so a stored frame position changes only this cell and
				// the regular spacing carries on.
				double savedPosition = position;
				// A stored position of -1 means no override for that frame.
				if (clip.Frames != null && index < clip.Frames.Count && clip.Frames[index].Position != -1d)
					position = clip.Frames[index].Position;
				double frameTime = position;
				bool isMarked = markedCells.Contains(new Point(row, col));

				Bitmap frame = null;
				// A cached thumbnail is cloned and used without any seek or pause.
				if (clip.Thumbnails != null && index < clip.Thumbnails.Count && clip.Thumbnails[index] != null)
				{
					frame = (Bitmap)clip.Thumbnails[index].Clone();
				}
				else
				{
					try
					{
						if (directShow)
						{
							// Seeking and then pausing makes the graph present the frame at that
							// position so it can be grabbed.
							hr = PlaybackState2.MediaPositionControl.put_CurrentPosition(position);
						}
						else
						{
							IMediaPosition seeker = PlaybackState2.Renderer.FilterGraph as IMediaPosition;
							hr = seeker.put_CurrentPosition(position);
						}
						DsError.ThrowExceptionForHR(hr);

						if (directShow)
							PlaybackState2.MediaControl.Pause();
						else
							PlaybackState2.Renderer.MediaControl.Pause();
					}
					catch (AccessViolationException)
					{
						Logger.Log(Module1.gm<string>(962120854u) + videoFileName + Module1.gl<string>(3206177654u), 2);
						Console.WriteLine(Module1.gm<string>(1811380442u) + videoFileName + Module1.gn<string>(129007138u));
						if (videoFileName == null)
						{
							Logger.Log(Module1.gj<string>(4011240636u), 2);
							Console.WriteLine(Module1.gm<string>(3297584721u));
						}
						ReleaseRenderers();
						ClosePendingSession(LogFileName);
						return ThumbnailResult.False;
					}
					catch (Exception ex)
					{
						Logger.Log(Module1.gn<string>(1959836319u) + ex.StackTrace, 2);
						Console.WriteLine(Module1.gn<string>(1959836319u) + ex.StackTrace);
					}

					// Wait until the graph reports the pause
					EventCode code = default(EventCode);
					IntPtr param1 = IntPtr.Zero;
					IntPtr param2 = IntPtr.Zero;
					int timeout = firstFrame ? 1000 : 1;
					int tries = 0;
					while (true)
					{
						if (directShow)
						{
							// Events are freed on every poll. The loop stops on Paused, or after
							// maxTries + 1 missed polls: 15 when maxTries is 14.
							PlaybackState2.MediaEventSource.GetEvent(out code, out param1, out param2, timeout);
							PlaybackState2.MediaEventSource.FreeEventParams(code, param1, param2);
						}
						else
						{
							PlaybackState2.Renderer.MediaEvent.GetEvent(out code, out param1, out param2, timeout);
							PlaybackState2.Renderer.MediaEvent.FreeEventParams(code, param1, param2);
						}
						if (code == EventCode.Paused)
							break;
						tries++;
						if (tries > maxTries)
						{
							Logger.Log(Module1.gk<string>(744991627u), 2);
							Console.WriteLine(Module1.gj<string>(4183514485u));
							break;
						}
					}
					firstFrame = false;

					IntPtr imagePtr = IntPtr.Zero;
					if (!directShow)
					{
						try
						{
							// A failing renderer grab ends the run with False after closing the
							// pending session.
							imagePtr = PlaybackState2.Renderer.GrabFrame();
						}
						catch (Exception)
						{
							ClosePendingSession(LogFileName);
							return ThumbnailResult.False;
						}
					}
					else if (PlaybackState2.RenderMode == 0)
					{
						hr = PlaybackState2.WindowlessControl.GetCurrentImage(out imagePtr);
					}
					else
					{
						hr = PlaybackState2.WindowlessControl9.GetCurrentImage(out imagePtr);
					}
					// In renderer mode hr still holds the seek result, so this re-checks that
					// value.
					DsError.ThrowExceptionForHR(hr);

					// With no image, the frame is exported through FileEntry2 and ThumbnailWriter
					// instead. frame stays null, so nothing is drawn into the sheet for this cell,
					// and errors only reach the console.
					if (imagePtr == IntPtr.Zero)
					{
						try
						{
							var entry = new FileEntry2(videoFileName);
							var writer = new ThumbnailWriter();
							writer.Load(entry);
							ExportPageImages(entry, writer, (int)Math.Round(position), x, index, thumbWidth, thumbHeight, frameTime, sheetWidth, sheetHeight);
						}
						catch
						{
							Console.WriteLine(Module1.gm<string>(934139420u));
						}
					}
					else if (!directShow)
					{
						frame = PlaybackState2.Renderer.ToBitmap(imagePtr);
						// ToBitmap reads the COM-allocated buffer, which is freed right after.
						Marshal.FreeCoTaskMem(imagePtr);
						// The renderer's rows run bottom-up: the flip makes the picture upright.
						frame.RotateFlip(RotateFlipType.Rotate180FlipX);
					}
					else
					{
						// Prepend a file header so the DIB can be read as a bitmap
						var infoHeader = new BitmapInfoHeader();
						Marshal.PtrToStructure(imagePtr, infoHeader);
						// The copied length is the info header size plus ImageSize, so the pixel
						// data follows the header as one block.
						int imageSize = infoHeader.ImageSize + infoHeader.Size;
						int fileHeaderSize = Marshal.SizeOf(typeof(BitmapFileHeader));
						byte[] buffer = new byte[imageSize + fileHeaderSize];
						// This temporary buffer exists only to turn the file header structure into
						// bytes. Only its first fileHeaderSize bytes are copied out.
						IntPtr headerPtr = Marshal.AllocCoTaskMem(imageSize + fileHeaderSize);
						var header = (BitmapInfoHeader)Marshal.PtrToStructure(imagePtr, typeof(BitmapInfoHeader));
						var fileHeader = default(BitmapFileHeader);
						fileHeader.Type = 19778;
						fileHeader.Size = (uint)(imageSize + fileHeaderSize);
						fileHeader.Reserved1 = 0;
						fileHeader.Reserved2 = 0;
						// Pixel data starts after both the file header and the info header.
						fileHeader.OffBits = (uint)(fileHeaderSize + header.Size);
						Marshal.StructureToPtr(fileHeader, headerPtr, false);
						Marshal.Copy(headerPtr, buffer, 0, fileHeaderSize);
						Marshal.Copy(imagePtr, buffer, fileHeaderSize, imageSize);
						var converter = new ImageConverter();
						// ImageConverter reads the assembled bytes as a bitmap file. new Bitmap
						// copies it, so the converted image can be disposed.
						Image image = (Image)converter.ConvertFrom(buffer);
						frame = new Bitmap(image);
						image.Dispose();
						// Only the VMR9 image is flipped upright. VMR7 images are used as read.
						if (PlaybackState2.RenderMode == 1)
							frame.RotateFlip(RotateFlipType.Rotate180FlipX);
						Marshal.FreeCoTaskMem(headerPtr);
						Marshal.FreeCoTaskMem(imagePtr);
					}
				}
				position = savedPosition;

				if (frame != null)
				{
					// Blank frames are only checked when StrokeInside is on. The retry moves half
					// a step later and decrements col and placeCol, so the loop redoes the same
					// cell without advancing progress. With step 28.57, a blank frame at 28.57 is
					// retried at 42.86, and every later cell then stays shifted by half a step.
					if (PlaybackState2.StrokeInside && !retried && IsMostlyBlank(ref frame))
					{
						retried = true;
						frame.Dispose();
						GC.Collect();
						position += step / 2d;
						col--;
						placeCol--;
						continue;
					}
					retried = false;

					// Marker 1 is stored in the picture record so marked tiles can be told apart
					// later.
					int marker = 0;
					if (isMarked)
					{
						marker = 1;
						Bitmap source = new Bitmap(frame);
						frame.Dispose();
						// The frame is scaled to tile size, then SplashForm.Thumbnail is centred
						// on it and cropped centrally if larger. A 100 by 100 overlay on a 200 by
						// 112 tile lands at (50, 6).
						frame = new Bitmap(thumbWidth, thumbHeight);
						Graphics markGraphics = Graphics.FromImage(frame);
						markGraphics.DrawImage(source, new Rectangle(0, 0, thumbWidth, thumbHeight));
						Rectangle bounds = new Rectangle(0, 0, frame.Width, frame.Height);
						int overlayWidth = SplashForm.Thumbnail.Width;
						int overlayHeight = SplashForm.Thumbnail.Height;
						int offsetX = Math.Abs(overlayWidth - bounds.Width) / 2;
						int offsetY = Math.Abs(overlayHeight - bounds.Height) / 2;
						Rectangle target = new Rectangle(bounds.X + (overlayWidth < bounds.Width ? offsetX : 0), bounds.Y + (overlayHeight < bounds.Height ? offsetY : 0), Math.Min(overlayWidth, bounds.Width), Math.Min(overlayHeight, bounds.Height));
						Rectangle part = new Rectangle(overlayWidth > bounds.Width ? offsetX : 0, overlayHeight > bounds.Height ? offsetY : 0, Math.Min(overlayWidth, bounds.Width), Math.Min(overlayHeight, bounds.Height));
						markGraphics.DrawImage(SplashForm.Thumbnail, target, part, GraphicsUnit.Pixel);
						markGraphics.Dispose();
						source.Dispose();
					}

					// Tiles sit below headerHeight, one gap apart, offset by half of ThreadCount.
					tile = new Rectangle(placeCol * thumbWidth + PlaybackState2.GapWidth * (placeCol + 1) + PlaybackState2.ThreadCount / 2, headerHeight + placeRow * thumbHeight + PlaybackState2.GapHeight * (placeRow + 1) + PlaybackState2.ThreadCount / 2, thumbWidth, thumbHeight);
					if (PlaybackState2.GrayScale)
					{
						Bitmap adjusted = CloneBitmap(frame, 0f, 1f);
						DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref adjusted, tile, true);
						adjusted.Dispose();
					}
					else
					{
						DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref frame, tile, true);
					}
					if (PlaybackState2.StrokeInside)
						DrawBorder(ref PlaybackState2.ThumbnailGraphics, tile);
					if (PlaybackState2.TimeStamp)
						DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, tile, frameTime);
					if (PlaybackState2.DropShadow)
						DrawBevelBox(tile);
					InvalidateRegion(tile);
					vtx.picturesSizes.Add(new PictureSizeVTM(tile, marker, videoFileName, frameTime));
					if (PlaybackState2.DropShadow)
						PlaybackState2.PlaylistEntries.Add(new CaptureRegion(tile, frameTime));

					// With AnimatedPNG and a layout manager, the preview is refreshed after each
					// tile with the current bean and tile bounds.
					if (PlaybackState2.AnimatedPNG && PlaybackState2.LayoutManager != null)
					{
						PlaybackState2.LayoutManager.Current = vtx;
						PlaybackState2.LayoutManager.Bounds = tile;
						RefreshPreview();
					}

					// Single frame file
					if (FeatureFlags.SeparateTiles)
					{
						// The buffer bitmap is replaced for every tile, with the previous one
						// disposed first.
						if (PlaybackState2.BufferBitmap != null)
							PlaybackState2.BufferBitmap.Dispose();
						PlaybackState2.BufferBitmap = new Bitmap(thumbWidth, thumbHeight);
						PlaybackState2.BufferGraphics = Graphics.FromImage(PlaybackState2.BufferBitmap);
						PlaybackState2.BufferGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						Rectangle single = new Rectangle(0, 0, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height);
						DrawBackground(ref PlaybackState2.BufferGraphics, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height, false);
						DrawAdjustedImage(ref PlaybackState2.BufferGraphics, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height);
						if (PlaybackState2.GrayScale)
						{
							Bitmap adjusted = CloneBitmap(frame, 0f, 1f);
							DrawClippedFrame(ref PlaybackState2.BufferGraphics, ref adjusted, single, false);
							adjusted.Dispose();
						}
						else
						{
							DrawClippedFrame(ref PlaybackState2.BufferGraphics, ref frame, single, false);
						}
						if (PlaybackState2.StrokeInside)
							DrawBorder(ref PlaybackState2.BufferGraphics, single);
						if (PlaybackState2.TimeStamp)
							DrawTextOverlay(ref PlaybackState2.BufferGraphics, single, frameTime);

						// picturesSizes is swapped out so the single-tile save sees only this tile
						// at (0,0). It is restored afterwards so the sheet's list stays complete.
						ArrayList savedPictures = vtx.picturesSizes;
						vtx.picturesSizes = new ArrayList();
						vtx.picturesSizes.Add(new PictureSizeVTM(single, marker, videoFileName, frameTime));
						// The tile number passed is placeCol + placeRow·XTiles, counted over
						// placed cells.
						SaveThumbnail(ref PlaybackState2.BufferBitmap, videoFileName, x, false, placeCol + placeRow * PlaybackState2.XTiles, frameTime, false, false, vtx);
						vtx.picturesSizes = savedPictures;
						if (FeatureFlags.VtxExt && PlaybackState2.Preferences != null)
							PlaybackState2.Preferences.Add(PlaybackState2.BufferBitmap);
					}
					// The frame is disposed only after both the sheet and the single-tile file
					// have been drawn from it.
					frame.Dispose();
				}

				progressValue += progressStep;
				progress = (int)Math.Ceiling(progressValue);
				if (isLastOfMany)
					MainForm.ReportCallback.Invoke(ref e, progress);
				else
					WriteProgressBar(progress);
				if (e.Cancel)
				{
					ReleaseRenderers();
					return ThumbnailResult.Aborted;
				}
				// This step is skipped by the blank retry and by cells past the duration.
				position += step;
			}
		}

		// The graph is stopped once every frame is grabbed.
		if (directShow)
			PlaybackState2.MediaControl.Stop();
		else
			PlaybackState2.Renderer.MediaControl.Stop();
		// The graph is stopped before the header text is drawn.
		RefreshPreview();

		// Header with the video information
		double frameRate = ComputeScaledValue(videoFileName);
		if (frameRate != width)
			DrawTextLine(videoFileName, textHeight, sheetWidth, sheetHeight, frameRate.ToString() + Module1.gl<string>(3532064614u) + height + Module1.gn<string>(571819852u) + width + Module1.gj<string>(3816897525u) + height, duration);
		else
			DrawTextLine(videoFileName, textHeight, sheetWidth, sheetHeight, width + Module1.gl<string>(3532064614u) + height, duration);
		// The outer stroke is drawn after the header so it frames the whole sheet.
		if (PlaybackState2.StrokeOutside)
			DrawInsetRectangle(new Rectangle(0, 0, sheetWidth - 1, sheetHeight - 1), headerHeight);

		// Size and records are stored by the clip's Ordinal, not by its index.
		PlaybackState2.ThumbnailSizes[clip.Ordinal] = new Size(PlaybackState2.ThumbnailBitmap.Width, PlaybackState2.ThumbnailBitmap.Height);
		PlaybackState2.ThumbnailRecords[clip.Ordinal] = vtx;
		if (clip.Preview != null)
			clip.Preview.Dispose();
		// The old preview is disposed before being replaced. CombineInOne keeps a clone of the
		// sheet, and otherwise the preview is cleared.
		if (FeatureFlags.CombineInOne)
			clip.Preview = (Bitmap)PlaybackState2.ThumbnailBitmap.Clone();
		else
			clip.Preview = null;

		// One save of the whole sheet unless SpecificTime and FixedMatrix are both set. In that
		// case the sheet is cut into pages of YTiles rows, with DetailsPosition 0 or 1 taking the
		// header-on-top layout.
		if (!(PlaybackState2.SpecificTime && FeatureFlags.FixedMatrix))
		{
			result = SaveThumbnail(ref PlaybackState2.ThumbnailBitmap, videoFileName, x, true, -1, -1d, false, false, vtx);
		}
		else if (PlaybackState2.DetailsPosition == 0 || PlaybackState2.DetailsPosition == 1)
		{
			// Pages with the header on top
			result = ThumbnailResult.True;
			// Uses placed rows: placeRow 14 means 15 rows, which with YTiles 4 gives 4 pages, the
			// last holding 3 rows.
			int pageCount = (int)Math.Ceiling((placeRow + 1d) / PlaybackState2.YTiles);
			int top = headerHeight + PlaybackState2.ThreadCount / 2;
			// Integer division spreads the space below the header evenly over the placed rows,
			// gaps included.
			int rowHeight = (sheetHeight - headerHeight) / (placeRow + 1);
			int pageHeight = rowHeight * PlaybackState2.YTiles;
			for (int page = 0; page < pageCount; page++)
			{
				var pageBean = new VTXBean();
				pageBean.collection.AddRange(vtx.collection);
				Bitmap pageBitmap = new Bitmap(sheetWidth, headerHeight + pageHeight + PlaybackState2.ThreadCount / 2);
				Graphics pageGraphics = Graphics.FromImage(pageBitmap);
				SolidBrush background = new SolidBrush(PlaybackState2.BgColor);
				pageGraphics.FillRectangle(background, 0, 0, pageBitmap.Width, pageBitmap.Height);
				DrawAdjustedImage(ref pageGraphics, pageBitmap.Width, pageBitmap.Height);
				// Every page repeats the sheet's top band, then copies its own slice of rows below
				// it.
				pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, top), new Rectangle(0, 0, sheetWidth, top), GraphicsUnit.Pixel);
				pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, top, sheetWidth, pageHeight), new Rectangle(0, top + page * pageHeight, sheetWidth, pageHeight), GraphicsUnit.Pixel);
				foreach (PictureSizeVTM picture in vtx.picturesSizes)
				{
					// A picture belongs to the page whose slice holds its top edge. It is moved up
					// by the slice's offset.
					if (picture.rect.Y >= top + page * pageHeight && picture.rect.Y < top + (page + 1) * pageHeight)
					{
						Rectangle moved = new Rectangle(picture.rect.X, picture.rect.Y - page * pageHeight, picture.rect.Width, picture.rect.Height);
						pageBean.picturesSizes.Add(new PictureSizeVTM(moved, picture.marked, picture.pathToVideo, picture.time));
					}
				}

				if (PlaybackState2.FileDetails)
				{
					int labelHeight = GetTextHeight();
					// The label sits PendingCount in from the side and RetryCount down from the
					// top.
					RectangleF labelRect = new RectangleF(PlaybackState2.PendingCount, PlaybackState2.RetryCount, pageBitmap.Width - PlaybackState2.PendingCount * 2, labelHeight);
					SolidBrush labelBrush = new SolidBrush(PlaybackState2.DetailsColor);
					string[] parts = new string[5];
					parts[0] = Module1.gj<string>(1693774495u);
					// Page numbers are zero-padded to three digits, so page 1 of 4 shows as 001
					// and 004.
					parts[1] = PadWithZeros(page + 1, 3);
					parts[2] = PlaybackState2.TimeStamp ? Module1.gj<string>(664714113u) : Module1.gn<string>(1186090194u);
					parts[3] = PadWithZeros(pageCount, 3);
					parts[4] = Module1.gk<string>(2586073207u);
					string label = string.Concat(parts);
					Size labelSize = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
					if (PlaybackState2.DetailsPosition == 0)
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle((int)labelRect.X, (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					else
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle(pageBitmap.Width - labelSize.Width - PlaybackState2.PendingCount + 2, (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					labelBrush.Dispose();
				}

				// Any page result other than True replaces the overall result, so the last failing
				// page decides it.
				ThumbnailResult pageResult = SaveThumbnail(ref pageBitmap, videoFileName, x, false, page + 1, -1d, true, false, pageBean);
				if (pageResult != ThumbnailResult.True)
					result = pageResult;
				background.Dispose();
				pageBitmap.Dispose();
				pageGraphics.Dispose();
				pageBean = null;
				GC.Collect();
			}
		}
		else
		{
			// Pages with the information line at the bottom
			result = ThumbnailResult.True;
			int pageCount = (int)Math.Ceiling((placeRow + 1d) / PlaybackState2.YTiles);
			// In this layout the text band is at the bottom of the sheet, so rows start at 0 and
			// the footer is taken from the end.
			int footer = textHeight + PlaybackState2.ThreadCount / 2;
			int rowHeight = (sheetHeight - footer) / (placeRow + 1);
			int pageHeight = rowHeight * PlaybackState2.YTiles;
			for (int page = 0; page < pageCount; page++)
			{
				var pageBean = new VTXBean();
				pageBean.collection.AddRange(vtx.collection);
				Bitmap pageBitmap = new Bitmap(sheetWidth, textHeight + pageHeight + PlaybackState2.ThreadCount / 2);
				Graphics pageGraphics = Graphics.FromImage(pageBitmap);
				SolidBrush background = new SolidBrush(PlaybackState2.BgColor);
				pageGraphics.FillRectangle(background, 0, 0, pageBitmap.Width, pageBitmap.Height);
				DrawAdjustedImage(ref pageGraphics, pageBitmap.Width, pageBitmap.Height);
				// A full slice is copied when it fits above the footer. The last page copies only
				// the rows that remain.
				if (footer + (page + 1) * pageHeight <= sheetHeight)
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, pageHeight), new Rectangle(0, page * pageHeight + 1, sheetWidth, pageHeight), GraphicsUnit.Pixel);
				else
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, sheetHeight - footer - page * pageHeight), new Rectangle(0, page * pageHeight + 1, sheetWidth, sheetHeight - footer - page * pageHeight), GraphicsUnit.Pixel);
				// The sheet's bottom band is copied below the page's rows.
				pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, rowHeight * PlaybackState2.YTiles + PlaybackState2.ThreadCount, sheetWidth, footer), new Rectangle(0, sheetHeight - footer, sheetWidth, footer), GraphicsUnit.Pixel);
				foreach (PictureSizeVTM picture in vtx.picturesSizes)
				{
					// Pages are matched by top edge against slices starting at 0, as there is no
					// top band here.
					if (picture.rect.Y >= page * pageHeight && picture.rect.Y < (page + 1) * pageHeight)
					{
						Rectangle moved = new Rectangle(picture.rect.X, picture.rect.Y - page * pageHeight, picture.rect.Width, picture.rect.Height);
						pageBean.picturesSizes.Add(new PictureSizeVTM(moved, picture.marked, picture.pathToVideo, picture.time));
					}
				}

				if (PlaybackState2.FileDetails)
				{
					int labelHeight = GetTextHeight();
					RectangleF labelRect = new RectangleF(PlaybackState2.PendingCount, PlaybackState2.RetryCount, pageBitmap.Width - PlaybackState2.PendingCount * 2, labelHeight);
					SolidBrush labelBrush = new SolidBrush(PlaybackState2.DetailsColor);
					string[] parts = new string[5];
					parts[0] = Module1.gl<string>(2547860864u);
					parts[1] = PadWithZeros(page + 1, 3);
					parts[2] = PlaybackState2.TimeStamp ? Module1.gj<string>(664714113u) : Module1.gn<string>(1186090194u);
					parts[3] = PadWithZeros(pageCount, 3);
					parts[4] = Module1.gm<string>(1379457136u);
					string label = string.Concat(parts);
					Size labelSize = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
					if (PlaybackState2.DetailsPosition == 0)
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle((int)labelRect.X, pageBitmap.Height - labelHeight - (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					else
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle(pageBitmap.Width - labelSize.Width - PlaybackState2.PendingCount + 2, pageBitmap.Height - labelHeight - (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					labelBrush.Dispose();
				}

				ThumbnailResult pageResult = SaveThumbnail(ref pageBitmap, videoFileName, x, false, page + 1, -1d, true, false, pageBean);
				if (pageResult != ThumbnailResult.True)
					result = pageResult;
				background.Dispose();
				pageBitmap.Dispose();
				pageGraphics.Dispose();
				pageBean = null;
				GC.Collect();
			}
		}

		// 100 is reported only when the whole run completes, not on the early exits.
		progress = 100;
		if (isLastOfMany)
			MainForm.ReportCallback.Invoke(ref e, progress);
		else
			WriteProgressBar(progress);

		vtx = null;
		markedCells.Clear();
		// The sheet is released only once its header is drawn and it is saved.
		ReleaseRenderers();
		// The renderers are released before FinishGeneration receives the save result.
		return FinishGeneration(result, clip, videoFileName, x);
	}
}
