/*
 * Runs one batch over every clip in AppState.Clips. It resets each clip, then takes the rows of
 * AppState.ClipTable in order and makes each file: TryExecute goes first, then ProcessWork or
 * HandleWork, with RunJob as a fallback. Each clip's Status, HasPreview and IsActive record the
 * result. After the loop it restores the global settings from the backup bean. Depending on
 * FeatureFlags it then stitches the per-file cells into contact-sheet pages, writes two combined
 * report files and prints a summary. All state is shared through static PlaybackState2, AppState
 * and FeatureFlags, so the steps must run in this order: the arrays are sized before the loop, and
 * Ordinal is set in the loop before the sheet step reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoThumbnailsMaker;
using VideoThumbnailsMaker.Beans;

public partial class MainForm : Form
{
	/// <summary>
	/// i is handed by ref to ProcessWork, HandleWork and RunJob. isReady is read once at the start
	/// and then steers every branch below that differs between the two run types.
	/// </summary>
	public static void ProcessVideos(BackgroundJob e, DoWorkEventArgs i)
	{
		// Holds a snapshot of the global settings taken before any clip's own settings overwrite
		// them; the snapshot is written back after the loop.
		SettingsBean by = null;
		// When isReady is false the run does extra work: it prints a notice, saves the sample
		// list, chooses a scan mode per file, marks each file processed and stores the summary in
		// ThumbnailDirectory.
		bool isReady = PlaybackState2.IsReady;

		Console.BackgroundColor = ConsoleColor.Black;
		Console.ForegroundColor = ConsoleColor.Green;
		InitializeEnvironment();
		if (Logger.IsVerbose()) {
			Logger.Log("", 0);
			Logger.Log(Module1.gm<string>(1167945288u), 1);
			Console.WriteLine("");
		}
		if (!isReady) {
			Console.WriteLine(Module1.gn<string>(1502212362u));
		}
		// The SplashForm's Width and Height later give the placeholder cell size for any clip that
		// has no preview.
		ActiveJob = new SplashForm();
		// Starts as NonProcessed; the sheet step's finally block turns it into True when no save
		// result replaced it.
		PlaybackState2.ThumbnailOptions = ThumbnailResult.NonProcessed;

		// Guards the contact sheet step. If allocating the arrays throws, files are still
		// processed but no sheet is made.
		bool arraysReady = false;
		try {
			// Both arrays get one slot per clip, and the slot number is the clip's Ordinal, 0 to
			// Count-1, assigned in the main loop.
			PlaybackState2.ThumbnailSizes = new Size[AppState.Clips.Count];
			PlaybackState2.ThumbnailRecords = new VTXBean[AppState.Clips.Count];
			arraysReady = true;
		}
		catch (Exception) {
			Logger.Log(Module1.gn<string>(3580653539u), Logger.Error);
			Console.WriteLine(Module1.gn<string>(3580653539u));
		}

		// backup of the settings for recovery after a crash
		if (isReady || SettingsStore.Load()) {
			by = new SettingsBean();
			by.SetBeanFromGlobals();
		} else {
			// Reached only when isReady is false and Load fails; the settings are saved and loaded
			// again so the snapshot below is taken from stored values.
			SettingsStore.Save();
			SettingsStore.Load();
			by = new SettingsBean();
			by.SetBeanFromGlobals();
		}

		// Reset every clip before the run: the old preview image is disposed, the status goes back
		// to Non_Processed and the clip is active again, so nothing from a previous run leaks into
		// this one.
		PlaybackState2.RecentFiles.Clear();
		// CurrentFrame is raised once for each failed or aborted clip and lowered for each skipped
		// one during the run.
		PlaybackState2.CurrentFrame = 0;
		foreach (int p in AppState.Clips.Keys) {
			AppState.Clips[p].HasPreview = false;
			if (AppState.Clips[p].Preview != null) {
				DisposeImage(AppState.Clips[p].Preview);
			}
			AppState.Clips[p].Preview = null;
			AppState.Clips[p].Status = VideoThumbnailsMaker.RenderBeanReturnCode.Non_Processed;
			AppState.Clips[p].IsActive = true;
		}

		// Refreshes the table rows of every clip so the reset values show before processing
		// starts.
		TableOperations.FillRows(AppState.Clips.Keys.ToList());
		RefreshIndex();

		if (!isReady) {
			// list of the files to process
			try {
				// Paths are collected in table row order. The index column of each row gives the
				// clip key.
				string[] sampleFileNames = new string[AppState.Clips.Count];
				int sampleCpt = 0;
				foreach (DataRow s in AppState.ClipTable.Rows) {
					// The column holds a boxed long, so it is unboxed to long first and then
					// narrowed; unboxing straight to int would throw InvalidCastException.
					int sampleIndex = (int)(long)s[Module1.gn<string>(95157303u)];
					sampleFileNames[sampleCpt++] = AppState.Clips[sampleIndex].FilePath;
				}
				SettingsStore.SaveSampleList(sampleFileNames);
				// The saved list no longer needs the local copy, so its entries are cleared.
				for (sampleCpt = 0; sampleCpt < sampleFileNames.Length; sampleCpt++) {
					sampleFileNames[sampleCpt] = null;
				}
				sampleFileNames = null;
			} catch (Exception) {
				// Failing to save the list is only logged; the run continues without it.
				Logger.Log(Module1.gk<string>(4111745298u), 2);
				Console.WriteLine(Module1.gk<string>(4111745298u));
			}
		}

		// begin
		if (AppState.ClipTable.Rows != null) {
			ConsoleColor col = Console.ForegroundColor;
			Console.ForegroundColor = ConsoleColor.Cyan;
			// The message form depends on the count: one row gets the first message and more rows
			// the second. Zero rows prints nothing.
			if (AppState.ClipTable.Rows.Count == 1) {
				Console.WriteLine(string.Concat(Module1.gk<string>(2456306443u), (object)AppState.ClipTable.Rows.Count, Module1.gn<string>(288005772u)));
			} else if (AppState.ClipTable.Rows.Count > 0) {
				Console.WriteLine(string.Concat(Module1.gn<string>(2302164126u), (object)AppState.ClipTable.Rows.Count, Module1.gm<string>(357011095u)));
			}
			Console.ForegroundColor = col;
		}

		// numero counts the files started. Ordinal takes its value before the increment, which is
		// 0-based, while messages show it after, which is 1-based. For example, the first row gets
		// Ordinal 0 and is shown as 1.
		int numero = 0;
		// Declared outside the loop, so after the loop it holds the last file's result, which the
		// sheet step checks for Aborted.
		ThumbnailResult erreur = ThumbnailResult.True;
		foreach (DataRow res in AppState.ClipTable.Rows) {
			int index = (int)(long)res[Module1.gn<string>(95157303u)];
			// Ordinal is the clip's position in processing order; the sheet step maps slots back
			// to clips through it.
			AppState.Clips[index].Ordinal = numero;
			PlaybackState2.PlaylistEntries.Clear();
			string fileName = Path.GetFileName(AppState.Clips[index].FilePath);

			// The parts join the 1-based counter and the clip total with
			// ConfigInitializer.Separator; the resulting text is stored in ThumbnailDirectory.
			object[] titleParts = new object[7];
			titleParts[0] = Module1.gm<string>(3194810332u);
			titleParts[1] = ++numero;
			titleParts[2] = Module1.gl<string>(2205605062u);
			titleParts[3] = ConfigInitializer.Separator;
			titleParts[4] = Module1.gl<string>(2205605062u);
			titleParts[5] = AppState.Clips.Count;
			titleParts[6] = Module1.gl<string>(2205605062u);
			string title = string.Concat(titleParts);
			PlaybackState2.ThumbnailDirectory = title;
			title = null;
			PlaybackState2.FileExtension = fileName;
			// ThumbnailWidth is given the row's position within the table, not a pixel width.
			PlaybackState2.ThumbnailWidth = AppState.ClipTable.Rows.IndexOf(res);
			PlaybackState2.OutputDirectory = "";

			Console.BackgroundColor = ConsoleColor.Black;
			Console.ForegroundColor = ConsoleColor.White;
			Console.WriteLine("");
			Console.WriteLine(string.Concat(Module1.gl<string>(15900352u), numero.ToString(), Module1.gl<string>(3150859185u), fileName));
			Console.ForegroundColor = ConsoleColor.Gray;
			if (Logger.IsLogEnabled()) {
				string[] logParts = new string[5];
				logParts[0] = Module1.gl<string>(15900352u);
				logParts[1] = numero.ToString();
				logParts[2] = Module1.gn<string>(2909267421u);
				logParts[3] = fileName;
				logParts[4] = Module1.gk<string>(2586073207u);
				Logger.Log(string.Concat(logParts), 1);
			}
			// The file name goes to the pipe, and WaitForPipeDrain blocks until the reader has
			// taken it, so messages stay in step with processing.
			if (PlaybackState2.IsPipeConnected) {
				PlaybackState2.PipeWriter.WriteLine(string.Concat(Module1.gn<string>(1428410243u), fileName));
				PlaybackState2.PipeWriter.Flush();
				PlaybackState2.Pipe.WaitForPipeDrain();
			}

			bool recursif = false;
			bool recursifSub = false;
			PlaybackState2.TotalFrames = 0;
			// ThumbnailHeight is given the engine id for this file.
			PlaybackState2.ThumbnailHeight = FeatureFlags.EngineID;

			// scan mode
			if (!isReady) {
				// Maps the engine id to a mode: 1 gives 0, 2 gives 4 and 3 gives 5. Any other id
				// gives 4 when it differs from SecondaryEngineID and -1 when it equals it.
				if (FeatureFlags.EngineID == 1)
					ThumbnailGenerator.SetActiveMode(0);
				else if (FeatureFlags.EngineID == 2)
					ThumbnailGenerator.SetActiveMode(4);
				else if (FeatureFlags.EngineID == 3)
					ThumbnailGenerator.SetActiveMode(5);
				else if (FeatureFlags.EngineID != FeatureFlags.SecondaryEngineID)
					ThumbnailGenerator.SetActiveMode(4);
				else
					ThumbnailGenerator.SetActiveMode(-1);
			}

			// fullRender is true whenever SecondaryEngineID is set to anything but -1.
			bool fullRender = false;
			if (FeatureFlags.SecondaryEngineID != -1) {
				fullRender = true;
			}
			// Reset for each file so that a previous file's Aborted or Skipped result is not
			// carried over.
			erreur = ThumbnailResult.True;
			// recursif is true when the attempt failed. recursifSub is filled by reference and
			// passed on to HandleWork.
			recursif = TryExecute(AppState.Clips[index].FilePath, index, PlaybackState2.RenderMode, ref recursifSub, isReady);

			// The file is made when TryExecute opened it (it returns true on failure), or always
			// when SecondaryEngineID asks for a full render.
			if ((!recursif) || fullRender) {
				#region first mode
				// The inner catch turns any exception into a failure (recursif true) with a
				// mode-specific message. The outer finally then decides whether RunJob gets a
				// second attempt.
				try {
					try {
						// A clip with settings of its own is made with them, any other with the
						// global ones; modes 4 and 5 go to ProcessWork, the others to HandleWork,
						// as in RunJob.
						if (AppState.Clips[index].NeedsRender) {
							AppState.Clips[index].Settings.SetGlobalsFromBean();
						} else {
							by.SetGlobalsFromBean();
						}
						if (PlaybackState2.RenderMode == 4 || PlaybackState2.RenderMode == 5) {
							if (PlaybackState2.RenderMode == 4) {
								Logger.Log(Module1.gk<string>(1924731264u), 2);
								Console.WriteLine(Module1.gn<string>(2237881303u));
							} else if (PlaybackState2.RenderMode == 5) {
								Logger.Log(Module1.gk<string>(3804675937u), 2);
								Console.WriteLine(Module1.gl<string>(250778984u));
							}
							recursif = ProcessWork(ref i, fullRender, AppState.Clips[index].FilePath, index, ref erreur, isReady);
						} else {
							recursif = HandleWork(ref i, fullRender, AppState.Clips[index].FilePath, index, ref erreur, recursifSub, isReady);
						}
						// On the normal path the layout manager is closed as soon as the work
						// returns.
						if (PlaybackState2.LayoutManager != null) {
							PlaybackState2.LayoutManager.Close();
						}
					}
					catch (Exception) {
						// The message depends on RenderMode, and fullRender appends an extra part;
						// a mode other than -1, 0, 4 or 5 logs nothing but is still counted as a
						// failure.
						if (PlaybackState2.RenderMode == -1) {
							Logger.Log(string.Concat(Module1.gl<string>(3806719482u), fullRender ? Module1.gm<string>(579669953u) : ""), 2);
							Console.WriteLine(string.Concat(Module1.gm<string>(471987280u), fullRender ? Module1.gn<string>(1980750011u) : ""));
						} else if (PlaybackState2.RenderMode == 0) {
							Logger.Log(string.Concat(Module1.gk<string>(2997055349u), fullRender ? Module1.gn<string>(1980750011u) : ""), 2);
							Console.WriteLine(string.Concat(Module1.gm<string>(1428929541u), fullRender ? Module1.gn<string>(1980750011u) : ""));
						} else if (PlaybackState2.RenderMode == 4) {
							Logger.Log(string.Concat(Module1.gk<string>(1280903176u), fullRender ? Module1.gj<string>(4190449480u) : ""), 2);
							Console.WriteLine(string.Concat(Module1.gl<string>(2022667044u), fullRender ? Module1.gk<string>(157039500u) : ""));
						} else if (PlaybackState2.RenderMode == 5) {
							Logger.Log(string.Concat(Module1.gj<string>(2752683432u), fullRender ? Module1.gm<string>(579669953u) : ""), 2);
							Console.WriteLine(string.Concat(Module1.gm<string>(4276017953u), fullRender ? Module1.gn<string>(1980750011u) : ""));
						}
						recursif = true;
					}
				}
				finally {
					// A failed file is retried with RunJob only when AnimatedPNG is on and the
					// result is not ReadOnly. Without fullRender an Aborted result also skips the
					// retry. RunJob's result replaces recursif.
					if (recursif) {
						if (PlaybackState2.LayoutManager != null) {
							PlaybackState2.LayoutManager.Close();
						}
						if (PlaybackState2.AnimatedPNG && erreur != ThumbnailResult.ReadOnly) {
							if (fullRender || erreur != ThumbnailResult.Aborted) {
								recursif = RunJob(ref i, AppState.Clips[index].FilePath, index, ref erreur, isReady);
							}
						}
					}
				}
				#endregion
			}

			#region outcome of the file
			if (recursif) {
				// Without AnimatedPNG a failure deactivates the clip. Aborted and ReadOnly keep
				// their own status; every other result becomes Failed.
				if (!PlaybackState2.AnimatedPNG) {
					AppState.Clips[index].IsActive = false;
					AppState.Clips[index].HasPreview = false;
					if (erreur == ThumbnailResult.Aborted)
						AppState.Clips[index].Status = VideoThumbnailsMaker.RenderBeanReturnCode.Aborted;
					else if (erreur != ThumbnailResult.ReadOnly)
						AppState.Clips[index].Status = VideoThumbnailsMaker.RenderBeanReturnCode.Failed;
					else
						AppState.Clips[index].Status = VideoThumbnailsMaker.RenderBeanReturnCode.ReadOnly;
					PlaybackState2.CurrentFrame++;
				} else {
					// With AnimatedPNG the layout manager's entries are finished according to
					// AnimationFormatID. Formats 2 and 3 also set OutputDirectory, and the manager
					// is closed in every case.
					if (PlaybackState2.LayoutManager != null) {
						if (PlaybackState2.LayoutManager.Entries != null && PlaybackState2.LayoutManager.Entries.Count > 0) {
							if (FeatureFlags.AnimationFormatID == 1) {
								PlaybackState2.LayoutManager.AddEntry(index);
							} else if (FeatureFlags.AnimationFormatID == 2) {
								PlaybackState2.LayoutManager.InsertEntry(index);
								PlaybackState2.OutputDirectory = Module1.gj<string>(230864458u);
							} else if (FeatureFlags.AnimationFormatID == 3) {
								PlaybackState2.LayoutManager.UpdateEntry(index);
								PlaybackState2.OutputDirectory = string.Concat(Module1.gk<string>(3273100758u), ConfigInitializer.AppFolder, Module1.gn<string>(1580829279u));
							}
						}
						PlaybackState2.LayoutManager.Close();
					}
					// ResolveWithFallback gets a local flag that starts as false.
					if (FeatureFlags.AnimatedGif) {
						bool resolved = false;
						ThumbnailGenerator.ResolveWithFallback(AppState.Clips[index].FilePath, index, ref resolved);
					}
					// The progress bar is reset to zero only when Preferences exist.
					if (PlaybackState2.Preferences != null) {
						ThumbnailGenerator.WriteProgressBar(0d);
					}
				}
			} else {
				// SelectedIndex is raised once per file that was made. The layout manager is
				// closed here only when the result is True.
				PlaybackState2.SelectedIndex++;
				if (erreur == ThumbnailResult.True && PlaybackState2.LayoutManager != null) {
					PlaybackState2.LayoutManager.Close();
				}
			}

			fileName = null;
			// Graph resources and memory are released after each file, before the next one opens.
			ThumbnailGenerator.ReleaseGraph();
			System.GC.Collect();

			// The sweep marks as Aborted every clip without a preview that is not ReadOnly or
			// Failed, and raises CurrentFrame for each of them. Clips already finished have
			// HasPreview set, so they keep their status.
			if (erreur == ThumbnailResult.Aborted) {
				// the job was cancelled: every waiting file is aborted
				List<long> List = new List<long>();
				foreach (long p in AppState.Clips.Keys) {
					if (!AppState.Clips[p].HasPreview && AppState.Clips[p].Status != VideoThumbnailsMaker.RenderBeanReturnCode.ReadOnly && AppState.Clips[p].Status != VideoThumbnailsMaker.RenderBeanReturnCode.Failed) {
						List.Add(p);
						AppState.Clips[p].IsActive = false;
						AppState.Clips[p].Status = VideoThumbnailsMaker.RenderBeanReturnCode.Aborted;
						PlaybackState2.CurrentFrame++;
					}
				}
				TableOperations.FillRows(List);
				List = null;
				RefreshIndex();
				// The loop stops only when the current file also failed; otherwise it goes on to
				// the next row even after an abort.
				if (recursif) {
					break;
				}
			} else if (!recursif) {
				// Only a file that was made gets a preview and Success; a failed one keeps the
				// status given above.
				List<long> List4 = new List<long>();
				// The row is refreshed once before the status changes and again after it.
				List4.Add((long)index);
				TableOperations.FillRows(List4);
				List4 = null;

				AppState.Clips[index].HasPreview = true;
				// A skipped file still gets HasPreview, but its status is Skip and CurrentFrame is
				// lowered by one.
				if (erreur == ThumbnailResult.Skipped) {
					AppState.Clips[index].Status = VideoThumbnailsMaker.RenderBeanReturnCode.Skip;
					PlaybackState2.CurrentFrame--;
					Logger.Log(Module1.gl<string>(2445987115u), 1);
					Console.WriteLine(Module1.gm<string>(4109321963u));
					List<long> List2 = new List<long>();
					List2.Add((long)index);
					TableOperations.FillRows(List2);
					List2 = null;
				} else {
					AppState.Clips[index].Status = VideoThumbnailsMaker.RenderBeanReturnCode.Success;
					List<long> List3 = new List<long>();
					List3.Add((long)index);
					TableOperations.FillRows(List3);
					List3 = null;
				}
				RefreshIndex();
			}
			#endregion

			// Each file is marked processed as soon as it is done, so the saved list tracks
			// progress; a failure to mark it is only logged.
			if (!isReady) {
				#region Processing interface
				try {
					SettingsStore.MarkProcessed(index);
				} catch (Exception) {
					Logger.Log(Module1.gk<string>(1617661903u), 2);
					Console.WriteLine(Module1.gk<string>(1617661903u));
				}
				#endregion
			}
			#region debug out
			// After each file its final status is sent over the pipe, and the method waits for the
			// reader.
			if (PlaybackState2.IsPipeConnected) {
				PlaybackState2.PipeWriter.WriteLine(string.Concat(Module1.gj<string>(2552913311u), AppState.Clips[index].Status.ToString()));
				PlaybackState2.PipeWriter.Flush();
				PlaybackState2.Pipe.WaitForPipeDrain();
			}
			#endregion
		}

		// The global design is put back once clips with designs of their own were made.
		if (by != null) {
			by.SetGlobalsFromBean();
		}
		by = null;

		// generate the contact sheets
		if (arraysReady && FeatureFlags.CombineInOne && FeatureFlags.VtxExt && erreur != ThumbnailResult.Aborted) {
			// The sheet step runs only when arraysReady, CombineInOne and VtxExt are all set and
			// the last file's result is not Aborted. Unless isReady is set, a new SplashForm
			// replaces ActiveJob when SplashForm.Thumbnail exists.
			if (!isReady && SplashForm.Thumbnail != null) {
				ActiveJob = new SplashForm();
			}

			// perPage is CombineParam only with ClassicOutput and a nonzero value; otherwise all
			// slots go on one page. For example, 10 slots with perPage 4 give Ceiling(2.5) = 3
			// pages: slots 0-3, 4-7 and 8-9. With no slots and perPage 0, perPage becomes 1 and
			// there is one page.
			int perPage = FeatureFlags.CombineParam;
			if (!FeatureFlags.ClassicOutput || perPage == 0) {
				perPage = PlaybackState2.ThumbnailSizes.Length;
			}
			int pages = 1;
			if (perPage != 0) {
				pages = (int)Math.Ceiling((double)PlaybackState2.ThumbnailSizes.Length / (double)perPage);
			} else {
				perPage++;
			}

			for (int page = 0; page < pages; page++) {
				Bitmap picture = null;
				Graphics g = null;
				int progress = 1;
				ThumbnailGenerator.WriteProgressBar(progress);
				PlaybackState2.FileExtension = ConfigInitializer.DefaultExtension;

				object[] pageParts = new object[7];
				pageParts[0] = Module1.gm<string>(3194810332u);
				pageParts[1] = page + 1;
				pageParts[2] = Module1.gk<string>(3514787819u);
				pageParts[3] = ConfigInitializer.Separator;
				pageParts[4] = Module1.gk<string>(3514787819u);
				pageParts[5] = pages;
				pageParts[6] = Module1.gn<string>(3700618238u);
				// The page title joins the 1-based page number and the page count with the
				// separator.
				PlaybackState2.ThumbnailDirectory = string.Concat(pageParts);

				// This is the placeholder cell size used for clips that have no preview.
				Size image_size = new Size(ActiveJob.Width, ActiveJob.Height);
				try {
					try {
						int max_width = 0;
						int max_height = 0;

						#region init arrays total size
						// The first pass only measures: it finds the canvas size from the sizes of
						// the cells on this page.
						for (int slot = page * perPage; slot < (page + 1) * perPage; slot++) {
							if (slot >= PlaybackState2.ThumbnailSizes.Length)
								continue;

							int slotKey = 0;
							// Finds the clip whose Ordinal equals the slot. If none matches, key 0
							// is used.
							foreach (int p in AppState.Clips.Keys) {
								if (AppState.Clips[p].Ordinal == slot)
									slotKey = p;
							}

							// A clip without a preview, unless it is ReadOnly, takes the
							// placeholder size, and its stored picture rectangles are cleared so
							// none reach the sheet's record.
							bool missing = !AppState.Clips[slotKey].HasPreview;
							if (AppState.Clips[slotKey].Status == VideoThumbnailsMaker.RenderBeanReturnCode.ReadOnly)
								missing = false;
							if (missing) {
								PlaybackState2.ThumbnailSizes[slot] = image_size;
								if (PlaybackState2.ThumbnailRecords[slot] != null && PlaybackState2.ThumbnailRecords[slot].picturesSizes != null)
									PlaybackState2.ThumbnailRecords[slot].picturesSizes.Clear();
							}

							// A cell with zero width or height adds nothing to the canvas.
							if (PlaybackState2.ThumbnailSizes[slot].Width == 0)
								continue;
							if (PlaybackState2.ThumbnailSizes[slot].Height == 0)
								continue;

							// Horizontally lays cells out side by side: widths add up and the height is
							// the tallest cell. Otherwise cells stack: heights add up and the
							// width is the widest. For example, cells of 320x180 and 640x360 give
							// 960x360 side by side, or 640x540 stacked.
							if (FeatureFlags.Horizontally) {
								max_width += PlaybackState2.ThumbnailSizes[slot].Width;
								if (PlaybackState2.ThumbnailSizes[slot].Height > max_height)
									max_height = PlaybackState2.ThumbnailSizes[slot].Height;
							} else {
								max_height += PlaybackState2.ThumbnailSizes[slot].Height;
								if (PlaybackState2.ThumbnailSizes[slot].Width > max_width)
									max_width = PlaybackState2.ThumbnailSizes[slot].Width;
							}
						}
						#endregion

						// create image
						picture = new Bitmap(max_width, max_height);
						// Bicubic interpolation smooths each cell as it is scaled into its
						// rectangle.
						g = Graphics.FromImage(picture);
						g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

						// draw cells images
						int offset = 0;
						// The second pass draws each cell at a running offset along the layout
						// axis, in the same slot order as the first pass.
						for (int slot = page * perPage; slot < (page + 1) * perPage; slot++) {
							if (slot >= PlaybackState2.ThumbnailSizes.Length)
								continue;

							// The division is truncated before the multiply. With perPage 4 the
							// progress goes 25, 50, 75, 100; with perPage 3 it goes 33, 66, 99.
							progress = (int)(100d / perPage) * (slot - page * perPage + 1);
							ThumbnailGenerator.WriteProgressBar(progress);

							Bitmap cell = null;
							// RenderPageImage is told to draw a blank cell for clips without a
							// preview. A null cell skips the slot without moving the offset.
							foreach (int p in AppState.Clips.Keys) {
								if (AppState.Clips[p].Ordinal == slot) {
									bool blank = !AppState.Clips[p].HasPreview;
									if (AppState.Clips[p].Status == VideoThumbnailsMaker.RenderBeanReturnCode.ReadOnly)
										blank = false;
									cell = ThumbnailGenerator.RenderPageImage(AppState.Clips[p].FilePath, p, slot, blank);
								}
							}
							if (cell == null)
								continue;

							if (FeatureFlags.Horizontally)
								g.DrawImage(cell, new Rectangle(offset, 0, PlaybackState2.ThumbnailSizes[slot].Width, PlaybackState2.ThumbnailSizes[slot].Height));
							else
								g.DrawImage(cell, new Rectangle(0, offset, PlaybackState2.ThumbnailSizes[slot].Width, PlaybackState2.ThumbnailSizes[slot].Height));

							// The recorded picture rectangles are moved into sheet coordinates.
							// For example, at offset 320 a rectangle with X 10 becomes X 330 in
							// horizontal layout.
							if (PlaybackState2.ThumbnailRecords[slot] != null && PlaybackState2.ThumbnailRecords[slot].picturesSizes != null) {
								for (int x = 0; x < PlaybackState2.ThumbnailRecords[slot].picturesSizes.Count; x++) {
									Rectangle r = ((PictureSizeVTM)PlaybackState2.ThumbnailRecords[slot].picturesSizes[x]).rect;
									if (FeatureFlags.Horizontally)
										r.X += offset;
									else
										r.Y += offset;
									((PictureSizeVTM)PlaybackState2.ThumbnailRecords[slot].picturesSizes[x]).rect = r;
								}
							}

							if (FeatureFlags.Horizontally)
								offset += PlaybackState2.ThumbnailSizes[slot].Width;
							else
								offset += PlaybackState2.ThumbnailSizes[slot].Height;
							// Each cell is disposed right after it is drawn, so only the canvas
							// stays in memory.
							cell.Dispose();
						}

						// output path of the sheet
						DirectoryInfo df = new DirectoryInfo((string)AppState.ClipTable.Rows[0][Module1.gk<string>(4126589981u)]);
						string sheetName = Module1.gn<string>(2114130455u);
						string sheetPath = string.Concat(Path.GetDirectoryName((string)AppState.ClipTable.Rows[0][Module1.gk<string>(4126589981u)]), Module1.gk<string>(3995989618u), df.Parent.Name, sheetName);

						// When the slots are split across pages, each page gets a number label and
						// is saved on its own; otherwise one sheet holds everything.
						if (perPage != PlaybackState2.ThumbnailSizes.Length) {
							// page number
							string[] labelParts = new string[5];
							labelParts[0] = Module1.gj<string>(1693774495u);
							labelParts[1] = ThumbnailGenerator.PadWithZeros(page + 1, 3);
							labelParts[2] = Module1.gk<string>(1583636167u);
							labelParts[3] = ThumbnailGenerator.PadWithZeros(pages, 3);
							labelParts[4] = Module1.gl<string>(3578147546u);
							string label = string.Concat(labelParts);

							int textHeight = ThumbnailGenerator.GetTextHeight();
							// The label band starts at the left and top margins and spans the
							// width minus both side margins; with DetailsPosition zero the text is
							// right-aligned against the right margin instead.
							RectangleF area = new RectangleF((float)PlaybackState2.PendingCount, (float)PlaybackState2.RetryCount, (float)(picture.Width - PlaybackState2.PendingCount * 2), (float)textHeight);
							using (SolidBrush solidBrush = new SolidBrush(PlaybackState2.DetailsColor)) {
								Size sizeText = TextRenderer.MeasureText(label, PlaybackState2.DetailsFont);
								int textWidth = sizeText.Width;
								// When the label is right-aligned, its x is the width minus the
								// text width minus the margin, plus 2. For example, width 1000,
								// text 120 and margin 10 give 872.
								if (PlaybackState2.DetailsPosition != 0)
									TextRenderer.DrawText(g, label, PlaybackState2.DetailsFont, new Rectangle((int)area.X, (int)area.Y, (int)area.Width, (int)area.Height), solidBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
								else
									TextRenderer.DrawText(g, label, PlaybackState2.DetailsFont, new Rectangle(picture.Width - textWidth - PlaybackState2.PendingCount + 2, (int)area.Y, (int)area.Width, (int)area.Height), solidBrush.Color, PlaybackState2.BgColor, TextFormatFlags.Default);
							}
							label = null;

							progress = 100;
							PlaybackState2.FileExtension = ConfigInitializer.DefaultExtension;
							ThumbnailGenerator.WriteProgressBar(progress);

							// save the page
							bool anySuccess = false;
							VTXBean vb = new VTXBean();
							for (int slot = page * perPage; slot < (page + 1) * perPage; slot++) {
								if (slot >= AppState.Clips.Count)
									continue;
								foreach (int p in AppState.Clips.Keys) {
									if (AppState.Clips[p].Ordinal == slot) {
										vb.collection.Add(AppState.Clips[p].FilePath.ToString());
										if (AppState.Clips[p].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Success)
											anySuccess = true;
									}
								}
								if (PlaybackState2.ThumbnailRecords[slot] != null && PlaybackState2.ThumbnailRecords[slot].picturesSizes != null)
									vb.picturesSizes.AddRange(PlaybackState2.ThumbnailRecords[slot].picturesSizes);
							}

							ThumbnailResult _r = ThumbnailResult.True;
							if (anySuccess) {
								// With SkipExisting, an output file that already exists is left as
								// it is and counted as True.
								if (FeatureFlags.SkipExisting && ThumbnailGenerator.ResolveOutputFile(sheetPath, -1, false, page + 1, -1d, true, true))
									_r = ThumbnailResult.True;
								else
									_r = ThumbnailGenerator.SaveThumbnail(ref picture, sheetPath, -1, false, page + 1, -1d, true, true, vb);
							} else {
								PlaybackState2.ThumbnailOptions = ThumbnailResult.Skipped;
							}

							// On ReadOnly, a target file of zero length is treated as out of
							// memory by throwing into the catch that sets False. Errors while
							// checking the file are ignored. Otherwise the result becomes
							// ReadOnly.
							if (_r == ThumbnailResult.ReadOnly) {
								Console.WriteLine(Module1.gl<string>(3478730290u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gm<string>(1379457136u));
								Logger.Log(Module1.gl<string>(471036745u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gn<string>(129007138u), 1);

								bool emptyFile = false;
								try {
									if (File.Exists(PlaybackState2.TitleText)) {
										if (new FileInfo(PlaybackState2.TitleText).Length == 0L)
											emptyFile = true;
									}
								}
								catch {
								}
								if (emptyFile) {
									throw new OutOfMemoryException();
								}

								Console.WriteLine(Module1.gj<string>(1105981839u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gn<string>(129007138u));
								Logger.Log(Module1.gl<string>(1190529686u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gk<string>(2586073207u), Logger.Error);
								PlaybackState2.ThumbnailOptions = ThumbnailResult.ReadOnly;
							}
							vb = null;
						} else {
							// one sheet holding every file
							bool anySuccess = false;
							// Clips are gathered in Clips.Keys order, and each one's records are
							// found through its Ordinal.
							VTXBean vb2 = new VTXBean();
							foreach (int p in AppState.Clips.Keys) {
								vb2.collection.Add(AppState.Clips[p].FilePath.ToString());
								if (PlaybackState2.ThumbnailRecords[AppState.Clips[p].Ordinal] != null)
									if (PlaybackState2.ThumbnailRecords[AppState.Clips[p].Ordinal].picturesSizes != null)
										vb2.picturesSizes.AddRange(PlaybackState2.ThumbnailRecords[AppState.Clips[p].Ordinal].picturesSizes);
								if (AppState.Clips[p].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Success)
									anySuccess = true;
							}

							ThumbnailResult _r = ThumbnailResult.True;
							// Unlike the paged branch, SkipExisting is checked before anySuccess
							// here, so an existing sheet counts as True even when no file
							// succeeded.
							if (FeatureFlags.SkipExisting && ThumbnailGenerator.ResolveOutputFile(sheetPath, -1, true, -1, -1d, false, false)) {
								_r = ThumbnailResult.True;
							} else if (anySuccess) {
								_r = ThumbnailGenerator.SaveThumbnail(ref picture, sheetPath, -1, true, -1, -1d, false, false, vb2);
							} else {
								PlaybackState2.ThumbnailOptions = ThumbnailResult.Skipped;
							}

							if (_r == ThumbnailResult.ReadOnly) {
								Logger.Log(Module1.gl<string>(2350538149u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gl<string>(3578147546u), 1);
								Console.WriteLine(Module1.gm<string>(2574448328u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gl<string>(3578147546u));

								bool FileIsEmpty = false;
								try {
									if (File.Exists(PlaybackState2.TitleText)) {
										if (new FileInfo(PlaybackState2.TitleText).Length == 0L)
											FileIsEmpty = true;
									}
								}
								catch {
								}
								if (FileIsEmpty) {
									throw new OutOfMemoryException();
								}

								Logger.Log(Module1.gk<string>(2140063355u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gn<string>(129007138u), Logger.Error);
								Console.WriteLine(Module1.gk<string>(354024137u) + (PlaybackState2.TitleText != null ? PlaybackState2.TitleText : "") + Module1.gl<string>(3578147546u));
								PlaybackState2.ThumbnailOptions = ThumbnailResult.ReadOnly;
							}
							vb2 = null;
						}

						df = null;
						sheetPath = null;
					}
					catch (OutOfMemoryException) {
						Console.WriteLine(Module1.gl<string>(1880662798u));
						Logger.Log(Module1.gk<string>(3986815891u), Logger.Error);
						// Running out of memory while building or saving the sheet marks the
						// result False without stopping the run.
						PlaybackState2.ThumbnailOptions = ThumbnailResult.False;
					}
					catch (Exception) {
						Logger.Log(Module1.gk<string>(2699159715u), Logger.Error);
						Console.WriteLine(Module1.gk<string>(2699159715u));
						PlaybackState2.ThumbnailOptions = ThumbnailResult.False;
					}
				}
				finally {
					// A page with no result set counts as True. The canvas and graphics are always
					// released, even after an exception.
					if (PlaybackState2.ThumbnailOptions == ThumbnailResult.NonProcessed) {
						PlaybackState2.ThumbnailOptions = ThumbnailResult.True;
					}
					if (g != null) {
						g.Dispose();
					}
					if (picture != null) {
						picture.Dispose();
					}
					System.GC.Collect();
				}

				progress = 100;
				PlaybackState2.FileExtension = ConfigInitializer.DefaultExtension;
				ThumbnailGenerator.WriteProgressBar(progress);
			}

			// delete source samples
			if (PlaybackState2.ThumbnailRecords != null) {
				// Clears every record and drops both arrays once all pages are done.
				for (int r = 0; r < PlaybackState2.ThumbnailRecords.Length; r++) {
					if (PlaybackState2.ThumbnailRecords[r] != null)
						PlaybackState2.ThumbnailRecords[r] = null;
				}
			}
			PlaybackState2.ThumbnailSizes = null;
			PlaybackState2.ThumbnailRecords = null;
			System.GC.Collect();
		}

		// The first report's path is built from the first table row; with an empty table, Rows[0]
		// throws and the outer catch logs it.
		if (FeatureFlags.CombinedTxtFile) {
			try {
				string object1 = Module1.gl<string>(3733260866u);
				// form the output html path
				DirectoryInfo df = new DirectoryInfo((string)AppState.ClipTable.Rows[0][Module1.gk<string>(4126589981u)]);
				string globalRootOutputPath = Path.GetDirectoryName((string)AppState.ClipTable.Rows[0][Module1.gk<string>(4126589981u)]) + Module1.gl<string>(4107687251u) + df.Parent.Name + object1;

				FileInfo CurrentFile = new FileInfo(globalRootOutputPath);
				string __FileName = CurrentFile.Name;
				String __DirectoryName = CurrentFile.DirectoryName;
				CurrentFile = null;

				// With OutputToYourFolder and a non-empty OutputPath, the report goes under
				// OutputPath instead of beside the videos.
				if (FeatureFlags.OutputToYourFolder && FeatureFlags.OutputPath != "") {
					__DirectoryName = FeatureFlags.OutputPath;
					#region __PathType_.RECONSTITUEE_PARENT__
					if (FeatureFlags.PreserveFS) {
						try {
							string HtmlOrgin_w = Path.GetDirectoryName(globalRootOutputPath);
							// Drops the first two characters of the source folder, the drive part
							// such as "C:", and appends the rest under the OutputPath root, so
							// "C:\\videos\\a" becomes OutputPath + "\\videos\\a".
							__DirectoryName = FeatureFlags.OutputPath + HtmlOrgin_w.Substring(2, HtmlOrgin_w.Length - 2);
							DirectoryInfo html5Directory = new DirectoryInfo(__DirectoryName);
							// With PreserveFS the rebuilt folder is created when it does not exist
							// yet; a failure is logged and the rebuilt path is still used.
							if (html5Directory.Exists == false) {
								html5Directory.Create();
							}
							HtmlOrgin_w = null;
							html5Directory = null;
						}
						catch (Exception) {
							if (__DirectoryName != null) {
								Logger.Log(Module1.gn<string>(928481753u) + __DirectoryName + Module1.gn<string>(129007138u), 2);
								Console.WriteLine(Module1.gl<string>(2573252403u) + __DirectoryName + Module1.gm<string>(1379457136u));
							} else {
								Console.WriteLine(Module1.gm<string>(2746442167u));
								Logger.Log(Module1.gm<string>(2845776542u), 2);
							}
						}
					}
					#endregion
				}

				// ResolveEntryPath gives the final file path from the chosen folder and file name.
				string htmlFullPath = ThumbnailGenerator.ResolveEntryPath("", true, -1, __DirectoryName, __FileName, "", 0d, false, false);

				System.IO.StreamWriter htmlFull = null;
				try {
					#region Delete file if HTML file exists
					try {
						// The old file is deleted so that AppendText starts a new one; if the
						// delete fails, the new text is appended after the old content.
						if (File.Exists(htmlFullPath)) {
							File.Delete(htmlFullPath);
						}
					}
					catch (Exception) {
						Logger.Log(Module1.gl<string>(2448443608u), 2);
						Console.WriteLine(Module1.gn<string>(45208574u));
					}
					#endregion

					htmlFull = File.AppendText(htmlFullPath);

					// Every clip is written, and one that fails to load its media info is still
					// written with whatever was collected.
					foreach (int p in AppState.Clips.Keys) {
						string pictureToDisplayFullPath = AppState.Clips[p].FilePath.ToString();
						MediaFileReport myEh = new MediaFileReport();
						try {
							myEh.LoadMediaInfo(pictureToDisplayFullPath);
						}
						catch (Exception) {
							Console.WriteLine(Module1.gl<string>(1317794974u));
							Logger.Log(Module1.gn<string>(1654631398u), 2);
						}
						myEh.WriteSummary(htmlFull);
						myEh = null;
					}
				}
				catch (Exception) {
					Console.WriteLine(Module1.gm<string>(2546466894u));
					Logger.Log(Module1.gj<string>(2520834327u), 2);
				}
				finally {
					// The writer is closed in the finally block, even when writing stops partway.
					if (htmlFull != null) {
						htmlFull.Close();
					}
				}

				df = null;
			}
			catch (Exception) {
				Console.WriteLine(Module1.gn<string>(376141985u));
				Logger.Log(Module1.gj<string>(1618220674u), 2);
			}
		}
		// The second report uses the same path rules but writes a header line, one general block
		// per clip and a closing line.
		if (FeatureFlags.CombinedXmlFile) {
			#region .hta generation
			try {
				string object1 = Module1.gn<string>(3328337045u);

				// form the output hta path
				DirectoryInfo df = new DirectoryInfo((string)AppState.ClipTable.Rows[0][Module1.gk<string>(4126589981u)]);
				string globalRootOutputPath = Path.GetDirectoryName((string)AppState.ClipTable.Rows[0][Module1.gk<string>(4126589981u)]) + Module1.gj<string>(3088065706u) + df.Parent.Name + object1;
				FileInfo CurrentFile = new FileInfo(globalRootOutputPath);

				string __FileName = CurrentFile.Name;
				String __DirectoryName = CurrentFile.DirectoryName;
				CurrentFile = null;

				if (FeatureFlags.OutputToYourFolder && FeatureFlags.OutputPath != "") {
					__DirectoryName = FeatureFlags.OutputPath;
					#region __PathType_.RECONSTITUEE_PARENT__
					if (FeatureFlags.PreserveFS) {
						try {
							string HtmlOrgin_w = Path.GetDirectoryName(globalRootOutputPath);
							__DirectoryName = FeatureFlags.OutputPath + HtmlOrgin_w.Substring(2, HtmlOrgin_w.Length - 2);
							DirectoryInfo html5Directory = new DirectoryInfo(__DirectoryName);
							if (html5Directory.Exists == false) {
								html5Directory.Create();
							}
							HtmlOrgin_w = null;
							html5Directory = null;
						}
						catch (Exception) {
							if (__DirectoryName != null) {
								Console.WriteLine(Module1.gn<string>(928481753u) + __DirectoryName + Module1.gj<string>(637217841u));
								Logger.Log(Module1.gl<string>(2573252403u) + __DirectoryName + Module1.gl<string>(3578147546u), 2);
							} else {
								Logger.Log(Module1.gk<string>(712633089u), 2);
								Console.WriteLine(Module1.gn<string>(59909517u));
							}
						}
					}
					#endregion
				}

				string htmlFullPath = ThumbnailGenerator.ResolveEntryPath("", true, -1, __DirectoryName, __FileName, "", 0d, false, false);

				System.IO.StreamWriter htmlFull = null;
				try {
					#region Delete file if HTA file exists
					try {
						if (File.Exists(htmlFullPath)) {
							File.Delete(htmlFullPath);
						}
					}
					catch (Exception) {
						Logger.Log(Module1.gk<string>(1757435993u), 2);
						Console.WriteLine(Module1.gn<string>(578509750u));
					}
					#endregion

					// HTA header
					htmlFull = File.AppendText(htmlFullPath);

					// WriteLine with a format and one argument inserts the second string into the
					// first.
					htmlFull.WriteLine(Module1.gl<string>(4205592710u), (object)Module1.gk<string>(1520253677u));
					htmlFull.WriteLine(Module1.gm<string>(131301788u), (object)Module1.gj<string>(3400534420u));

					foreach (int p in AppState.Clips.Keys) {
						string pictureToDisplayFullPath = AppState.Clips[p].FilePath.ToString();
						MediaFileReport myEh = new MediaFileReport();
						try {
							myEh.CollectInfo(pictureToDisplayFullPath);
						}
						catch (Exception) {
							Console.WriteLine(Module1.gm<string>(430611436u));
							Logger.Log(Module1.gk<string>(4029181755u), 2);
						}
						myEh.WriteGeneral(htmlFull);
						myEh = null;
					}

					// The closing line is written only when every clip was written without an
					// exception.
					htmlFull.WriteLine(Module1.gl<string>(4205592710u), (object)Module1.gl<string>(1604141872u));
				}
				catch (Exception) {
					Console.WriteLine(Module1.gm<string>(893566625u));
					Logger.Log(Module1.gl<string>(444133409u), 2);
				}
				finally {
					if (htmlFull != null) {
						htmlFull.Close();
					}
				}

				df = null;
			}
			catch (Exception) {
				Console.WriteLine(Module1.gj<string>(352728475u));
				Logger.Log(Module1.gm<string>(3103710346u), 2);
			}
			#endregion
		}

		// summary
		int aborted = 0;
		// Aborted counts the aborted clips and nfile counts ReadOnly and Failed ones; every other
		// status counts as made. For example, 10 clips with 2 aborted and 1 failed report 7.
		int nfile = 0;

		foreach (long p in AppState.Clips.Keys) {
			if (AppState.Clips[p].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Aborted)
				aborted++;
			else if (AppState.Clips[p].Status == VideoThumbnailsMaker.RenderBeanReturnCode.ReadOnly || AppState.Clips[p].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Failed)
				nfile++;
		}

		object[] object2 = new object[4];
		object2[0] = Module1.gj<string>(3725243285u);
		object2[1] = AppState.Clips.Count - aborted - nfile;
		object2[2] = Module1.gl<string>(2205605062u);
		object2[3] = ConfigInitializer.LineBreak;
		string summary = string.Concat(object2);

		// Each extra part is added only when its count is above zero.
		if (aborted > 0) {
			object previous = summary;
			object2 = new object[5];
			object2[0] = previous;
			object2[1] = Module1.gn<string>(238534192u);
			object2[2] = aborted;
			object2[3] = Module1.gk<string>(3514787819u);
			object2[4] = ConfigInitializer.AbortedSuffix;
			summary = string.Concat(object2);
		}
		if (nfile > 0) {
			object previous = summary;
			object2 = new object[5];
			object2[0] = previous;
			object2[1] = Module1.gk<string>(1243374669u);
			object2[2] = nfile;
			object2[3] = Module1.gn<string>(3700618238u);
			object2[4] = ConfigInitializer.FailedSuffix;
			summary = string.Concat(object2);
		}

		// When isReady is false, the summary is stored in ThumbnailDirectory, ThumbnailWidth
		// becomes -1 and the extension is cleared.
		if (!isReady) {
			PlaybackState2.ThumbnailDirectory = summary;
			PlaybackState2.ThumbnailWidth = -1;
			PlaybackState2.FileExtension = "";
		}
		PlaybackState2.TotalFrames = 0;
		ThumbnailGenerator.ResetConsole();

		Logger.Log(Module1.gm<string>(3403019994u), 1);
		Console.ForegroundColor = ConsoleColor.Cyan;
		Console.WriteLine(summary);

		// When isReady is set, the configuration is initialized with 1 and a second summary line
		// with the made count is printed.
		if (isReady) {
			ConfigInitializer.Initialize(1);
			summary = string.Concat((object)Module1.gj<string>(2502503479u), (object)(AppState.Clips.Count - aborted - nfile), (object)ConfigInitializer.LineBreak);
			summary = string.Concat(summary, Module1.gk<string>(3514787819u));
			Console.WriteLine(summary);
		}
		summary = null;
	}
}
