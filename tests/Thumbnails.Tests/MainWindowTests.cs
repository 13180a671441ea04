using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
	internal static void Call(object target, string name, params object[] arguments)
	{
		target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
	}

	private static string[] Paths()
	{
		return AppState.ClipTable.Rows.Cast<DataRow>().Select(row => (string)row[Module1.gk<string>(4126589981u)]).ToArray();
	}

	[Fact]
	public void ListedClipsMoveUpAndAreRemoved()
	{
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			// Not a first run: the window would open the first-run dialog and wait on it.
			PlaybackState2.IsPipeReading = false;
			form.Show();
			RowTrackingGrid grid = form.Grid;
			ListAndSelect(form, "/videos/a.mp4");
			ListAndSelect(form, "/videos/b.mp4");
			Application.DoEvents();

			grid.ClearSelection();
			grid.Rows[1].Selected = true;
			Call(form, "RemoveSelectedRows");
			Assert.Equal(new[] { "/videos/b.mp4", "/videos/a.mp4" }, Paths());

			grid.ClearSelection();
			grid.Rows[0].Selected = true;
			Call(form, "ReindexRows", 1L);
			Assert.Equal(new[] { "/videos/a.mp4" }, Paths());
			Assert.Single(AppState.Clips);

			// Two rows side by side move down as one block, and up again once the clips' ids no
			// longer follow their places.
			ListAndSelect(form, "/videos/b.mp4");
			ListAndSelect(form, "/videos/c.mp4");
			grid.ClearSelection();
			grid.Rows[1].Selected = true;
			grid.Rows[0].Selected = true;
			Call(form, "ReinsertSelectedRows");
			Assert.Equal(new[] { "/videos/c.mp4", "/videos/a.mp4", "/videos/b.mp4" }, Paths());
			grid.ClearSelection();
			grid.Rows[2].Selected = true;
			Call(form, "RemoveSelectedRows");
			grid.ClearSelection();
			grid.Rows[1].Selected = true;
			grid.Rows[2].Selected = true;
			Call(form, "RemoveSelectedRows");
			Assert.Equal(new[] { "/videos/b.mp4", "/videos/a.mp4", "/videos/c.mp4" }, Paths());
			AppState.Clips.Clear();
		}
	}

	// As the Start button does, with the FFmpeg engine (option 3 gives render mode 5), saved:
	// the run loads the settings.
	private static ThumbnailEntry[] RunBatch(MainForm form, params string[] paths)
	{
		// With no paths, the clips listed already are made.
		FeatureFlags.EngineID = 3;
		SettingsStore.Save();
		ThumbnailEntry[] entries = paths.Select(path => ListAndSelect(form, path)).ToArray();
		Call(form, "StartUpdate", null, null);
		WaitForTheRun();
		return entries;
	}

	private static void WaitForTheRun()
	{
		DateTime started = DateTime.UtcNow;
		while (!MainForm.BatchJob.IsCompleted && DateTime.UtcNow < started.AddSeconds(60))
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
		Assert.True(MainForm.BatchJob.IsCompleted);
	}

	[Fact]
	public void CancelDuringARunAbortsTheClipsNotYetMade()
	{
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ThumbnailEntry[] entries = new[] { "first.mp4", "second.mp4" }.Select(name => ListAndSelect(form, Videos.Make(name, 10))).ToArray();
			FeatureFlags.EngineID = 3;
			SettingsStore.Save();
			Call(form, "StartUpdate", null, null);
			Call(form, "CancelDownload", null, null);
			WaitForTheRun();
			Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Aborted, entries[1].Status);
			Assert.False(entries[1].HasPreview);
			AppState.Clips.Clear();
		}
	}

	// The preview shows the saved sheet file (economy mode, the default) or, without it, the
	// sheet the run loads back.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void StartMakesASheetForEachListedClipAndItsPreviewOpens(bool economyMode)
	{
		string video = Videos.Make("batch.mp4", 10);
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			FeatureFlags.EconomyMode = economyMode;
			ThumbnailEntry entry = RunBatch(form, video)[0];
			Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Success, entry.Status);
			// The run shows its progress in the grid's rows, and they stay for the list's next job.
			Assert.Equal(1, form.Grid.Rows.Count);
			if (!economyMode)
			{
				// The run loads the sheet back under other hidden name parts than it saves it
				// with: a copy stands there, and the clip is made again.
				System.IO.File.Copy(entry.ExtraInfo, ThumbnailGenerator.ResolveOutputPath(video, (int)AppState.Clips.Keys.Single(), true, -1, -1d, false, false), true);
				RunBatch(form);
			}
			// The sheet's name is made of hidden strings: it lands beside the video's folder.
			System.IO.FileInfo[] sheets = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(Videos.Folder)).GetFiles(System.IO.Path.GetFileName(Videos.Folder) + "*batch.mp4*");
			Assert.NotEmpty(sheets);

			Call(form, "ShowPreview", AppState.Clips.Keys.Single());
			// The borderless window shows the saved sheet.
			Assert.True(form.ParentForm.Visible);
			using (System.Drawing.Image saved = System.Drawing.Image.FromFile(entry.ExtraInfo))
			{
				Assert.Equal(saved.Size, form.LogoPictureBox.Image.Size);
			}
			// On the screen it shows the sheet's frames, not a blank box.
			Application.DoEvents();
			System.Drawing.Rectangle shown = form.LogoPictureBox.RectangleToScreen(form.LogoPictureBox.ClientRectangle);
			using (System.Drawing.Bitmap screen = new System.Drawing.Bitmap(shown.Width, shown.Height))
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(screen))
				{
					graphics.CopyFromScreen(shown.Location, System.Drawing.Point.Empty, shown.Size);
				}
				Assert.True(Enumerable.Range(0, shown.Width).Select(x => screen.GetPixel(x, shown.Height / 2)).Distinct().Count() > 1);
			}
			form.ParentForm.Dispose();

			// "Remove finished" clears the made clip from the list.
			Call(form, "RemoveCheckedEntries", null, null);
			Assert.Equal(0, form.Grid.Rows.Count);
			Assert.Empty(AppState.Clips);
			foreach (System.IO.FileInfo sheet in sheets)
			{
				sheet.Delete();
			}
			AppState.Clips.Clear();
			FeatureFlags.EconomyMode = true;
		}
	}

	private static readonly System.Reflection.FieldInfo[] OutputSwitches = new[] { "SeparateTiles", "CombineInOne", "AnimatedGif", "VtxExt", "XmlFile", "CombinedXmlFile", "TxtFile", "CombinedTxtFile", "VttFile" }.Select(name => typeof(FeatureFlags).GetField(name)).ToArray();

	/// <summary>
	/// Outputs beside the sheet, each switched on alone: separate tiles with the animated GIF of
	/// them (9), the copy with the sheet-record extension with the combined sheet (7), the
	/// per-video reports and the combined ones (8). The video sits three folders down, since the
	/// hidden name parts put outputs up to two folders up.
	/// </summary>
	[Theory]
	[InlineData("SeparateTiles,AnimatedGif", 21)]
	[InlineData("CombineInOne,VtxExt", 3)]
	[InlineData("XmlFile,TxtFile,VttFile", 3)]
	[InlineData("CombinedXmlFile,CombinedTxtFile", 2)]
	public void EachOutputSwitchedOnIsWrittenBesideTheSheet(string switches, int extraFiles)
	{
		string root = System.IO.Path.Combine(Videos.Folder, "outputs-" + switches.Replace(",", ""));
		string video = System.IO.Path.Combine(root, "a", "b", "clip.mp4");
		System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(video));
		System.IO.File.Copy(Videos.Make("outputs.mp4", 10), video, true);
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			try
			{
				foreach (System.Reflection.FieldInfo output in OutputSwitches)
				{
					output.SetValue(null, switches.Split(',').Contains(output.Name));
				}
				// Twenty tiles, five by four, whatever design an earlier test left.
				PlaybackState2.XTiles = 5;
				PlaybackState2.YTiles = 4;
				PlaybackState2.SpecificTime = false;
				Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Success, RunBatch(form, video)[0].Status);
			}
			finally
			{
				foreach (System.Reflection.FieldInfo output in OutputSwitches)
				{
					output.SetValue(null, false);
				}
				SettingsStore.Save();
				AppState.Clips.Clear();
			}
		}
		string[] written = System.IO.Directory.GetFiles(root, "*", System.IO.SearchOption.AllDirectories).Where(path => path != video).ToArray();
		Assert.Equal(1 + extraFiles, written.Length);
		if (switches.Contains("AnimatedGif"))
		{
			string animation = written.Single(path => System.IO.File.ReadAllText(path).StartsWith("GIF89a"));
			using (System.Drawing.Image gif = System.Drawing.Image.FromFile(animation))
			{
				Assert.Equal(20, gif.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
			}
		}
	}

	// With no saved design the run saves the one in use and makes the clip with it.
	[Fact]
	public void ARunWithNoSavedDesignMakesTheSheet()
	{
		string video = Videos.Make("unsaved.mp4", 10);
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ThumbnailEntry entry = ListAndSelect(form, video);
			FeatureFlags.EngineID = 3;
			SettingsStore.Save();
			System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Thumbnails", "Settings.dat"));
			Call(form, "StartUpdate", null, null);
			WaitForTheRun();
			Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Success, entry.Status);
			AppState.Clips.Clear();
		}
	}

	// The classic engine's sheet with the combined sheet on and economy mode off: when the saved
	// sheet can't be loaded back, the clip keeps no released picture and the preview opens safely.
	[Fact]
	public void ASheetThatCannotBeLoadedBackLeavesNoReleasedPreview()
	{
		string video = Videos.Make("unloaded.mp4", 10);
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ThumbnailEntry entry = ListAndSelect(form, video);
			int engine = FeatureFlags.EngineID;
			FeatureFlags.EngineID = 1;
			FeatureFlags.CombineInOne = true;
			FeatureFlags.EconomyMode = false;
			SettingsStore.Save();
			try
			{
				Call(form, "StartUpdate", null, null);
				WaitForTheRun();
				Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Success, entry.Status);
				Call(form, "ShowPreview", AppState.Clips.Keys.Single());
			}
			finally
			{
				FeatureFlags.EngineID = engine;
				FeatureFlags.CombineInOne = false;
				FeatureFlags.EconomyMode = true;
				SettingsStore.Save();
				AppState.Clips.Clear();
			}
		}
	}

	[Fact]
	public void AFileThatIsNoVideoEndsFailedWithoutPreview()
	{
		string notVideo = System.IO.Path.Combine(Videos.Folder, "notes.mp4");
		System.IO.File.WriteAllText(notVideo, "not a video");
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ThumbnailEntry entry = RunBatch(form, notVideo)[0];
			Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Failed, entry.Status);
			Assert.False(entry.HasPreview);
			AppState.Clips.Clear();
		}
	}

	/// <summary>
	/// Lists a clip as the file list does once its type filter passed it, and selects its row.
	/// </summary>
	private static ThumbnailEntry ListAndSelect(MainForm form, string path)
	{
		form.Grid.DataSource = null;
		ThumbnailEntry entry = new ThumbnailEntry(path, 0);
		AppState.AddClip(entry);
		TableOperations.AddRecordRow(entry);
		form.Grid.DataSource = AppState.ClipTable;
		ColumnLayoutHelper.ApplyColumnLayout(form.Grid);
		form.Grid.ClearSelection();
		form.Grid.Rows[form.Grid.Rows.Count - 1].Selected = true;
		return entry;
	}

	/// <summary>
	/// A modal dialog is answered by a timer, as a user would: the first open form of one of the
	/// types is handed to answer and closed with OK. Gives back that form.
	/// </summary>
	private static Form Answer(Action open, Action<Form> answer, params Type[] types)
	{
		Form shown = null;
		Timer timer = new Timer { Interval = 200 };
		timer.Tick += delegate
		{
			foreach (Form dialog in Application.OpenForms)
			{
				if (types.Contains(dialog.GetType()))
				{
					timer.Stop();
					shown = dialog;
					answer(dialog);
					dialog.DialogResult = DialogResult.OK;
					return;
				}
			}
		};
		timer.Start();
		open();
		timer.Stop();
		return shown;
	}

	// The collage (RefreshEntries) and the frame picker (ReloadMapData) of a selected clip.
	[Theory]
	[InlineData("RefreshEntries", typeof(PageLayoutForm))]
	[InlineData("ReloadMapData", typeof(ContactSheetForm))]
	public void LicensedScreensAskForRegistrationAndKeepTheKeyTyped(string handler, Type licensedScreen)
	{
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ListAndSelect(form, "/videos/a.mp4");
			Form shown = Answer(() => Call(form, handler, null, EventArgs.Empty), dialog =>
			{
				if (dialog is WelcomeDialog)
				{
					((WelcomeDialog)dialog).DetailsText.Text = "TEST-KEY-1234";
				}
			}, typeof(WelcomeDialog), licensedScreen);
			Assert.IsType<WelcomeDialog>(shown);
			Assert.Equal("TEST-KEY-1234", SettingsStore.GetValue(Module1.gj<string>(2951970477u)));
			Assert.False(Logger.CheckAccess());
			AppState.Clips.Clear();
		}
	}

	[Fact]
	public void SettingsGivenToASelectedClipMakeItsSheetUntilResetToGlobal()
	{
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ThumbnailEntry own = ListAndSelect(form, Videos.Make("own.mp4", 10));
			int globalColumns = PlaybackState2.XTiles;
			// The grid menu's per-video settings open the design panel for the selection.
			Call(form, "StartProcessing", null, EventArgs.Empty);
			SetNumber(MainForm.ActiveDialog, "StepUpDown", 2);
			SetNumber(MainForm.ActiveDialog, "ColumnsInput", 3);
			Call(form, "HandleSaveLinkClicked", null, null);
			Assert.True(own.NeedsRender);

			RunBatch(form);
			Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Success, own.Status);
			// Two columns of three rows: six places on the sheet.
			Assert.Equal(6, PlaybackState2.PlaylistEntries.Select(region => region.Bounds).Distinct().Count());
			// The global design is back after the run.
			Assert.Equal(globalColumns, PlaybackState2.XTiles);

			form.Grid.Rows[0].Selected = true;
			Call(form, "ResetSelectedThumbnails", null, EventArgs.Empty);
			Assert.False(own.NeedsRender);
			Assert.Null(own.Settings);
			AppState.Clips.Clear();
		}
	}

	internal static void SetNumber(Control panel, string field, int value)
	{
		((NumericUpDown)panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).Value = value;
	}

	/// <summary>
	/// Every link on a view has a caption, so it has a width and a click can reach it.
	/// </summary>
	internal static void AssertLinksCanBeClicked(Control view)
	{
		foreach (Control control in view.Controls)
		{
			if (control is LinkLabel)
			{
				Assert.True(control.Width > 0, control.Text);
			}
			AssertLinksCanBeClicked(control);
		}
	}

	[Fact]
	public void AClipNamedByHandGetsItsSheetUnderThatName()
	{
		string folder = System.IO.Path.Combine(Videos.Folder, "named", "in");
		System.IO.Directory.CreateDirectory(folder);
		string video = System.IO.Path.Combine(folder, "clip.mp4");
		System.IO.File.Copy(Videos.Make("named.mp4", 10), video, true);
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			ThumbnailEntry entry = ListAndSelect(form, video);
			Form shown = Answer(() => Call(form, "EditSelected", null, EventArgs.Empty), dialog => ((MessageDialog)dialog).InputBox.Text = "chosen", typeof(MessageDialog));
			Assert.Equal(video, ((MessageDialog)shown).MessageLabel.Text);
			Assert.Equal(3, entry.Progress);
			Assert.StartsWith("chosen", entry.SourcePath);

			RunBatch(form);
			Assert.Equal(VideoThumbnailsMaker.RenderBeanReturnCode.Success, entry.Status);
			// The name's joint is a hidden string: the sheet lands in the folder above.
			Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(folder), "in*chosen*"));
			AppState.Clips.Clear();
		}
	}
}
