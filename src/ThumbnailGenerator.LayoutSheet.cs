/*
 * Builds a contact sheet of still frames from the loaded video. It reads the video size and
 * duration from whichever renderer is active, spaces grab times evenly or by a fixed step, and
 * lays out the cells through ThumbnailLayout.BuildThumbnailList. Each frame is then sought,
 * paused, captured and drawn with the chosen borders, stamps and overlays onto the shared
 * PlaybackState2.ThumbnailBitmap; it can also be redrawn into a buffer that is saved separately or
 * fed to a frame sink. At the end the details line is drawn and the sheet is saved whole or cut
 * into pages. The size and cell record are then stored per clip, while IsDarkFrame and
 * DrawMarkOverlay serve the capture loop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectShowLib;
using VideoThumbnailsMaker.Beans;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// Returns false when the worker is stopped mid-run or pausing the graph raises an access
	/// violation; both paths call ReleaseRenderers first. Returns true once the sheet or all its
	/// pages have been saved. Most inputs and outputs pass through the static PlaybackState2 and
	/// FeatureFlags fields rather than parameters, so calls must not overlap.
	/// </summary>
	public static unsafe bool CreateVideoThumbnails(string fileName, int clipIndex)
	{
		int hr = 0;
		int videoWidth = 0;
		int videoHeight = 0;
		int aspectUnused = 0;
		int sheetWidth = 0;
		int sheetHeight = 0;
		double position = 0.0;
		double savedPosition = 0.0;
		// GapWidth, GapHeight and ThreadCount are widened for smoothing further down and must be
		// put back after the layout is built, so they are captured before anything changes them.
		int savedBrightness = PlaybackState2.GapWidth;
		int savedContrast = PlaybackState2.GapHeight;
		int savedThreadCount = PlaybackState2.ThreadCount;

		// Mode 0 reads the size from the VMR7 windowless control and mode 1 from the VMR9 one. Any
		// other mode takes the width from ParseAmount(fileName) and the height from the renderer,
		// leaving hr at 0.
		switch (GetActiveMode())
		{
		case 0:
			hr = GetVmr7VideoSize(PlaybackState2.WindowlessControl, ref videoWidth, ref videoHeight, ref aspectUnused, ref aspectUnused);
			break;
		case 1:
			hr = GetVmr9VideoSize(PlaybackState2.WindowlessControl9, ref videoWidth, ref videoHeight, ref aspectUnused, ref aspectUnused);
			break;
		default:
			videoWidth = (int)ParseAmount(fileName);
			videoHeight = PlaybackState2.Renderer.VideoHeight;
			break;
		}
		CheckHResult(hr);
		// Used to derive tile heights from widths: a 1920x1080 video gives 1.777…, so a 462-pixel
		// tile is 259 pixels high.
		double aspectRatio = (double)videoWidth / (double)videoHeight;
		// The same header height is also the vertical offset passed to the layout and used when
		// stacking pages.
		int headerHeight = MeasureTextHeight();

		// RenderMode 0 or 1 selects the DirectShow graph objects held directly on PlaybackState2;
		// anything else goes through PlaybackState2.Renderer. Every seek, pause and event call
		// below branches on this flag.
		bool directShow = PlaybackState2.RenderMode == 0 || PlaybackState2.RenderMode == 1;
		double duration = 0.0;
		if (directShow)
		{
			GetDuration(PlaybackState2.MediaPositionControl, ref duration);
		}
		else
		{
			IMediaPosition mediaPosition = PlaybackState2.Renderer.FilterGraph as IMediaPosition;
			hr = GetDuration(mediaPosition, ref duration);
		}
		// Kept so that the details line at the end shows the full length rather than the trimmed
		// one.
		double originalDuration = duration;

		// When looping, the usable length is cut to SpecificEnd only if SpecificEnd lies past the start
		// offset (SpecificBeg); otherwise one second is dropped so the last seek does not land on
		// the very end.
		if (PlaybackState2.SpecificTime)
		{
			if (PlaybackState2.SpecificEndIsSet && PlaybackState2.SpecificEnd != -1 && PlaybackState2.SpecificEnd > PlaybackState2.SpecificBeg)
			{
				// Example: with a length of 120 s, SpecificBeg 10 and SpecificEnd 90, duration
				// becomes 90. With SpecificEnd 150 it becomes 119.
				duration = (PlaybackState2.SpecificEnd < duration) ? PlaybackState2.SpecificEnd : (duration - 1.0);
			}
			else
			{
				duration--;
			}
		}

		int columns = PlaybackState2.TemplateNumber;
		// Number of cells on one sheet: the rows of PresenceArray counted by CountRowsWithoutFour
		// in a custom matrix, otherwise ResolveSpacing of the template number.
		int frameCount = PlaybackState2.FullyCustomMatrix ? ThumbnailLayout.CountRowsWithoutFour(PlaybackState2.PresenceArray) : ResolveSpacing(columns);
		// Even spacing leaves a gap before the first and after the last grab. For example, 100 s
		// and 9 frames give an interval of 10 s, with grabs at 10, 20 … 90.
		double interval = duration / (double)(frameCount + 1);
		double startOffset = 0.0;
		position = interval;
		// A user-set SpecificStep replaces the even spacing: grabs start at SpecificBeg and step by
		// SpecificStep seconds.
		if (PlaybackState2.SpecificTime && PlaybackState2.SpecificStep != 0)
		{
			startOffset = PlaybackState2.SpecificBeg;
			interval = PlaybackState2.SpecificStep;
			position = startOffset;
		}

		// Smoothing enlarges the gaps and shrinks the outer margin by twice WhiteBordersSize, so the white
		// border drawn around each cell has room. The values are restored after
		// BuildThumbnailList.
		if (PlaybackState2.WhiteBorders)
		{
			// The gaps grow by twice WhiteBordersSize while ThreadCount shrinks by the same
			// amount. ThreadCount is the fixed extra width and height added to the sheet in the
			// size formulas below.
			PlaybackState2.GapWidth += PlaybackState2.WhiteBordersSize * 2;
			PlaybackState2.GapHeight += PlaybackState2.WhiteBordersSize * 2;
			PlaybackState2.ThreadCount -= PlaybackState2.WhiteBordersSize * 2;
		}

		// Columns and rows come from PresenceArray for a custom matrix, otherwise from the
		// template number. Both are read while the enlarged gaps are still in effect.
		int columnsPerRow = PlaybackState2.FullyCustomMatrix ? ThumbnailLayout.FindLastRunEnd(PlaybackState2.PresenceArray) : ResolveMargin(columns);
		int rowCount = PlaybackState2.FullyCustomMatrix ? ThumbnailLayout.FindLongestRun(PlaybackState2.PresenceArray) : ClassifyKind(columns);

		int thumbWidth;
		int thumbHeight;
		// AsOriginal uses the video's own size, AutoHeight keeps TileWidth and derives the height
		// from the aspect ratio, and the last branch uses TileWidth and TileHeight as given. In
		// those three modes sheetWidth and sheetHeight are still zero here; only FitScreen sets
		// them before they are passed by ref to BuildThumbnailList.
		if (PlaybackState2.AsOriginal)
		{
			thumbWidth = videoWidth;
			thumbHeight = videoHeight;
		}
		else if (PlaybackState2.FitScreen)
		{
			// The width comes from the current screen but the height from the primary screen.
			Rectangle bounds = GetScreenBounds(GetCurrentScreen());
			sheetWidth = bounds.Width;
			bounds = Screen.PrimaryScreen.Bounds;
			sheetHeight = bounds.Height;
			// Example: 1920 wide, gap 10, 4 columns and ThreadCount 20 give (1920 − 50 − 20) / 4 =
			// 462. At 16:9 that makes the height 259.
			thumbWidth = (sheetWidth - PlaybackState2.GapWidth * (columnsPerRow + 1) - PlaybackState2.ThreadCount) / columnsPerRow;
			thumbHeight = (int)(thumbWidth / aspectRatio);
			double fittedHeight = thumbHeight * rowCount + PlaybackState2.GapHeight * (rowCount + 1) + PlaybackState2.ThreadCount;
			// When the rows would not fit under the header, both sides are scaled by the same
			// factor. For example, screen height 1080, header 40, 4 rows and gap 10 give scale
			// (1080 − 40 − 50 − 20) / 4 / 259 ≈ 0.936. The tiles become 432x242, and the sheet
			// becomes 1798x1078.
			if (fittedHeight > sheetHeight - headerHeight)
			{
				double scale = (double)(sheetHeight - headerHeight - PlaybackState2.GapHeight * (rowCount + 1) - PlaybackState2.ThreadCount) / (double)rowCount / thumbHeight;
				thumbWidth = (int)Math.Floor(thumbWidth * scale);
				thumbHeight = (int)Math.Floor(thumbHeight * scale);
				sheetWidth = thumbWidth * columnsPerRow + PlaybackState2.GapWidth * (columnsPerRow + 1) + PlaybackState2.ThreadCount;
				sheetHeight = thumbHeight * rowCount + PlaybackState2.GapHeight * (rowCount + 1) + PlaybackState2.ThreadCount + headerHeight;
			}
			else
			{
				sheetHeight = (int)fittedHeight + headerHeight;
				sheetWidth = thumbWidth * columnsPerRow + PlaybackState2.GapWidth * (columnsPerRow + 1) + PlaybackState2.ThreadCount;
			}
		}
		else if (PlaybackState2.AutoHeight)
		{
			thumbWidth = PlaybackState2.TileWidth;
			thumbHeight = (int)(thumbWidth / aspectRatio);
		}
		else
		{
			thumbWidth = PlaybackState2.TileWidth;
			thumbHeight = PlaybackState2.TileHeight;
		}

		int headerOffset = headerHeight;
		// One empty PictureSizeVTM per cell; BuildThumbnailList receives the list by ref and fills
		// in the cell rectangles from the tile size and header offset.
		ListHolder layout = new ListHolder();
		layout.Items = new ArrayList();
		for (int placeholder = 0; placeholder < frameCount; placeholder++)
		{
			layout.Items.Add(new PictureSizeVTM());
		}
		if (PlaybackState2.FullyCustomMatrix)
		{
			ThumbnailLayout.BuildThumbnailList(ref layout, ref sheetWidth, ref sheetHeight, headerOffset, thumbWidth, thumbHeight, PlaybackState2.PresenceArray);
		}
		else
		{
			ThumbnailLayout.BuildThumbnailList(ref layout, ref sheetWidth, ref sheetHeight, headerOffset, thumbWidth, thumbHeight, ThumbnailLayout.ComputeOffset(columns));
		}
		// Restored right after layout, so the enlarged gaps affect only the cell positions.
		// Everything drawn later, such as page slicing and label insets, sees the user's values.
		PlaybackState2.GapWidth = savedBrightness;
		PlaybackState2.GapHeight = savedContrast;
		PlaybackState2.ThreadCount = savedThreadCount;

		int pageHeight = 0;
		int pageCount = 0;
		// Paging applies only with SpecificTime and the FixedMatrix flag. The single sheet is then
		// stretched to hold every step-spaced grab and cut into pages after drawing.
		bool usePages = PlaybackState2.SpecificTime && FeatureFlags.FixedMatrix;
		if (usePages)
		{
			try
			{
				int framesPerPage = PlaybackState2.FullyCustomMatrix ? ThumbnailLayout.CountRowsWithoutFour(PlaybackState2.PresenceArray) : ResolveSpacing(columns);
				// Pages needed for every grab at SpecificStep. Example: 600 s, SpecificBeg 0, step
				// 10 and 12 cells per page give ceil(60 / 12) = 5. With a zero step, or if the
				// calculation throws, there are no pages.
				pageCount = (PlaybackState2.SpecificStep != 0) ? (int)Math.Ceiling((duration - PlaybackState2.SpecificBeg) / PlaybackState2.SpecificStep / framesPerPage) : 0;
			}
			catch
			{
				pageCount = 0;
			}
			pageHeight = sheetHeight;
			// The header is counted only once across the stacked pages. Example: page height 1000,
			// header 50 and 5 pages give 5000 − 4 × 50 = 4800.
			sheetHeight = sheetHeight * pageCount - headerOffset * (pageCount - 1);
		}

		PlaybackState2.ThumbnailBitmap = new Bitmap(sheetWidth, sheetHeight);
		PlaybackState2.ThumbnailGraphics = Graphics.FromImage(PlaybackState2.ThumbnailBitmap);
		PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
		IntPtr imagePtr = IntPtr.Zero;
		if (directShow)
		{
			// The graph is stopped here, and each grab below seeks and pauses it to render a
			// single still.
			PlaybackState2.MediaControl.Stop();
		}
		else
		{
			PlaybackState2.Renderer.MediaControl.Stop();
		}
		GC.Collect();
		// RetryCount is used further on as the top inset of the page label text.
		PlaybackState2.RetryCount = 8;
		int footerHeight = ResolveValue(headerHeight);
		double progress = 0.0;
		WriteProgressBar(progress);
		DrawBackground(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight, true);
		// PendingCount is the left and right inset of the page label: GapWidth + 1 when the gap is
		// wider than 8, otherwise 8.
		PlaybackState2.PendingCount = (PlaybackState2.GapWidth > 8) ? (PlaybackState2.GapWidth + 1) : 8;

		PlaybackState2.Preferences = null;
		// A ThumbnailSink is created only when both SeparateTiles and AnimatedGif are set. It is
		// started with the resolved output path, a repeat value of 0 and the built title, and
		// receives one buffered tile per captured frame.
		if (FeatureFlags.SeparateTiles && FeatureFlags.AnimatedGif)
		{
			PlaybackState2.Preferences = new ThumbnailSink();
		}
		if (PlaybackState2.Preferences != null)
		{
			bool isFallback = false;
			string outputPath = ResolveWithFallback(fileName, clipIndex, ref isFallback);
			PlaybackState2.Preferences.Start(outputPath);
			PlaybackState2.Preferences.SetRepeat(0);
			PlaybackState2.Preferences.SetTitle(BuildTitle());
		}

		int frameIndex = -1;
		int frameNumber = -1;
		Random random = new Random();
		// Each processed cell advances the progress bar by this much; 20 frames give 5 per cell.
		double progressStep = 100.0 / frameCount;
		// Index of the one cell that gets the mark overlay when paging is off. The range is the
		// sheet's cell count.
		int randomIndex = random.Next(layout.Items.Count);
		int thumbIndex = 0;
		bool retryDark = false;
		double displayTime = position;
		// Loop length: one sheet's worth of cells, or with paging every step-spaced grab across
		// all pages.
		int totalFrames = PlaybackState2.FullyCustomMatrix ? ThumbnailLayout.CountRowsWithoutFour(PlaybackState2.PresenceArray) : ResolveSpacing(columns);
		ArrayList markedIndices = new ArrayList();
		if (usePages)
		{
			int intervalFrames = 0;
			try
			{
				intervalFrames = (PlaybackState2.SpecificStep != 0) ? (int)Math.Ceiling((duration - PlaybackState2.SpecificBeg) / PlaybackState2.SpecificStep) : 0;
			}
			catch
			{
				intervalFrames = 0;
			}
			totalFrames = intervalFrames;
			frameCount = intervalFrames;
			progressStep = 100.0 / frameCount;
			for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
			{
				// One marked cell per page, drawn from that page's index range. Example: 12 cells
				// per page and 50 frames put the last page at 48–59, so picks are redrawn until
				// they land on 48 or 49, the frames that exist.
				int pick = random.Next(pageIndex * layout.Items.Count, (pageIndex + 1) * layout.Items.Count);
				while (pageIndex == pageCount - 1 && pick >= frameCount)
				{
					pick = random.Next(pageIndex * layout.Items.Count, (pageIndex + 1) * layout.Items.Count);
				}
				markedIndices.Add(pick);
			}
		}
		else
		{
			markedIndices.Add(randomIndex);
		}

		VTXBean record = new VTXBean();
		record.collection.Add(fileName);
		// A per-tile buffer is needed when tiles are saved or streamed separately (SeparateTiles)
		// or when Offset is nonzero. Offset 1 makes the buffer the video's full size, while any
		// other value makes it the tile size.
		bool useBuffer = FeatureFlags.SeparateTiles || PlaybackState2.Offset != 0;
		if (useBuffer)
		{
			PlaybackState2.BufferBitmap = (PlaybackState2.Offset == 1) ? new Bitmap(videoWidth, videoHeight) : new Bitmap(thumbWidth, thumbHeight);
			PlaybackState2.BufferGraphics = Graphics.FromImage(PlaybackState2.BufferBitmap);
			PlaybackState2.BufferGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
		}

		for (int frameCounter = 0; frameCounter < totalFrames; frameCounter++)
		{
			frameNumber++;
			// Checked before every grab so that stopping the worker aborts the whole sheet without
			// saving it.
			if (!PlaybackState2.IsWorkerRunning)
			{
				ReleaseRenderers();
				return false;
			}
			frameIndex++;
			savedPosition = position;
			var markers = AppState.Clips[(long)clipIndex].Frames;
			// A stored frame position for this cell, unless it is -1, overrides the computed time
			// for this cell only. The grid position is put back after drawing so later cells keep
			// their spacing.
			bool usedMarker = markers != null && markers.Count > 0 && thumbIndex < markers.Count && markers[thumbIndex].Position != -1.0;
			if (usedMarker)
			{
				position = markers[thumbIndex].Position;
			}
			displayTime = position;
			// 1 marks this cell for the overlay drawn by DrawMarkOverlay; this happens only when
			// SubstBlackFrames is on.
			int marked = (FeatureFlags.SubstBlackFrames && markedIndices.Contains(frameCounter)) ? 1 : 0;

			Bitmap frame = null;
			int retries = 0;
			// A grab time past the (possibly trimmed) duration skips capture. The frame stays
			// null, so the cell is left empty, but thumbIndex and progress still advance.
			while (position <= duration)
			{
				if (directShow)
				{
					PlaybackState2.MediaPositionControl.put_CurrentPosition(position);
				}
				else
				{
					IMediaPosition seekPosition = PlaybackState2.Renderer.FilterGraph as IMediaPosition;
					hr = seekPosition.put_CurrentPosition(position);
				}

				try
				{
					if (directShow)
					{
						PlaybackState2.MediaControl.Pause();
					}
					else
					{
						PlaybackState2.Renderer.MediaControl.Pause();
					}
				}
				catch (AccessViolationException)
				{
					if (fileName != null)
					{
						Logger.Log(Module1.gn<string>(1919296586u) + fileName + Module1.gl<string>(3578147546u), 2);
						Console.WriteLine(Module1.gj<string>(1859596425u) + fileName + Module1.gm<string>(1379457136u));
					}
					else
					{
						Logger.Log(Module1.gn<string>(4135822705u), 2);
						Console.WriteLine(Module1.gj<string>(2041035698u));
					}
					ReleaseRenderers();
					return false;
				}
				catch (Exception ex)
				{
					Logger.Log(Module1.gk<string>(2862118616u) + ex.StackTrace, 2);
					Console.WriteLine(Module1.gk<string>(2862118616u) + ex.StackTrace);
				}

				EventCode eventCode = 0;
				IntPtr param1 = IntPtr.Zero;
				IntPtr param2 = IntPtr.Zero;
				if (directShow)
				{
					// A 1 ms read first takes and frees any event already queued, so the wait
					// below responds to the state change just requested.
					PlaybackState2.MediaEventSource.GetEvent(out eventCode, out param1, out param2, 1);
					PlaybackState2.MediaEventSource.FreeEventParams(eventCode, param1, param2);
				}
				else
				{
					PlaybackState2.Renderer.MediaEvent.GetEvent(out eventCode, out param1, out param2, 1);
					PlaybackState2.Renderer.MediaEvent.FreeEventParams(eventCode, param1, param2);
				}

				int waitCount = 0;
				int waitLimit = 8;
				// Larger videos get more one-second waits for the Paused event. Since the do-while
				// runs while waitCount ≤ waitLimit, a 1920x1080 video waits for up to 15 events,
				// and anything under 640x480 waits for up to 9.
				if (videoWidth >= 640 && videoHeight >= 480)
				{
					waitLimit = 10;
				}
				if (videoWidth >= 1280 && videoHeight >= 720)
				{
					waitLimit = 12;
				}
				if (videoWidth >= 1920 && videoHeight >= 1080)
				{
					waitLimit = 14;
				}
				do
				{
					if (directShow)
					{
						PlaybackState2.MediaEventSource.GetEvent(out eventCode, out param1, out param2, 1000);
					}
					else
					{
						PlaybackState2.Renderer.MediaEvent.GetEvent(out eventCode, out param1, out param2, 1000);
					}
					waitCount++;
				}
				while (eventCode != EventCode.Paused && waitCount <= waitLimit);
				if (directShow)
				{
					PlaybackState2.MediaEventSource.FreeEventParams(eventCode, param1, param2);
				}
				else
				{
					PlaybackState2.Renderer.MediaEvent.FreeEventParams(eventCode, param1, param2);
				}

				int activeMode = GetActiveMode();
				if (activeMode == 0 || activeMode == 1)
				{
					if (activeMode == 0)
					{
						// The windowless renderers return a packed DIB: an info header followed by
						// pixels, with no file header.
						hr = PlaybackState2.WindowlessControl.GetCurrentImage(out imagePtr);
					}
					else
					{
						hr = PlaybackState2.WindowlessControl9.GetCurrentImage(out imagePtr);
					}
					DsError.ThrowExceptionForHR(hr);
					if (imagePtr != IntPtr.Zero)
					{
						BitmapInfoHeader infoHeader = new BitmapInfoHeader();
						Marshal.PtrToStructure(imagePtr, infoHeader);
						// The captured DIB is copied into a byte array prefixed with a
						// BitmapFileHeader so that ImageConverter can parse it as a bitmap file.
						// OffBits places the pixel data right after both headers, and both
						// unmanaged blocks are freed afterwards.
						int imageSize = infoHeader.ImageSize + infoHeader.Size;
						int fileHeaderSize = Marshal.SizeOf(typeof(BitmapFileHeader));
						IntPtr memPtr = Marshal.AllocCoTaskMem(imageSize + fileHeaderSize);
						BitmapInfoHeader dibHeader = (BitmapInfoHeader)Marshal.PtrToStructure(imagePtr, typeof(BitmapInfoHeader));
						BitmapFileHeader fileHeader = default(BitmapFileHeader);
						fileHeader.Type = 19778;
						fileHeader.Size = (uint)(imageSize + fileHeaderSize);
						fileHeader.Reserved1 = 0;
						fileHeader.Reserved2 = 0;
						fileHeader.OffBits = (uint)(fileHeaderSize + dibHeader.Size);
						Marshal.StructureToPtr(fileHeader, memPtr, false);
						byte[] buffer = new byte[imageSize + fileHeaderSize];
						Marshal.Copy(memPtr, buffer, 0, fileHeaderSize);
						Marshal.Copy(imagePtr, buffer, fileHeaderSize, imageSize);
						ImageConverter converter = new ImageConverter();
						Image image = (Image)converter.ConvertFrom(buffer);
						if (marked == 1)
						{
							Bitmap source = new Bitmap(image);
							frame = new Bitmap(thumbWidth, thumbHeight);
							DrawMarkOverlay(frame, source, thumbWidth, thumbHeight);
							source.Dispose();
						}
						else
						{
							frame = new Bitmap(image);
						}
						image.Dispose();
						converter = null;
						buffer = null;
						Marshal.FreeCoTaskMem(memPtr);
						memPtr = IntPtr.Zero;
						infoHeader = null;
						Marshal.FreeCoTaskMem(imagePtr);
						imagePtr = IntPtr.Zero;
						GC.Collect();
					}
				}
				else
				{
					imagePtr = PlaybackState2.Renderer.GrabFrame();
					frame = PlaybackState2.Renderer.ToBitmap(imagePtr);
					Marshal.FreeCoTaskMem(imagePtr);
					imagePtr = IntPtr.Zero;
					// Frames from Renderer.GrabFrame are flipped vertically, which is what
					// Rotate180FlipX amounts to, before any further use.
					frame.RotateFlip(RotateFlipType.Rotate180FlipX);
					if (marked == 1)
					{
						Bitmap source = new Bitmap(frame);
						frame = new Bitmap(thumbWidth, thumbHeight);
						DrawMarkOverlay(frame, source, thumbWidth, thumbHeight);
						source.Dispose();
					}
				}

				// With StrokeInside on, a dark frame is retried once, half an interval later.
				// Example: interval 10 and a dark frame at 30 retry at 35. frameIndex is
				// decremented so the retry reuses the same index, and retryDark later undoes the
				// half step.
				if (frame != null && PlaybackState2.StrokeInside && retries < 1 && IsDarkFrame(frame))
				{
					retries++;
					retryDark = true;
					frameIndex--;
					frame.Dispose();
					frame = null;
					position += interval / 2.0;
					continue;
				}
				break;
			}

			if (frame != null)
			{
				int perPage = PlaybackState2.FullyCustomMatrix ? ThumbnailLayout.CountRowsWithoutFour(PlaybackState2.PresenceArray) : ResolveSpacing(columns);
				// Maps the running cell index onto a page and a layout slot. Example: 12 cells per
				// page and thumbIndex 25 give page 2 and slot 1, shifted down by 2 × (pageHeight −
				// header).
				int page = (int)Math.Floor((double)thumbIndex / (double)perPage);
				Rectangle cell = ((PictureSizeVTM)layout.Items[thumbIndex - page * perPage]).rect;
				cell.Offset(0, (pageHeight - headerOffset) * page);
				// For DetailsPosition 2 or 3 every cell moves up by the header height. The same
				// two values, along with 0 and 2, also decide the alignment of the page label.
				if (PlaybackState2.DetailsPosition == 2 || PlaybackState2.DetailsPosition == 3)
				{
					cell.Offset(0, -headerOffset);
				}
				if (PlaybackState2.WhiteBorders)
				{
					// The white fill extends WhiteBordersSize past each side of the cell, into the
					// gap that was widened for it during layout.
					SolidBrush borderBrush = new SolidBrush(Color.White);
					PlaybackState2.ThumbnailGraphics.FillRectangle(borderBrush, new Rectangle(cell.X - PlaybackState2.WhiteBordersSize, cell.Y - PlaybackState2.WhiteBordersSize, cell.Width + PlaybackState2.WhiteBordersSize * 2, cell.Height + PlaybackState2.WhiteBordersSize * 2));
					borderBrush.Dispose();
				}
				if (PlaybackState2.GrayScale)
				{
					Bitmap adjusted = CloneBitmap(frame, 0f, 1f);
					DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref adjusted, cell, true);
					adjusted.Dispose();
				}
				else
				{
					DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref frame, cell, true);
				}
				if (PlaybackState2.DropShadow)
				{
					DrawBevelBox(cell);
				}
				if (PlaybackState2.StrokeInside)
				{
					DrawBorder(ref PlaybackState2.ThumbnailGraphics, cell);
				}
				if (PlaybackState2.TimeStamp)
				{
					DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, cell, displayTime);
				}
				if (FeatureFlags.CombineInOne)
				{
					PlaybackState2.PlaylistEntries.Add(new CaptureRegion(cell, displayTime));
				}
				// Each drawn cell is logged with its rectangle, mark flag, file and time. These
				// entries are later moved per page or stored for the clip.
				record.picturesSizes.Add(new PictureSizeVTM(cell, marked, fileName, displayTime));
			}

			// The order matters: the marker override is undone first, then the half-step dark
			// retry, and only then is the grid interval added.
			if (usedMarker)
			{
				position = savedPosition;
			}
			if (retryDark)
			{
				position -= interval / 2.0;
				retryDark = false;
			}
			position += interval;

			if (frame != null)
			{
				if (useBuffer)
				{
					// The tile is redrawn from scratch into the buffer with the same grayscale,
					// stroke and timestamp options, then finished by DrawAdjustedImage.
					Rectangle full = new Rectangle(0, 0, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height);
					DrawBackground(ref PlaybackState2.BufferGraphics, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height, false);
					if (PlaybackState2.GrayScale)
					{
						Bitmap copy = CloneBitmap(frame, 0f, 1f);
						DrawClippedFrame(ref PlaybackState2.BufferGraphics, ref copy, full, false);
						copy.Dispose();
					}
					else
					{
						DrawClippedFrame(ref PlaybackState2.BufferGraphics, ref frame, full, false);
					}
					if (PlaybackState2.StrokeInside)
					{
						DrawBorder(ref PlaybackState2.BufferGraphics, full);
					}
					if (PlaybackState2.TimeStamp)
					{
						DrawTextOverlay(ref PlaybackState2.BufferGraphics, full, displayTime);
					}
					DrawAdjustedImage(ref PlaybackState2.BufferGraphics, PlaybackState2.BufferBitmap.Width, PlaybackState2.BufferBitmap.Height);
					if (PlaybackState2.Offset != 0)
					{
						// For the separate tile save the record temporarily holds only this tile's
						// entry, then gets its sheet entries back. The time passed is position −
						// interval because position has already been advanced to the next grab.
						ArrayList sheetEntries = record.picturesSizes;
						record.picturesSizes = new ArrayList();
						record.picturesSizes.Add(new PictureSizeVTM(full, marked, fileName, displayTime));
						SaveThumbnail(ref PlaybackState2.BufferBitmap, fileName, clipIndex, false, frameIndex + frameNumber, position - interval, false, false, record);
						record.picturesSizes.Clear();
						record.picturesSizes = sheetEntries;
					}
					if (PlaybackState2.Preferences != null)
					{
						PlaybackState2.Preferences.AddFrame(PlaybackState2.BufferBitmap);
					}
				}
				// The captured frame is disposed only after both the sheet and the buffer have
				// been drawn from it.
				frame.Dispose();
			}

			thumbIndex++;
			progress += progressStep;
			WriteProgressBar(progress);
		}


		duration = originalDuration;
		// When the value from ComputeScaledValue differs from videoWidth, the details line shows
		// that value with videoHeight followed by videoWidth and videoHeight. Otherwise it shows
		// only videoWidth and videoHeight.
		double frameRate = ComputeScaledValue(fileName);
		if (frameRate != videoWidth)
		{
			object[] details = new object[7];
			details[0] = frameRate.ToString();
			details[1] = Module1.gj<string>(3816897525u);
			details[2] = videoHeight;
			details[3] = Module1.gm<string>(760149918u);
			details[4] = videoWidth;
			details[5] = Module1.gk<string>(939475467u);
			details[6] = videoHeight;
			DrawTextLine(fileName, headerHeight, sheetWidth, sheetHeight, string.Concat(details), duration);
		}
		else
		{
			DrawTextLine(fileName, headerHeight, sheetWidth, sheetHeight, string.Concat(videoWidth, Module1.gk<string>(939475467u), videoHeight), duration);
		}
		DrawInsetRectangle(new Rectangle(0, 0, sheetWidth - 1, sheetHeight - 1), footerHeight);
		DrawAdjustedImage(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight);

		if (PlaybackState2.Preferences != null)
		{
			// Finish is called only after every tile has been added; the sink is then cleared so
			// the next run starts without one.
			PlaybackState2.Preferences.Finish();
			PlaybackState2.Preferences = null;
		}

		bool alignLeft = PlaybackState2.DetailsPosition == 0 || PlaybackState2.DetailsPosition == 2;
		// Pages are cut from the tall sheet only when paging produced at least one page. Otherwise
		// the sheet is saved once with index -1.
		if (usePages && pageCount > 0)
		{
			if (PlaybackState2.WaterMark)
			{
				// In this branch the details area sits at the bottom of the tall sheet. That
				// bottom strip of footerTop pixels is copied to the foot of every page, and each
				// page takes a slice of pageHeight − headerHeight from the top, starting one pixel
				// down.
				int footerTop = headerHeight + PlaybackState2.ThreadCount / 2;
				int sliceHeight = pageHeight - headerHeight;
				for (int page = 0; page < pageCount; page++)
				{
					Bitmap pageBitmap = new Bitmap(sheetWidth, headerHeight + sliceHeight + PlaybackState2.ThreadCount / 2);
					Graphics pageGraphics = Graphics.FromImage(pageBitmap);
					VTXBean pageRecord = new VTXBean();
					pageRecord.collection.AddRange(record.collection);
					SolidBrush background = new SolidBrush(PlaybackState2.BgColor);
					pageGraphics.FillRectangle(background, 0, 0, pageBitmap.Width, pageBitmap.Height);
					if (page != pageCount - 1)
					{
						pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, sliceHeight), new Rectangle(0, page * sliceHeight + 1, sheetWidth, sliceHeight), GraphicsUnit.Pixel);
					}
					else
					{
						// The last page takes only what remains above the bottom strip, so it may
						// be shorter than a full slice.
						int lastHeight = sheetHeight - footerTop - page * sliceHeight;
						pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, lastHeight), new Rectangle(0, page * sliceHeight + 1, sheetWidth, lastHeight), GraphicsUnit.Pixel);
					}
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, pageHeight + PlaybackState2.ThreadCount / 2 - footerTop, sheetWidth, footerTop), new Rectangle(0, sheetHeight - footerTop, sheetWidth, footerTop), GraphicsUnit.Pixel);
					for (int entryIndex = 0; entryIndex < record.picturesSizes.Count; entryIndex++)
					{
						PictureSizeVTM entry = (PictureSizeVTM)record.picturesSizes[entryIndex];
						Rectangle entryRect = entry.rect;
						// Cells whose top edge falls inside this slice are copied into the page
						// record, moved up by the slice offset.
						if (entryRect.Y >= page * sliceHeight && entryRect.Y < (page + 1) * sliceHeight)
						{
							Rectangle moved = new Rectangle(entryRect.X, entryRect.Y - page * sliceHeight, entryRect.Width, entryRect.Height);
							pageRecord.picturesSizes.Add(new PictureSizeVTM(moved, entry.marked, entry.pathToVideo, entry.time));
						}
					}
					DrawAdjustedImage(ref pageGraphics, pageBitmap.Width, pageBitmap.Height);
					if (PlaybackState2.FileDetails)
					{
						int textHeight = GetTextHeight();
						RectangleF textArea = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(pageBitmap.Width - PlaybackState2.PendingCount * 2), (float)textHeight);
						SolidBrush textBrush = new SolidBrush(PlaybackState2.DetailsColor);
						string[] parts = new string[5];
						parts[0] = Module1.gm<string>(962120854u);
						// The label numbers are zero-padded to three digits, for example page 2 of
						// 5 becomes 002 and 005. Here the label is placed near the page's bottom
						// edge.
						parts[1] = PadWithZeros(page + 1, 3);
						parts[2] = Module1.gl<string>(2197881322u);
						parts[3] = PadWithZeros(pageCount, 3);
						parts[4] = Module1.gm<string>(1379457136u);
						string label = string.Concat(parts);
						Size labelSize = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
						int labelWidth = labelSize.Width;
						int labelY = pageBitmap.Height - textHeight - (int)textArea.Y;
						if (alignLeft)
						{
							TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle((int)textArea.X, labelY, (int)textArea.Width, (int)textArea.Height), textBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
						}
						else
						{
							TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle(pageBitmap.Width - labelWidth - PlaybackState2.PendingCount + 2, labelY, (int)textArea.Width, (int)textArea.Height), textBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
						}
						label = null;
					}
					// Each page is saved with its number and its own record, which repeats the
					// file list of the sheet record.
					SaveThumbnail(ref pageBitmap, fileName, clipIndex, false, page + 1, -1.0, true, false, pageRecord);
					pageBitmap.Dispose();
					pageGraphics.Dispose();
					pageRecord = null;
					GC.Collect();
				}
			}
			else
			{
				// In this branch the details area is at the top. Every page gets the sheet's top
				// headerTop strip, then its own slice taken from below that strip.
				int headerTop = footerHeight + PlaybackState2.ThreadCount / 2;
				int sliceHeight = pageHeight - footerHeight;
				for (int page = 0; page < pageCount; page++)
				{
					VTXBean pageRecord = new VTXBean();
					pageRecord.collection.AddRange(record.collection);
					Bitmap pageBitmap = new Bitmap(sheetWidth, footerHeight + sliceHeight + PlaybackState2.ThreadCount / 2);
					Graphics pageGraphics = Graphics.FromImage(pageBitmap);
					SolidBrush background = new SolidBrush(PlaybackState2.BgColor);
					pageGraphics.FillRectangle(background, 0, 0, pageBitmap.Width, pageBitmap.Height);
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, 0, sheetWidth, headerTop), new Rectangle(0, 0, sheetWidth, headerTop), GraphicsUnit.Pixel);
					pageGraphics.DrawImage(PlaybackState2.ThumbnailBitmap, new Rectangle(0, headerTop, sheetWidth, sliceHeight), new Rectangle(0, headerTop + page * sliceHeight, sheetWidth, sliceHeight), GraphicsUnit.Pixel);
					for (int entryIndex = 0; entryIndex < record.picturesSizes.Count; entryIndex++)
					{
						PictureSizeVTM entry = (PictureSizeVTM)record.picturesSizes[entryIndex];
						Rectangle entryRect = entry.rect;
						// The test includes the header strip, but only the slice offset is
						// subtracted, so the cells keep their place below the copied header.
						if (entryRect.Y >= headerTop + page * sliceHeight && entryRect.Y < headerTop + (page + 1) * sliceHeight)
						{
							Rectangle moved = new Rectangle(entryRect.X, entryRect.Y - page * sliceHeight, entryRect.Width, entryRect.Height);
							pageRecord.picturesSizes.Add(new PictureSizeVTM(moved, entry.marked, entry.pathToVideo, entry.time));
						}
					}
					DrawAdjustedImage(ref pageGraphics, pageBitmap.Width, pageBitmap.Height);
					if (PlaybackState2.FileDetails)
					{
						int textHeight = GetTextHeight();
						RectangleF textArea = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(pageBitmap.Width - PlaybackState2.PendingCount * 2), (float)textHeight);
						SolidBrush textBrush = new SolidBrush(PlaybackState2.DetailsColor);
						string[] parts = new string[5];
						parts[0] = Module1.gn<string>(19480084u);
						parts[1] = PadWithZeros(page + 1, 3);
						parts[2] = Module1.gk<string>(1583636167u);
						parts[3] = PadWithZeros(pageCount, 3);
						parts[4] = Module1.gj<string>(637217841u);
						string label = string.Concat(parts);
						Size labelSize = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
						int labelWidth = labelSize.Width;
						if (alignLeft)
						{
							// In this branch the page label is drawn at the top inset.
							TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle((int)textArea.X, (int)textArea.Y, (int)textArea.Width, (int)textArea.Height), textBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
						}
						else
						{
							TextRenderer.DrawText(pageGraphics, label, PlaybackState2.DetailsFont, new Rectangle(pageBitmap.Width - labelWidth - PlaybackState2.PendingCount + 2, (int)textArea.Y, (int)textArea.Width, (int)textArea.Height), textBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
						}
						label = null;
					}
					SaveThumbnail(ref pageBitmap, fileName, clipIndex, false, page + 1, -1.0, true, false, pageRecord);
					pageBitmap.Dispose();
					pageGraphics.Dispose();
					pageRecord = null;
				}
			}
		}
		else
		{
			SaveThumbnail(ref PlaybackState2.ThumbnailBitmap, fileName, clipIndex, true, -1, -1.0, false, false, record);
		}

		var clip = AppState.Clips[(long)clipIndex];
		// Stored against the clip's Ordinal: the full sheet size and the full cell record, even
		// when pages were saved.
		PlaybackState2.ThumbnailSizes[clip.Ordinal] = new Size(PlaybackState2.ThumbnailBitmap.Width, PlaybackState2.ThumbnailBitmap.Height);
		PlaybackState2.ThumbnailRecords[clip.Ordinal] = record;

		if (useBuffer)
		{
			PlaybackState2.BufferBitmap.Dispose();
		}
		record = null;
		// The sheet is released only once its header is drawn and it is saved.
		ReleaseRenderers();
		GC.Collect();

		if (fileName == null)
		{
			Logger.Log(Module1.gm<string>(129306125u), 2);
			Console.WriteLine(Module1.gm<string>(129306125u));
		}
		if (Logger.IsEnabled())
		{
			Logger.Log(Module1.gn<string>(2793050469u) + fileName + Module1.gj<string>(637217841u), 2);
		}
		// Console output happens only in verbose mode; the log line above only when logging is
		// enabled.
		if (Logger.IsVerbose())
		{
			Console.WriteLine(Module1.gj<string>(1324444030u) + fileName + Module1.gn<string>(129007138u));
		}
		return true;
	}

	/// <summary>
	/// Draws source scaled to width x height, then centres SplashForm.Thumbnail over it. A smaller
	/// overlay is offset by half the size difference, while a larger one is cropped by half the
	/// difference. Example: on a 320x180 target, a 100x100 overlay lands at (110, 40), and a
	/// 400x100 overlay shows its columns 40–359 across the full width.
	/// </summary>
	private static void DrawMarkOverlay(Bitmap target, Bitmap source, int width, int height)
	{
		Graphics graphics = Graphics.FromImage(target);
		Rectangle area = new Rectangle(0, 0, target.Width, target.Height);
		int overlayWidth = SplashForm.Thumbnail.Width;
		int overlayHeight = SplashForm.Thumbnail.Height;
		graphics.DrawImage(source, new Rectangle(0, 0, width, height));
		int diffX = Math.Abs(overlayWidth - area.Width);
		int diffY = Math.Abs(overlayHeight - area.Height);
		int offsetX = (overlayWidth < area.Width) ? (diffX / 2) : 0;
		int offsetY = (overlayHeight < area.Height) ? (diffY / 2) : 0;
		int drawWidth = (overlayWidth > area.Width) ? area.Width : overlayWidth;
		int drawHeight = (overlayHeight > area.Height) ? area.Height : overlayHeight;
		Rectangle destination = new Rectangle(area.X + offsetX, area.Y + offsetY, drawWidth, drawHeight);
		offsetX = (overlayWidth > area.Width) ? (diffX / 2) : 0;
		offsetY = (overlayHeight > area.Height) ? (diffY / 2) : 0;
		Rectangle sourceRect = new Rectangle(offsetX, offsetY, drawWidth, drawHeight);
		graphics.DrawImage(SplashForm.Thumbnail, destination, sourceRect, GraphicsUnit.Pixel);
		graphics.Dispose();
	}

	/// <summary>
	/// Locks the frame as 24-bit RGB and adds the three channel values of pixels to a running
	/// total. maxChannel is carried across pixels and never reset, so pixels are added only once
	/// some channel seen so far has reached 50. The total is divided by all pixels, giving a 0–765
	/// scale, and the frame counts as dark at 65 or below. A uniform (30,30,30) frame scores 0 and
	/// is dark, while (60,60,60) scores 180 and is not.
	/// </summary>
	private static unsafe bool IsDarkFrame(Bitmap frame)
	{
		BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
		long brightness = 0;
		int pixelCount = 0;
		int maxChannel = 0;
		byte* pixel = (byte*)(void*)data.Scan0;
		for (int row = 0; row < data.Height; row++)
		{
			for (int column = 0; column < data.Width; column++)
			{
				if (pixel[0] > maxChannel)
				{
					maxChannel = pixel[0];
				}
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
					brightness += pixel[0];
					brightness += pixel[1] + pixel[2];
				}
				pixelCount++;
				pixel += 3;
			}
			// Skips the padding at the end of each row, since Stride can exceed three bytes times
			// the width.
			pixel += data.Stride - data.Width * 3;
		}
		if (pixelCount > 0)
		{
			brightness /= pixelCount;
		}
		frame.UnlockBits(data);
		return brightness <= 65;
	}
}
