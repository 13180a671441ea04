/*
 * Builds a contact sheet for one video: frames captured at spaced times are drawn into a grid on a
 * shared sheet bitmap, which is then saved. Each frame comes from one of two sources: FFmpeg
 * handles opened by OpenSource and seeked per cell, or an external command run through
 * ThumbnailWriter that writes a temporary image file. Settings and the shared bitmaps live in the
 * static PlaybackState2 and FeatureFlags. The steps run in this order: open the decoder, load the
 * entry, work out the timing and layout, allocate the sheet, fill the cells, draw the details and
 * outline, and save. When SpecificTime and FixedMatrix are both set, the saved sheet is then cut
 * into pages of YTiles rows. Native handles are released on every return after they are opened,
 * except the zero-size exit.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using FFmpeg.AutoGen;
using VideoThumbnailsMaker.Beans;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// On .NET Framework this attribute lets the catch blocks around the native FFmpeg calls
	/// receive corrupted-state exceptions such as access violations, which would otherwise skip
	/// them.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	public static unsafe bool GenerateThumbnails(string filePath, int clipIndex, bool useDecoder = false)
	{
		// Every native handle starts null, and the double pointers below are later aimed at these
		// locals so callees can write results back into them.
		AVFormatContext* formatContext = null;
		AVFormatContext** formatContextPtr = null;
		SwsContext* swsContext = null;
		AVPicture* picture = null;
		AVPicture** picturePtr = null;
		sbyte* buffer = null;
		AVCodecContext* codecContext = null;
		AVFrame* frame = null;
		AVFrame** framePtr = null;
		AVStream* stream = null;
		AVPacket* packet = null;
		// The packet is a stack value, so packet points into this call's frame and is valid only
		// for the life of the method.
		AVPacket packetValue;
		int streamIndex = 0;
		int decoderState = 0;

		if (useDecoder)
		{
			try
			{
				// formatContext is reached only through formatContextPtr when opening, yet the
				// seek in the cell loop reads formatContext directly, so OpenSource must fill it
				// through this pointer.
				formatContextPtr = &formatContext;
				picturePtr = &picture;
				framePtr = &frame;
				packetValue = default(AVPacket);
				packet = &packetValue;
				OpenSource(filePath, ref streamIndex, ref decoderState, ref formatContextPtr, ref swsContext, ref picture, ref buffer, ref codecContext, ref frame, ref stream, ref packet);
			}
			catch
			{
				// If opening fails, the handles are released and false is returned before any
				// sheet state is touched.
				DisposeNativeHandles(ref formatContextPtr, ref codecContext, ref swsContext, ref picture, ref buffer, ref frame);
				return false;
			}
		}

		FileEntry2 entry = new FileEntry2(filePath);
		ThumbnailWriter writer = new ThumbnailWriter();
		writer.Load(entry);

		// Width and height are read from entry.Index and entry.Count, and a zero in either ends
		// the method with false.
		int videoWidth = entry.Index;
		int videoHeight = entry.Count;
		if (videoWidth == 0 || videoHeight == 0)
		{
			return false;
		}

		TimeSpan length = entry.Duration;
		double duration = length.TotalSeconds;
		// fullDuration keeps the untrimmed length because the details header shows the real video
		// length, not the capture window.
		double fullDuration = duration;
		// Without a set end (SpecificEndIsSet), or with SpecificEnd -1, the final second is trimmed. A set
		// end caps the usable duration when it is shorter than the video.
		if (!PlaybackState2.SpecificEndIsSet || PlaybackState2.SpecificEnd == -1)
		{
			duration = duration - 1d;
		}
		else if (PlaybackState2.SpecificEnd < duration)
		{
			duration = PlaybackState2.SpecificEnd;
		}
		// SpecificBeg is the first capture time when positive; otherwise the first capture falls
		// one step into the video.
		double startOffset = PlaybackState2.SpecificBeg;
		// ratio is used as a divisor of width to get height, so it acts as width over height; for
		// example, 320 / 1.777 gives 180.
		double ratio = ComputeScaleRatio(entry);
		int headerHeight = MeasureTextHeight();

		int rows;
		double step;
		// Fixed-interval mode: there is one capture per SpecificStep seconds, and rows is the
		// number of XTiles-wide rows that span the window. For example, duration 119, offset 0,
		// step 10 and 4 tiles give ceil(119/40) = 3 rows.
		if (PlaybackState2.SpecificTime && PlaybackState2.SpecificStep != 0)
		{
			rows = (int)Math.Ceiling((duration - startOffset) / (PlaybackState2.SpecificStep * PlaybackState2.XTiles));
			step = PlaybackState2.SpecificStep;
			// This drops one row when XTiles*(rows-1)*step + step - startOffset exceeds the
			// duration by more than a step. With the example above, 90 > 129 is false, so 3 rows
			// stay.
			if (PlaybackState2.XTiles * (rows - 1) * PlaybackState2.SpecificStep + step - startOffset > duration + PlaybackState2.SpecificStep)
			{
				rows--;
			}
		}
		else
		{
			// Grid mode: XTiles*YTiles captures are spread over duration split into one more
			// interval than cells, so none lands at zero or at the end. For example, duration 99
			// on a 3x3 grid gives step 9.9, with captures from 9.9 through 89.1.
			rows = PlaybackState2.YTiles;
			step = duration / (PlaybackState2.XTiles * PlaybackState2.YTiles + 1);
		}
		double currentTime = startOffset > 0d ? startOffset : step;

		int thumbWidth;
		int thumbHeight;
		Rectangle screen;
		if (PlaybackState2.AsOriginal)
		{
			thumbWidth = videoWidth;
			thumbHeight = videoHeight;
		}
		else if (PlaybackState2.FitScreen)
		{
			screen = Screen.PrimaryScreen.Bounds;
			// Fits XTiles thumbnails plus XTiles+1 gaps and the outer margin across the
			// primary screen width. The height then follows the video aspect ratio.
			thumbWidth = (screen.Width - PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) - PlaybackState2.ThreadCount) / PlaybackState2.XTiles;
			thumbHeight = (int)(thumbWidth / ratio);
		}
		else
		{
			// Fixed tile mode: TileWidth is used as given, and the height comes either from the
			// aspect ratio (AutoHeight) or from TileHeight.
			thumbWidth = PlaybackState2.TileWidth;
			thumbHeight = PlaybackState2.AutoHeight ? (int)(thumbWidth / ratio) : PlaybackState2.TileHeight;
		}

		// The sheet is the tiles plus XTiles+1 gaps and the ThreadCount margin across, and rows+1
		// gaps, the margin and the header band down.
		int sheetWidth = thumbWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
		int sheetHeight = thumbHeight * rows + PlaybackState2.GapHeight * (rows + 1) + PlaybackState2.ThreadCount + headerHeight;

		// In FitScreen mode, a grid taller than the screen minus the header is shrunk uniformly.
		// For example, a 1080 screen, header 40, 4 rows of 300, gap 5 and margin 10 give 1235 >
		// 1040, so scale = 1005/1200 = 0.8375 and tiles become 251 high; the width scales the same
		// and the sheet width is recomputed.
		if (PlaybackState2.FitScreen)
		{
			screen = Screen.PrimaryScreen.Bounds;
			double fullHeight = thumbHeight * rows + PlaybackState2.GapHeight * (rows + 1) + PlaybackState2.ThreadCount;
			if (fullHeight > screen.Height - headerHeight)
			{
				sheetHeight = screen.Height;
				double scale = (double)(sheetHeight - headerHeight - PlaybackState2.GapHeight * (rows + 1) - PlaybackState2.ThreadCount) / (double)rows / thumbHeight;
				thumbHeight = (int)Math.Floor(thumbHeight * scale);
				thumbWidth = (int)Math.Floor(thumbWidth * scale);
				sheetWidth = thumbWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
			}
			else
			{
				// When the grid fits, the sheet height is the grid height plus the header, which
				// can be less than the screen.
				sheetHeight = (int)fullHeight + headerHeight;
			}
		}

		// PendingCount and RetryCount become the left and top insets of the page labels drawn
		// later; PendingCount is GapWidth+1 above a gap of 8, otherwise 8.
		PlaybackState2.PendingCount = PlaybackState2.GapWidth > 8 ? PlaybackState2.GapWidth + 1 : 8;
		PlaybackState2.RetryCount = 8;
		// headerOffset shifts every cell down and marks where the page slices begin in top-header
		// paging.
		int headerOffset = ResolveValue(headerHeight);

		// With AnimatedGif on, a ThumbnailSink receives progress, caption and title now, a frame
		// per cell when Offset is nonzero, and Complete at the end.
		PlaybackState2.Preferences = FeatureFlags.AnimatedGif ? new ThumbnailSink() : null;
		bool usedFallback = false;
		if (PlaybackState2.Preferences != null)
		{
			PlaybackState2.Preferences.SetProgress(0);
			PlaybackState2.Preferences.SetCaption(BuildTitle());
			string title = ResolveWithFallback(filePath, clipIndex, ref usedFallback);
			PlaybackState2.Preferences.SetTitle(title);
		}

		// The previous shared sheet is released before the new bitmap and graphics replace it in
		// PlaybackState2.
		ReleaseSheet();
		PlaybackState2.ThumbnailBitmap = new Bitmap(sheetWidth, sheetHeight);
		PlaybackState2.ThumbnailGraphics = Graphics.FromImage(PlaybackState2.ThumbnailBitmap);
		PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
		// Progress advances only for cells that are actually drawn, so it reaches 100 only when
		// every cell gets a frame.
		float totalCount = PlaybackState2.XTiles * rows;
		double progressStep = 100d / totalCount;
		double progress = 0d;
		DrawBackground(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight, true);
		DrawAdjustedImage(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight);

		ArrayList markedCells = new ArrayList();
		if (FeatureFlags.FixedMatrix)
		{
			// random.Next has an exclusive upper bound, so with YTiles 3, page 1 picks a row from
			// 3 to 5 and a column from 0 to XTiles-1.
			Random random = new Random();
			int pages = (int)Math.Ceiling((double)rows / (double)PlaybackState2.YTiles);
			for (int page = 0; page < pages; page++)
			{
				// Exactly one logo cell is picked per page of YTiles rows. Points are stored
				// as (row, column), which is the order the lookup below uses.
				int markedRow = random.Next(page * PlaybackState2.YTiles, (page + 1) * PlaybackState2.YTiles);
				int markedColumn = random.Next(PlaybackState2.XTiles);
				markedCells.Add(new Point(markedRow, markedColumn));
			}
		}

		// bean collects the file path and one PictureSizeVTM per drawn cell. It is stored in
		// ThumbnailRecords and split per page later.
		VTXBean bean = new VTXBean();
		bean.collection.Add(filePath);
		int attempts = 0;
		int failures = 0;
		// row and column count drawn positions separately from the loop indices, because skipped
		// cells do not advance column and so leave no hole in the layout.
		int row = -1;
		int column = -1;
		bool retried = false;

		for (int rowIndex = 0; rowIndex < rows; rowIndex++)
		{
			row++;
			column = -1;
			for (int columnIndex = 0; columnIndex < PlaybackState2.XTiles; columnIndex++)
			{
				// A clip's Frames list overrides the computed time per cell, indexed as
				// XTiles*rowIndex+columnIndex, so it must hold at least XTiles*rows entries; a
				// position of -1 keeps the computed time.
				if (AppState.Clips[clipIndex].Frames != null && AppState.Clips[clipIndex].Frames.Count > 0)
				{
					double markTime = AppState.Clips[clipIndex].Frames[PlaybackState2.XTiles * rowIndex + columnIndex].Position;
					if (markTime != -1d)
					{
						currentTime = markTime;
					}
				}
				// A cell past the window is skipped without advancing currentTime, so every later
				// cell is skipped too unless a Frames position brings the time back.
				if (currentTime > duration)
				{
					continue;
				}

				column++;
				// Seeking uses whole seconds (9.9 rounds to 10), while captureTime keeps the exact
				// value for labels and records.
				int seekSeconds = (int)Math.Round(currentTime);
				double captureTime = currentTime;
				Bitmap frameBitmap = null;

				if (useDecoder)
				{
					try
					{
						attempts++;
						// Seconds are turned into AV_TIME_BASE microseconds and rescaled into the
						// stream's time base. The codec buffers are flushed so that frames decoded
						// before the seek are not returned.
						long timestamp = seekSeconds * 1000000L;
						long target = ffmpeg.av_rescale_q(timestamp, ffmpeg.av_get_time_base_q(), (*stream).time_base);
						ffmpeg.av_seek_frame(formatContext, (*stream).index, target, 8);
						ffmpeg.avcodec_flush_buffers(codecContext);
						bool frameRead = false;
						SeekFrames(ref frameRead, ref formatContext, ref packet, ref codecContext, ref frameBitmap, streamIndex, decoderState, ref stream, filePath, seekSeconds, ref framePtr, ref picturePtr, ref swsContext);
					}
					catch
					{
						// Each decoder exception counts as a failure; if every attempt fails, the
						// sheet is discarded after the loop.
						failures++;
					}
				}
				else
				{
					// The command string gets the video path, the rounded second and the temporary
					// file path, and writer.Run executes it, which should leave an image at that
					// path.
					string tempFile = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + Module1.gj<string>(3579621410u);
					string command = string.Format(Module1.gk<string>(2713170799u), entry.FilePath, seekSeconds, tempFile);
					writer.Run(command, false);
					using (FileStream fileStream = new FileStream(tempFile, FileMode.Open))
					{
						using (Bitmap loadedBitmap = new Bitmap(fileStream))
						{
							// A bitmap built from a stream needs that stream for its lifetime, so
							// it is copied to let the file close and be deleted; errors on
							// deletion are ignored.
							frameBitmap = new Bitmap(loadedBitmap);
						}
					}
					try
					{
						File.Delete(tempFile);
					}
					catch
					{
					}
				}

				// The time advances before the null check, so a cell that yields no frame still
				// moves the schedule on; in the decoder path its column slot stays empty.
				currentTime += step;

				if (frameBitmap == null)
				{
					continue;
				}

				// In a marked cell, the frame is scaled to tile size and the logo is centred on
				// it: a smaller logo is offset into the cell, and a larger one is centre-cropped.
				// For example, a 200x100 logo on a 160x90 cell draws source (20,5) sized 160x90 at
				// (0,0).
				int marked = 0;
				if (markedCells.Contains(new Point(rowIndex, columnIndex)))
				{
					marked = 1;
					Bitmap original = new Bitmap(frameBitmap);
					frameBitmap.Dispose();
					frameBitmap = new Bitmap(thumbWidth, thumbHeight);
					Graphics frameGraphics = Graphics.FromImage(frameBitmap);
					Rectangle frameRect = new Rectangle(0, 0, frameBitmap.Width, frameBitmap.Height);
					frameGraphics.DrawImage(original, new Rectangle(0, 0, thumbWidth, thumbHeight));
					Image logo = (Bitmap)(object)SplashForm.Thumbnail;
					int logoWidth = logo.Width;
					int logoHeight = logo.Height;
					int diffX = Math.Abs(logoWidth - frameRect.Width);
					int diffY = Math.Abs(logoHeight - frameRect.Height);
					int destX = logoWidth < frameRect.Width ? diffX / 2 : 0;
					int destY = logoHeight < frameRect.Height ? diffY / 2 : 0;
					int sourceX = logoWidth > frameRect.Width ? diffX / 2 : 0;
					int sourceY = logoHeight > frameRect.Height ? diffY / 2 : 0;
					int drawWidth = logoWidth > frameRect.Width ? frameRect.Width : logoWidth;
					int drawHeight = logoHeight > frameRect.Height ? frameRect.Height : logoHeight;
					Rectangle destination = new Rectangle(frameRect.X + destX, frameRect.Y + destY, drawWidth, drawHeight);
					Rectangle source = new Rectangle(sourceX, sourceY, drawWidth, drawHeight);
					frameGraphics.DrawImage(logo, destination, source, GraphicsUnit.Pixel);
					original.Dispose();
					frameGraphics.Dispose();
				}

				// Dark-frame check (only when StrokeInside is set): each pixel whose brightest
				// channel is at least 50 adds its channel sum (0 to 765), and the total is divided
				// by all pixels. A result of 65 or less redoes the cell once.
				if (PlaybackState2.StrokeInside && !retried)
				{
					BitmapData data = frameBitmap.LockBits(new Rectangle(0, 0, frameBitmap.Width, frameBitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
					int brightness = 0;
					int pixelCount = 0;
					byte* pixel = (byte*)(void*)data.Scan0;
					for (int y = 0; y < data.Height; y++)
					{
						for (int x = 0; x < data.Width; x++)
						{
							int maxChannel = pixel[0];
							if (pixel[1] > maxChannel)
							{
								maxChannel = pixel[1];
							}
							if (pixel[2] > maxChannel)
							{
								maxChannel = pixel[2];
							}
							if (maxChannel >= 50)
							{
								brightness += pixel[0] + pixel[1] + pixel[2];
							}
							pixelCount++;
							pixel += 3;
						}
						// Stride can exceed Width*3 because rows are padded, so the pointer skips
						// that padding at the end of each row.
						pixel += data.Stride - data.Width * 3;
					}
					frameBitmap.UnlockBits(data);
					if (pixelCount > 0)
					{
						brightness /= pixelCount;
					}
					if (brightness <= 65)
					{
						// currentTime has already moved one step, so the retry runs half a step
						// after the first try; 20 s with step 10 retries at 25 s. Undoing column
						// and columnIndex redraws the same cell, and retried limits this to one
						// retry. A cell with a Frames position retries at that same position.
						retried = true;
						column--;
						columnIndex--;
						currentTime -= step / 2d;
						frameBitmap.Dispose();
						continue;
					}
				}
				// retried is cleared once a cell is accepted, so the next cell gets its own retry.
				retried = false;

				ResetTileState();
				// Gaps come before each cell (GapWidth horizontally, GapHeight vertically), and
				// half the outer margin comes before the first cell.
				Rectangle cell = new Rectangle(column * thumbWidth + PlaybackState2.GapWidth * (column + 1) + PlaybackState2.ThreadCount / 2, headerOffset + row * thumbHeight + PlaybackState2.GapHeight * (row + 1) + PlaybackState2.ThreadCount / 2, thumbWidth, thumbHeight);
				// GrayScale draws a converted copy, so the original frameBitmap is still available
				// for the per-cell image below.
				if (PlaybackState2.GrayScale)
				{
					Bitmap copy = CloneBitmap(frameBitmap, 0f, 1f);
					DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref copy, cell, true);
					copy.Dispose();
				}
				else
				{
					DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref frameBitmap, cell, true);
				}
				if (PlaybackState2.StrokeInside)
				{
					DrawBorder(ref PlaybackState2.ThumbnailGraphics, cell);
				}
				if (PlaybackState2.DropShadow)
				{
					DrawBevelBox(cell);
				}
				if (PlaybackState2.TimeStamp)
				{
					DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, cell, captureTime);
				}
				InvalidateRegion(cell);
				// The cell rectangle and exact time are kept in PlaylistEntries and bean, together
				// with whether the logo was drawn in it.
				PlaybackState2.PlaylistEntries.Add(new CaptureRegion(cell, captureTime));
				bean.picturesSizes.Add(new PictureSizeVTM(cell, marked, filePath, captureTime));

				// A nonzero Offset also saves each cell as its own image: at video size when
				// Offset is 1, otherwise at tile size. The timestamp is always drawn on it,
				// whatever the TimeStamp setting.
				if (PlaybackState2.Offset != 0)
				{
					PlaybackState2.BufferBitmap = PlaybackState2.Offset == 1 ? new Bitmap(videoWidth, videoHeight) : new Bitmap(thumbWidth, thumbHeight);
					PlaybackState2.BufferGraphics = Graphics.FromImage(PlaybackState2.BufferBitmap);
					PlaybackState2.BufferGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
					DrawBackground(ref PlaybackState2.BufferGraphics, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height, false);
					DrawAdjustedImage(ref PlaybackState2.BufferGraphics, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height);
					Rectangle previewRect = new Rectangle(0, 0, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height);
					if (PlaybackState2.GrayScale)
					{
						Bitmap previewCopy = CloneBitmap(frameBitmap, 0f, 1f);
						DrawClippedFrame(ref PlaybackState2.BufferGraphics, ref previewCopy, previewRect, false);
						previewCopy.Dispose();
					}
					else
					{
						DrawClippedFrame(ref PlaybackState2.BufferGraphics, ref frameBitmap, previewRect, false);
					}
					if (PlaybackState2.StrokeInside)
					{
						DrawBorder(ref PlaybackState2.BufferGraphics, previewRect);
					}
					DrawTextOverlay(ref PlaybackState2.BufferGraphics, previewRect, captureTime);
					if (PlaybackState2.Preferences != null)
					{
						PlaybackState2.Preferences.AddFrame(PlaybackState2.BufferBitmap);
					}
					// The bean's list is swapped out so SaveThumbnail sees only this cell, then
					// restored so the sheet record stays whole. currentTime - step equals
					// captureTime, up to floating rounding.
					ArrayList savedSizes = bean.picturesSizes;
					bean.picturesSizes = new ArrayList();
					bean.picturesSizes.Add(new PictureSizeVTM(previewRect, marked, filePath, captureTime));
					SaveThumbnail(ref PlaybackState2.BufferBitmap, filePath, clipIndex, false, column + row * PlaybackState2.XTiles, currentTime - step, false, false, bean);
					bean.picturesSizes.Clear();
					bean.picturesSizes = savedSizes;
				}

				// BufferBitmap is a shared field, so it is disposed after each cell to avoid
				// keeping one bitmap per frame alive.
				frameBitmap.Dispose();
				progress += progressStep;
				WriteProgressBar(progress);
				if (PlaybackState2.BufferBitmap != null)
				{
					PlaybackState2.BufferBitmap.Dispose();
				}
			}
		}

		// attempts grows only in the decoder path, so only a run where every seek threw returns
		// false here; nothing is saved.
		if (attempts > 0 && attempts == failures)
		{
			if (useDecoder)
			{
				DisposeNativeHandles(ref formatContextPtr, ref codecContext, ref swsContext, ref picture, ref buffer, ref frame);
			}
			return false;
		}

		if (PlaybackState2.FileDetails)
		{
			double scaledWidth = ComputeScaledValue(filePath);
			string resolution;
			// When ComputeScaledValue differs from the stored width, the resolution text shows
			// both the scaled and the stored size.
			if (scaledWidth != videoWidth)
			{
				object[] parts = new object[7];
				parts[0] = scaledWidth.ToString();
				parts[1] = Module1.gk<string>(939475467u);
				parts[2] = videoHeight;
				parts[3] = Module1.gk<string>(3813016065u);
				parts[4] = videoWidth;
				parts[5] = Module1.gk<string>(939475467u);
				parts[6] = videoHeight;
				resolution = string.Concat(parts);
			}
			else
			{
				resolution = string.Concat(videoWidth, Module1.gj<string>(3816897525u), videoHeight);
			}
			DrawTextLine(filePath, headerHeight, sheetWidth, sheetHeight, resolution, fullDuration);
		}

		if (PlaybackState2.StrokeOutside)
		{
			// The rectangle is one pixel short on each axis because a drawn outline covers its
			// right and bottom edges, which would otherwise fall outside the bitmap.
			DrawInsetRectangle(new Rectangle(0, 0, sheetWidth - 1, sheetHeight - 1), headerOffset);
		}

		// The full sheet is saved with index -1 and time -1. Its size and bean are then stored by
		// the clip's Ordinal, which must be a valid index into both collections.
		SaveThumbnail(ref PlaybackState2.ThumbnailBitmap, filePath, clipIndex, true, -1, -1d, false, false, bean);
		PlaybackState2.ThumbnailSizes[AppState.Clips[clipIndex].Ordinal] = new Size(PlaybackState2.ThumbnailBitmap.Width, PlaybackState2.ThumbnailBitmap.Height);
		PlaybackState2.ThumbnailRecords[AppState.Clips[clipIndex].Ordinal] = bean;

		// Paging: the saved sheet is cut into pages of YTiles rows, each with its own copy of the
		// header band and a page label. DetailsPosition 0 or 1 means the header is at the top; any
		// other value means it is at the bottom.
		if (PlaybackState2.SpecificTime && FeatureFlags.FixedMatrix)
		{
			if (PlaybackState2.DetailsPosition == 0 || PlaybackState2.DetailsPosition == 1)
			{
				// row+1 counts rows entered, including rows whose cells were all skipped. For
				// example, height 1040, offset 40 and 10 rows give rowHeight 100; with YTiles 4
				// that is pageHeight 400 and 3 pages.
				int rowHeight = (sheetHeight - headerOffset) / (row + 1);
				int pageHeight = rowHeight * PlaybackState2.YTiles;
				int pageCount = (int)Math.Ceiling((row + 1d) / PlaybackState2.YTiles);
				int pageTop = headerOffset + PlaybackState2.ThreadCount / 2;
				for (int page = 0; page < pageCount; page++)
				{
					VTXBean pageBean = new VTXBean();
					pageBean.collection.AddRange(bean.collection);
					Bitmap pageBitmap = new Bitmap(sheetWidth, headerOffset + pageHeight + PlaybackState2.ThreadCount / 2);
					Graphics pageGraphics = Graphics.FromImage(pageBitmap);
					SolidBrush backBrush = new SolidBrush(PlaybackState2.BgColor);
					pageGraphics.FillRectangle(backBrush, 0, 0, pageBitmap.Width, pageBitmap.Height);
					DrawAdjustedImage(ref pageGraphics, pageBitmap.Width, pageBitmap.Height);
					// The header band is copied first; then the page's slice of the grid is copied
					// directly below it.
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, pageTop), new Rectangle(0, 0, sheetWidth, pageTop), GraphicsUnit.Pixel);
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, pageTop, sheetWidth, pageHeight), new Rectangle(0, pageTop + page * pageHeight, sheetWidth, pageHeight), GraphicsUnit.Pixel);
					for (int index = 0; index < bean.picturesSizes.Count; index++)
					{
						PictureSizeVTM size = (PictureSizeVTM)bean.picturesSizes[index];
						Rectangle rect = size.rect;
						// A cell belongs to the page whose slice holds its top edge, and its
						// rectangle is shifted up by the earlier pages' height to match the page
						// bitmap.
						if (rect.Y < pageTop + page * pageHeight || rect.Y >= pageTop + (page + 1) * pageHeight)
						{
							continue;
						}
						Rectangle shifted = new Rectangle(rect.X, rect.Y - page * pageHeight, rect.Width, rect.Height);
						pageBean.picturesSizes.Add(new PictureSizeVTM(shifted, size.marked, size.pathToVideo, size.time));
					}
					int textHeight = GetTextHeight();
					RectangleF labelRect = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(pageBitmap.Width - PlaybackState2.PendingCount * 2), (float)textHeight);
					SolidBrush labelBrush = new SolidBrush(PlaybackState2.DetailsColor);
					string[] labelParts = new string[5];
					labelParts[0] = Module1.gj<string>(1693774495u);
					// Page numbers are 1-based here and in the save call.
					labelParts[1] = PadWithZeros(page + 1, 3);
					labelParts[2] = Module1.gl<string>(2197881322u);
					labelParts[3] = PadWithZeros(pageCount, 3);
					labelParts[4] = Module1.gl<string>(3578147546u);
					string label = string.Concat(labelParts);
					Size labelSize = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
					int labelWidth = labelSize.Width;
					if (PlaybackState2.DetailsPosition == 0)
					{
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle((int)labelRect.X, (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					}
					else
					{
						// A right-aligned label starts at the page width minus the label's
						// measured width and the inset, plus 2 pixels.
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle(pageBitmap.Width - labelWidth - PlaybackState2.PendingCount + 2, (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					}
					SaveThumbnail(ref pageBitmap, filePath, clipIndex, false, page + 1, -1d, true, false, pageBean);
					pageBitmap.Dispose();
					pageGraphics.Dispose();
					// Pages are full-width bitmaps, so a collection after each one frees memory
					// before the next is built.
					GC.Collect();
				}
			}
			else
			{
				// In bottom-header mode, the footer band (header plus half the margin) is copied
				// from the bottom of the sheet to just below the page's rows.
				int footerHeight = headerHeight + PlaybackState2.ThreadCount / 2;
				int rowHeight = (sheetHeight - footerHeight) / (row + 1);
				int pageHeight = rowHeight * PlaybackState2.YTiles;
				int pageCount = (int)Math.Ceiling((row + 1d) / PlaybackState2.YTiles);
				for (int page = 0; page < pageCount; page++)
				{
					VTXBean pageBean = new VTXBean();
					pageBean.collection.AddRange(bean.collection);
					Bitmap pageBitmap = new Bitmap(sheetWidth, headerHeight + pageHeight + PlaybackState2.ThreadCount / 2);
					Graphics pageGraphics = Graphics.FromImage(pageBitmap);
					DrawAdjustedImage(ref pageGraphics, pageBitmap.Width, pageBitmap.Height);
					SolidBrush backBrush = new SolidBrush(PlaybackState2.BgColor);
					pageGraphics.FillRectangle(backBrush, 0, 0, pageBitmap.Width, pageBitmap.Height);
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, rowHeight * PlaybackState2.YTiles + PlaybackState2.ThreadCount, sheetWidth, footerHeight), new Rectangle(0, sheetHeight - footerHeight, sheetWidth, footerHeight), GraphicsUnit.Pixel);
					// Slices start one pixel below page*pageHeight, and the last page copies only
					// the rows that remain instead of a full pageHeight.
					if (page != pageCount - 1)
					{
						pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, pageHeight), new Rectangle(0, page * pageHeight + 1, sheetWidth, pageHeight), GraphicsUnit.Pixel);
					}
					else
					{
						pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, sheetHeight - footerHeight - page * pageHeight), new Rectangle(0, page * pageHeight + 1, sheetWidth, sheetHeight - footerHeight - page * pageHeight), GraphicsUnit.Pixel);
					}
					for (int index = 0; index < bean.picturesSizes.Count; index++)
					{
						PictureSizeVTM size = (PictureSizeVTM)bean.picturesSizes[index];
						Rectangle rect = size.rect;
						if (rect.Y < page * pageHeight || rect.Y >= (page + 1) * pageHeight)
						{
							continue;
						}
						Rectangle shifted = new Rectangle(rect.X, rect.Y - page * pageHeight, rect.Width, rect.Height);
						pageBean.picturesSizes.Add(new PictureSizeVTM(shifted, size.marked, size.pathToVideo, size.time));
					}
					int textHeight = GetTextHeight();
					RectangleF labelRect = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(pageBitmap.Width - PlaybackState2.PendingCount * 2), (float)textHeight);
					SolidBrush labelBrush = new SolidBrush(PlaybackState2.DetailsColor);
					string[] labelParts = new string[5];
					labelParts[0] = Module1.gj<string>(1693774495u);
					labelParts[1] = PadWithZeros(page + 1, 3);
					labelParts[2] = Module1.gk<string>(1583636167u);
					labelParts[3] = PadWithZeros(pageCount, 3);
					labelParts[4] = Module1.gk<string>(2586073207u);
					string label = string.Concat(labelParts);
					Size labelSize = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
					int labelWidth = labelSize.Width;
					if (PlaybackState2.DetailsPosition == 0)
					{
						// In bottom-header mode, the label is placed RetryCount pixels above the
						// bottom of the page.
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle((int)labelRect.X, pageBitmap.Height - textHeight - (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					}
					else
					{
						TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle(pageBitmap.Width - labelWidth - PlaybackState2.PendingCount + 2, pageBitmap.Height - textHeight - (int)labelRect.Y, (int)labelRect.Width, (int)labelRect.Height), labelBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
					}
					SaveThumbnail(ref pageBitmap, filePath, clipIndex, false, page + 1, -1d, true, false, pageBean);
					pageBitmap.Dispose();
					pageGraphics.Dispose();
					GC.Collect();
				}
			}
		}

		// Complete lets the sink finish once every frame has been added.
		if (PlaybackState2.Preferences != null)
		{
			PlaybackState2.Preferences.Complete();
		}

		ReleaseRenderers();
		if (useDecoder)
		{
			// Native FFmpeg handles are released only after all cells and pages are done, since
			// every seek uses them.
			DisposeNativeHandles(ref formatContextPtr, ref codecContext, ref swsContext, ref picture, ref buffer, ref frame);
		}
		GC.Collect();
		return true;
	}
}
