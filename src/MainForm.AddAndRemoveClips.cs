/*
 * Adds media clips to the shared clip collection from chosen folders or files, and asks for
 * confirmation before row operations on the clip grid. Folder choices go through the Exporter tree
 * dialog or the FolderPicker fallback into the static PendingPaths list, which ShowDirectoryDialog
 * hands to a modal LoadingDialog that scans them. File choices go straight to LoadFiles, which
 * filters and registers each clip in AppState and TableOperations. Both browse handlers detach the
 * grid's data source while loading, then reattach it to AppState.ClipTable and reapply the column
 * layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public partial class MainForm : Form
{
	/// <summary>
	/// Wraps each path in a DirectoryInfo and shows a modal LoadingDialog that runs
	/// ThumbnailGenerator.ScanDirectoryInto over them into a fresh ArrayList. The dialog is
	/// disposed once ShowDialog returns.
	/// </summary>
	private void ShowDirectoryDialog(List<string> e)
	{
		EmptyHookOne();
		List<DirectoryInfo> list = new List<DirectoryInfo>();
		foreach (string current in e)
		{
			list.Add(CreateDirectoryInfo(current));
		}
		ArrayList arrayList = CreateArrayList();
		// CurrentWaitDialog is a static field shared with ShowPathDialog, so any earlier instance
		// is disposed before being replaced.
		if (MainForm.CurrentWaitDialog != null)
		{
			DisposeComponent(MainForm.CurrentWaitDialog);
		}
		MainForm.CurrentWaitDialog = new LoadingDialog(new LoadingDialog.DirectoryVisitor(ThumbnailGenerator.ScanDirectoryInto), ref arrayList, list);
		LoadingDialog dialog = MainForm.CurrentWaitDialog;
		Rectangle rectangle = GetScreenBounds(GetPrimaryScreen());
		// Centres the dialog on the primary screen, shifted 20 pixels up and left; for example, a
		// 1920-pixel-wide screen and a 400-pixel dialog give x = (1920 - 400) / 2 - 20 = 740.
		int x = (rectangle.Width - MainForm.CurrentWaitDialog.Width) / 2 - 20;
		Rectangle bounds = Screen.PrimaryScreen.Bounds;
		dialog.SetDesktopLocation(x, (bounds.Height - MainForm.CurrentWaitDialog.Height) / 2 - 20);
		MainForm.CurrentWaitDialog.ShowDialog();
		MainForm.CurrentWaitDialog.Dispose();
	}

	/// <summary>
	/// Single-directory form of ShowDirectoryDialog, with the same dialog handling and placement.
	/// </summary>
	private void ShowPathDialog(string e)
	{
		EmptyHookOne();
		DirectoryInfo directoryInfo = CreateDirectoryInfo(e);
		ArrayList arrayList = CreateArrayList();
		if (MainForm.CurrentWaitDialog != null)
		{
			DisposeComponent(MainForm.CurrentWaitDialog);
		}
		MainForm.CurrentWaitDialog = new LoadingDialog(new LoadingDialog.DirectoryVisitor(ThumbnailGenerator.ScanDirectoryInto), ref arrayList, directoryInfo);
		LoadingDialog dialog = MainForm.CurrentWaitDialog;
		Rectangle rectangle = GetScreenBounds(GetPrimaryScreen());
		int x = (rectangle.Width - MainForm.CurrentWaitDialog.Width) / 2 - 20;
		Rectangle bounds = Screen.PrimaryScreen.Bounds;
		dialog.SetDesktopLocation(x, (bounds.Height - MainForm.CurrentWaitDialog.Height) / 2 - 20);
		MainForm.CurrentWaitDialog.ShowDialog();
		MainForm.CurrentWaitDialog.Dispose();
	}

	public static void LoadFiles(List<string> e)
	{
		// The paths of the clips already loaded are collected once, before the loop, so an input
		// path is skipped only if it matched a clip present on entry.
		List<ThumbnailEntry> entries = AppState.Clips.Values.ToList<ThumbnailEntry>();
		List<string> arrayList = new List<string>();
		foreach (ThumbnailEntry current in entries)
		{
			arrayList.Add(current.FilePath);
		}
		// The loop index is passed to ThumbnailEntry, so an entry's number is its position in the
		// input list, gaps from skipped paths included.
		for (int num2 = 0; num2 < e.Count; num2++)
		{
			if (arrayList.Contains(e[num2]))
			{
				continue;
			}
			bool flag = false;
			try
			{
				FileInfo fileInfo = CreateFileInfo(e[num2]);
				// A file is accepted only if it has a non-empty extension that
				// ThumbnailGenerator.ContainsEntry knows; a file without an extension is skipped.
				if (IsStringNotEqual(GetFileExtension(fileInfo), string.Empty) && ThumbnailGenerator.ContainsEntry(GetFileExtension(fileInfo)))
				{
					flag = true;
				}
			}
			catch
			{
				// If creating the FileInfo throws, the failure is logged and the path is skipped,
				// because flag stays false.
				Logger.Log(EncodedText.Lookup2<string>(2754202077u), 2);
				WriteLine(EncodedText.Lookup4<string>(4084390978u));
			}
			if (flag)
			{
				ThumbnailEntry dw = new ThumbnailEntry(e[num2], num2);
				AppState.AddClip(dw);
				TableOperations.AddRecordRow(dw);
			}
		}
	}

	private void BrowseFolder(object e, LinkLabelLinkClickedEventArgs i)
	{
		string text = SettingsStore.GetValue(EncodedText.Lookup5<string>(654664118u));
		MainForm.PendingPaths.Clear();
		try
		{
			// The stored folder is dropped if it no longer exists; if the check itself throws, the
			// stored value is kept.
			if (!DirectoryExists(text))
			{
				text = string.Empty;
			}
		}
		catch
		{
		}
		SetFolderSelectedPath(this.FolderPicker, text);
		if (MainForm.PendingPaths.Count == 0 && !IsNullOrEmptyString(text))
		{
			MainForm.PendingPaths.Add(text);
		}
		DialogResult num = DialogResult.Cancel;
		bool flag = false;
		try
		{
			MainForm.Exporter.ReloadTree();
			// PendingPaths is cleared just before the Exporter dialog, so whatever it holds
			// afterwards came from that dialog.
			MainForm.PendingPaths.Clear();
			num = ShowFormDialog(MainForm.Exporter);
			// An Ignore result from the Exporter means falling back to the standard FolderPicker,
			// seeded with the last pending path.
			if (num == DialogResult.Ignore)
			{
				flag = true;
				if (MainForm.PendingPaths.Count > 0)
				{
					SetFolderSelectedPath(this.FolderPicker, MainForm.PendingPaths[MainForm.PendingPaths.Count - 1]);
				}
				num = ShowCommonDialog(this.FolderPicker);
			}
		}
		catch
		{
			// Because of flag, the FolderPicker is not opened a second time when the exception
			// came from the picker call itself.
			if (!flag)
			{
				flag = true;
				if (MainForm.PendingPaths.Count > 0)
				{
					SetFolderSelectedPath(this.FolderPicker, MainForm.PendingPaths[MainForm.PendingPaths.Count - 1]);
				}
				num = ShowCommonDialog(this.FolderPicker);
			}
		}
		if (num == DialogResult.OK)
		{
			// A FolderPicker choice is saved under the same setting key read at the start and
			// becomes the only pending path.
			if (flag)
			{
				SettingsStore.SetValue(EncodedText.Lookup5<string>(654664118u), GetFolderSelectedPath(this.FolderPicker));
				MainForm.PendingPaths.Clear();
				MainForm.PendingPaths.Add(GetFolderSelectedPath(this.FolderPicker));
			}
			else if (MainForm.PendingPaths.Count > 0)
			{
				SettingsStore.SetValue(EncodedText.Lookup1<string>(2254192733u), MainForm.PendingPaths[MainForm.PendingPaths.Count - 1]);
			}
			else if (GetSelectedNode(MainForm.Exporter.FolderTree) != null)
			{
				try
				{
					TreeNode treeNode = GetSelectedNode(MainForm.Exporter.FolderTree);
					string path = (GetNodeTag(treeNode) != null) ? (string)GetNodeTag(treeNode) : string.Empty;
					if (DirectoryExists(path))
					{
						MainForm.PendingPaths.Add(path);
						SettingsStore.SetValue(EncodedText.Lookup3<string>(1672687502u), path);
					}
				}
				catch
				{
				}
			}
			// The grid is unbound while the scan runs and rebound to ClipTable afterwards.
			if (MainForm.PendingPaths.Count > 0)
			{
				SuspendControlLayout(this.Grid);
				SetGridDataSource(this.Grid, null);
				this.ShowDirectoryDialog(MainForm.PendingPaths);
				SetGridDataSource(this.Grid, AppState.ClipTable);
				ColumnLayoutHelper.ApplyColumnLayout(this.Grid);
				ResumeControlLayout(this.Grid);
				RefreshControl(this.Grid);
				this.UpdateControlStates();
			}
		}
		FocusControl(this.Grid);
	}

	private void BrowseFiles(object e, LinkLabelLinkClickedEventArgs i)
	{
		string text = ThumbnailGenerator.JoinStrings(PlaybackState2.ErrorMessages);
		OpenFileDialog dialog = this.FilePicker;
		// The filter is built from five parts, with the joined extension list from
		// PlaybackState2.ErrorMessages placed twice.
		string[] parts = new string[5];
		parts[0] = EncodedText.Lookup3<string>(2989321082u);
		parts[1] = text;
		parts[2] = EncodedText.Lookup3<string>(1495938093u);
		parts[3] = text;
		parts[4] = EncodedText.Lookup4<string>(3079834147u);
		SetFileDialogFilter(dialog, ConcatAll(parts));
		SetFileDialogInitialDirectory(this.FilePicker, SettingsStore.GetValue(EncodedText.Lookup5<string>(654664118u)));
		if (ShowCommonDialog(this.FilePicker) == DialogResult.OK)
		{
			SuspendControlLayout(this.Grid);
			SetGridDataSource(this.Grid, null);
			// The folder of the first chosen file is saved, and then every selected name is passed
			// to LoadFiles.
			SettingsStore.SetValue(EncodedText.Lookup4<string>(214053476u), GetDirectoryName(GetFileDialogFileName(this.FilePicker)));
			string[] array = GetFileDialogFileNames(this.FilePicker);
			if (array != null)
			{
				MainForm.LoadFiles(array.ToList<string>());
			}
			SetGridDataSource(this.Grid, AppState.ClipTable);
			ColumnLayoutHelper.ApplyColumnLayout(this.Grid);
			ResumeControlLayout(this.Grid);
			RefreshControl(this.Grid);
			this.UpdateControlStates();
		}
		FocusControl(this.Grid);
	}

	/// <summary>
	/// Builds the confirmation text for a count and returns only OK or Cancel.
	/// </summary>
	private DialogResult ConfirmAction(long e)
	{
		string text = (e == 1L) ? ConfigInitializer.ItemWordOne : ConfigInitializer.ItemWordMany;
		try
		{
			// Modes 2, 3 and 4 of LangID switch to a three-form plural: the one word for counts
			// ending in 1, the few word for those ending in 2 to 4, and the many word otherwise.
			if (FeatureFlags.LangID == 2 || FeatureFlags.LangID == 3 || FeatureFlags.LangID == 4)
			{
				// Worked cases: 21 ends in 1 and is not a teen, so the one word is used; 12 is a
				// teen, so the many word is used; 23 gives the few word; 11 and 5 keep the many
				// word they started with.
				string digits = e.ToString();
				int length = digits.Length;
				bool isTeen = length > 1 && digits[length - 2] == '1';
				char last = digits[length - 1];
				if (last == '1')
				{
					if (!isTeen)
					{
						text = ConfigInitializer.ItemWordOne;
					}
				}
				else if (last == '2' || last == '3' || last == '4')
				{
					text = isTeen ? ConfigInitializer.ItemWordMany : ConfigInitializer.ItemWordFew;
				}
			}
		}
		catch
		{
			// If anything fails, the two-form choice (one for exactly 1, many otherwise) is
			// restored.
			text = (e == 1L) ? ConfigInitializer.ItemWordOne : ConfigInitializer.ItemWordMany;
		}
		string[] array = new string[]
		{
			ConfigInitializer.ConfirmPrefix,
			EncodedText.Lookup3<string>(2205605062u),
			e.ToString(),
			EncodedText.Lookup4<string>(3194810332u),
			text,
			EncodedText.Lookup2<string>(2848107532u),
			ConfigInitializer.ConfirmMiddle,
			EncodedText.Lookup2<string>(138692046u),
			ConfigInitializer.ConfirmTail
		};
		if (new PromptDialog(string.Concat(array), false, false).ShowDialog() == DialogResult.OK)
		{
			return DialogResult.OK;
		}
		return DialogResult.Cancel;
	}

	private void ShowSelectionResult(object e, LinkLabelLinkClickedEventArgs i)
	{
		// Returns with no action when there are no clips or the user declines; otherwise it
		// selects every row and passes the full count to ReindexRows.
		long num = (long)AppState.Clips.Count;
		if (num == 0L)
		{
			return;
		}
		if (this.ConfirmAction(num) != DialogResult.OK)
		{
			return;
		}
		SelectAllGridRows(this.Grid);
		ReindexRows(num);
		RefreshControl(this.Grid);
		this.UpdateControlStates();
		RefreshControl(this.SiteLink);
		RefreshControl(this.BottomPanel);
	}

	private void ShowSelectedItem(object e, LinkLabelLinkClickedEventArgs i)
	{
		long i2 = GetRowCountByStates(GetGridRows(this.Grid), DataGridViewElementStates.Selected);
		if (i2 == 0L)
		{
			return;
		}
		// The prompt is skipped when the sender equals a fixed lookup string; any other sender
		// must confirm first.
		if (!ObjectEquals(EncodedText.Lookup2<string>(1724243856u), e))
		{
			if (this.ConfirmAction(i2) != DialogResult.OK)
			{
				return;
			}
		}
		ReindexRows(i2);
		CollectGarbage();
		FocusControl(this.Grid);
		this.UpdateControlStates();
	}

	public static void RefreshIndex()
	{
		// Runs only while PlaybackState2.IsReady is false and a grid is active.
		if (!PlaybackState2.IsReady && MainForm.ActiveGrid != null)
		{
			try
			{
				RowTrackingGrid grid = MainForm.ActiveGrid;
				if (MainForm.PendingAction == null)
				{
					// The delegate is created once and cached in PendingAction, then run on the
					// grid's thread through InvokeControl.
					MainForm.PendingAction = new Action(RefreshActiveGrid);
				}
				InvokeControl(grid, MainForm.PendingAction);
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}

	public static void OpenWindow(string e)
	{
		// A hidden form is created and passed, together with the argument, to the ComCleaner
		// stored in PlaybackState2.Renderer.
		Form form = CreateForm();
		SetControlVisible(form, false);
		PlaybackState2.Renderer = new ComCleaner(form, e);
	}

	/// <summary>
	/// Runs the delegate and reports any exception through the out parameter instead of throwing;
	/// it is null on success.
	/// </summary>
	private static void TryInvoke(Action e, out Exception i)
	{
		i = null;
		try
		{
			e();
		}
		catch (Exception ex)
		{
			i = ex;
		}
	}
}
