/*
 * Handles events for the main form and builds the strings it shows. Tooltip text for grid cells is
 * looked up through an index column that points into AppState.Clips. A one-shot timer shows a
 * delayed tooltip. Dropped folders and files are loaded into AppState.ClipTable. The window can be
 * dragged from its title area. The output folder is chosen through a tree dialog, with a standard
 * folder dialog as fallback. SelectedPaths, LastDialogResult and FeatureFlags.OutputPath are
 * shared state, and OnBrowseClick both reads and writes them.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VideoThumbnailsMaker;

#endregion

public partial class MainForm : Form
{
/// <summary>
/// Returns the tooltip for the hovered cell and sets the tooltip title to match the column. Each
/// branch compares the event's column with one named column. Most branches then read the row's
/// index cell and use it to pick the entry from AppState.Clips. Any exception is swallowed, so the
/// caller gets whatever text was set before the failure, often "".
/// </summary>
public string GetCellTooltip(DataGridViewCellEventArgs e)
{
	string tooltip = "";
	try
	{
		// A negative column index (a header cell) gets no tooltip.
		if (GetCellEventColumnIndex(e) < 0)
		{
			return tooltip;
		}
		if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gk<string>(4126589981u))))
		{
			long index = (long)GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(Grid), GetCellEventRowIndex(e))), Module1.gn<string>(95157303u)));
			ThumbnailEntry entry = AppState.Clips[(int)index];
			SetToolTipTitle(HelpTooltip, ConfigInitializer.hwt);
			tooltip = entry.FilePath;
		}
		else if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gk<string>(3026744715u))))
		{
			SetToolTipTitle(HelpTooltip, ConfigInitializer.hyu);
			tooltip = Module1.gl<string>(2205605062u);
		}
		else if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gn<string>(3652103409u))))
		{
			long index = (long)GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(Grid), GetCellEventRowIndex(e))), Module1.gn<string>(95157303u)));
			ThumbnailEntry entry = AppState.Clips[(int)index];
			SetToolTipTitle(HelpTooltip, ConfigInitializer.idu);
			tooltip = entry.SizeText;
		}
		else if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gj<string>(2847051177u))))
		{
			long index = (long)GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(Grid), GetCellEventRowIndex(e))), Module1.gn<string>(95157303u)));
			ThumbnailEntry entry = AppState.Clips[(int)index];
			SetToolTipTitle(HelpTooltip, ConfigInitializer.hwu);
			// These are separate checks rather than an else chain, but Status holds one value, so
			// at most one of them matches. A status outside these six leaves the tooltip empty.
			if (entry.Status == RenderBeanReturnCode.Aborted)
			{
				tooltip = ConfigInitializer.hyf;
			}
			if (entry.Status == RenderBeanReturnCode.Failed)
			{
				tooltip = ConfigInitializer.hyd;
			}
			if (entry.Status == default(RenderBeanReturnCode))
			{
				tooltip = ConfigInitializer.hwv;
			}
			if (entry.Status == RenderBeanReturnCode.Skip)
			{
				tooltip = ConfigInitializer.hye;
			}
			if (entry.Status == RenderBeanReturnCode.Success)
			{
				tooltip = ConfigInitializer.hya;
			}
			if (entry.Status == RenderBeanReturnCode.ReadOnly)
			{
				// For ReadOnly, the failure text, the ReadOnly text and the entry's ExtraInfo are
				// joined with two separators between them.
				string[] parts = new string[5];
				parts[0] = ConfigInitializer.hyd;
				parts[1] = Module1.gn<string>(238534192u);
				parts[2] = ConfigInitializer.hyg;
				parts[3] = Module1.gj<string>(1351579080u);
				parts[4] = entry.ExtraInfo;
				tooltip = ConcatAll(parts);
			}
		}
		else if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gm<string>(333272724u))))
		{
			long index = (long)GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(Grid), GetCellEventRowIndex(e))), Module1.gn<string>(95157303u)));
			ThumbnailEntry entry = AppState.Clips[(int)index];
			SetToolTipTitle(HelpTooltip, ConfigInitializer.hxa);
			if (!entry.NeedsRender)
			{
				tooltip = ConfigInitializer.hwx;
			}
			else
			{
				tooltip = ConfigInitializer.hww;
			}
		}
		else if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gl<string>(414773580u))))
		{
			long index = (long)GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(Grid), GetCellEventRowIndex(e))), Module1.gn<string>(95157303u)));
			ThumbnailEntry entry = AppState.Clips[(int)index];
			SetToolTipTitle(HelpTooltip, ConfigInitializer.hzk);
			// Only progress values 0 to 4 give text, and any other value yields "".
			if (entry.Progress == 0)
			{
				tooltip = ConfigInitializer.hzl;
			}
			if (entry.Progress == 1)
			{
				tooltip = ConfigInitializer.hzm;
			}
			if (entry.Progress == 2)
			{
				tooltip = ConfigInitializer.hzn;
			}
			if (entry.Progress == 3)
			{
				// SourcePath is appended after a separator only when it is non-null, so a null
				// path shows the bare text.
				tooltip = ConcatStrings(ConfigInitializer.hzo, entry.SourcePath != null ? ConcatStrings(Module1.gn<string>(1961711419u), entry.SourcePath) : "");
			}
			if (entry.Progress == 4)
			{
				tooltip = ConfigInitializer.hzp;
			}
		}
		else if (GetCellEventColumnIndex(e) == GetBandIndex(GetColumnByName(GetGridColumns(Grid), Module1.gm<string>(545587621u))))
		{
			long index = (long)GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(Grid), GetCellEventRowIndex(e))), Module1.gn<string>(95157303u)));
			ThumbnailEntry entry = AppState.Clips[(int)index];
			SetToolTipTitle(HelpTooltip, ConfigInitializer.hwy);
			// GetLoadState is called afresh for each comparison. States other than 0, 1 and 2 give
			// no text.
			if (entry.GetLoadState() == 0L)
			{
				tooltip = ConfigInitializer.hwx;
			}
			if (entry.GetLoadState() == 1L)
			{
				tooltip = ConcatStrings(ConfigInitializer.hwz, Module1.gl<string>(4208049203u));
			}
			if (entry.GetLoadState() == 2L)
			{
				tooltip = ConcatStrings(ConfigInitializer.hwz, Module1.gn<string>(2547423873u));
			}
		}
	}
	catch
	{
	}
	return tooltip;
}

/// <summary>
/// Each timer is used once: it is disabled and disposed after its first tick. Its Tag must hold a
/// CellState2, or the cast throws.
/// </summary>
private void OnTimerTick(object sender, EventArgs e)
{
	Timer timer = (Timer)sender;
	CellState2 state = (CellState2)GetTimerTag(timer);
	// The tooltip is hidden before being shown again. It is not re-shown over a disposed control
	// or while the grid's context menu is open.
	HideToolTip(HelpTooltip, state.eji);
	if (!IsControlDisposed(state.eji) && !IsDropDownVisible(GridContextMenu))
	{
		ShowToolTip(HelpTooltip, state.ejh, state.eji, state.ejj);
	}
	SetTimerEnabled(timer, false);
	DisposeComponent(timer);
}

private void UpdateLabels(object sender, EventArgs e)
{
	// The note label and the toggle picture follow the thumbnail box's visibility.
	SetControlVisible(NoteLabel, IsControlVisible(ThumbnailBox));
	SetControlVisible(ToggleOnPicture, IsControlVisible(ThumbnailBox));
}

private void OnRefreshClick(object sender, EventArgs e)
{
	// Shows the notice, then gives focus back to the grid.
	ThumbnailGenerator.ShowExpiryNotice();
	FocusControl(Grid);
}

private void ShowLinkUnderline(object sender, EventArgs e)
{
	SetLinkBehavior(HelpLink3, LinkBehavior.AlwaysUnderline);
}

private void HideLinkUnderline(object sender, EventArgs e)
{
	SetLinkBehavior(HelpLink3, LinkBehavior.HoverUnderline);
}

private void OnMouseUpClick(object sender, MouseEventArgs e)
{
	OnSecondLinkClicked(null, null);
}

private void OnDragEnter(object sender, DragEventArgs e)
{
	// Drops are refused while RefreshTimer2 runs. Data that is not a file drop keeps the default
	// effect, so it cannot be dropped.
	if (IsTimerEnabled(RefreshTimer2))
	{
		return;
	}
	if (IsDataPresent(GetDragData(e), DataFormats.FileDrop, false))
	{
		SetDragEffect(e, DragDropEffects.All);
	}
}

private void OnDragDrop(object sender, DragEventArgs e)
{
	if (IsTimerEnabled(RefreshTimer2))
	{
		return;
	}
	// Each folder is handled at once through ShowPathDialog. Plain files are collected and loaded
	// in one batch after the loop.
	string[] array = (string[])GetDataOf(GetDragData(e), DataFormats.FileDrop);
	List<string> list = new List<string>();
	string[] array2 = array;
	for (int num = 0; num < array2.Length; num++)
	{
		string text = array2[num];
		// A failure on one path is written out and logged, and the loop moves on to the next path.
		try
		{
			FileInfo fileInfo = CreateFileInfo(text);
			if ((GetFileAttributes(fileInfo) & FileAttributes.Directory) == FileAttributes.Directory)
			{
				// The grid is detached from its data source and its layout suspended while the
				// folder is handled. It is then rebound to ClipTable and its column layout
				// reapplied.
				SuspendControlLayout(Grid);
				SetGridDataSource(Grid, null);
				ShowPathDialog(text);
				SetGridDataSource(Grid, AppState.ClipTable);
				ColumnLayoutHelper.ApplyColumnLayout(Grid);
				ResumeControlLayout(Grid);
				BringControlToFront(Grid);
				UpdateControlStates();
			}
			else
			{
				list.Add(text);
			}
		}
		catch
		{
			WriteLine(Module1.gj<string>(4094212528u));
			Logger.Log(Module1.gk<string>(83649684u), 2);
		}
	}
	if (list.Count > 0)
	{
		LoadFiles(list);
		SetGridDataSource(Grid, AppState.ClipTable);
		ColumnLayoutHelper.ApplyColumnLayout(Grid);
		ResumeControlLayout(Grid);
		BringControlToFront(Grid);
	}
	else
	{
		// When no plain files were dropped, only the control states and grid focus are refreshed.
		UpdateControlStates();
		FocusControl(Grid);
	}
}

private void OnTitleBarMouseDown(object sender, MouseEventArgs e)
{
	if (GetMouseButton(e) == MouseButtons.Left)
	{
		try
		{
			// Capture is released before the message is sent to the form's own window handle.
			ReleaseCapture();
			SendMessage(GetWindowHandle(), 161, 2, 0);
		}
		catch (TypeLoadException)
		{
			// Where user32 is missing (Mono off Windows) the window is not dragged this way.
		}
	}
}

private void OnStopClick(object sender, EventArgs e)
{
	// The active dialog's Callbacks form is brought forward only when the dialog and that form
	// both exist and the form is visible.
	if (ActiveDialog != null)
	{
		if (ActiveDialog.Callbacks != null)
		{
			if (IsControlVisible(ActiveDialog.Callbacks))
			{
				ActivateForm(ActiveDialog.Callbacks);
			}
		}
	}
}

private void OnLoadSettings(object sender, EventArgs e)
{
	try
	{
		// A clipboard failure is ignored so the folder can still be opened. Only when
		// OutputToYourFolder is set is a process started with the output path as its argument.
		try
		{
			SetClipboardData(FeatureFlags.OutputPath, true);
		}
		catch
		{
		}
		if (FeatureFlags.OutputToYourFolder)
		{
			StartProcessWithArgs(Module1.gl<string>(603215019u), FeatureFlags.OutputPath);
		}
	}
	catch
	{
	}
}

public void OnBrowseClick(object sender, EventArgs e)
{
	// Starts from the saved output path and falls back to "" when that folder does not exist. If
	// the existence check itself throws, the saved path is kept.
	SelectedPaths.Clear();
	string text = FeatureFlags.OutputPath;
	try
	{
		if (!DirectoryExists(text))
		{
			text = "";
		}
	}
	catch
	{
	}
	SetFolderSelectedPath(FolderDialog, text);
	if (SelectedPaths.Count == 0)
	{
		if (!IsNullOrEmptyString(text))
		{
			SelectedPaths.Add(text);
		}
	}
	// Cancel is the default, so if both dialogs fail nothing is saved.
	LastDialogResult = DialogResult.Cancel;
	bool flag = false;
	try
	{
		SecondaryConfig.ReloadTree();
		SelectedPaths.Clear();
		LastDialogResult = ShowFormDialog(SecondaryConfig);
		// Ignore from the tree dialog means the standard folder dialog is shown instead. If
		// SelectedPaths holds entries, the last one presets that dialog.
		if (LastDialogResult == DialogResult.Ignore)
		{
			flag = true;
			if (SelectedPaths.Count > 0)
			{
				SetFolderSelectedPath(FolderDialog, SelectedPaths[SelectedPaths.Count - 1]);
			}
			LastDialogResult = ShowCommonDialog(FolderDialog);
		}
	}
	catch
	{
		// The catch opens the folder dialog only if it was not already shown, so the user never
		// sees it twice.
		if (!flag)
		{
			flag = true;
			if (SelectedPaths.Count > 0)
			{
				SetFolderSelectedPath(FolderDialog, SelectedPaths[SelectedPaths.Count - 1]);
			}
			LastDialogResult = ShowCommonDialog(FolderDialog);
		}
	}
	if (LastDialogResult == DialogResult.OK)
	{
		// Example: the tree dialog returns Ignore, then the folder dialog returns OK.
		// SelectedPaths is reset to that single path, so index 0 is saved.
		if (flag)
		{
			SelectedPaths.Clear();
			SelectedPaths.Add(GetFolderSelectedPath(FolderDialog));
		}
		else if (GetSelectedNode(SecondaryConfig.FolderTree) != null)
		{
			try
			{
				TreeNode node = GetSelectedNode(SecondaryConfig.FolderTree);
				string item;
				// A tree node with no tag gives "", which fails the existence check and adds
				// nothing.
				if (GetNodeTag(node) != null)
				{
					item = (string)GetNodeTag(node);
				}
				else
				{
					item = "";
				}
				text = item;
				if (DirectoryExists(text))
				{
					SelectedPaths.Add(text);
				}
			}
			catch
			{
			}
		}
		// Only the first selected path is saved, and the environment and layout are refreshed only
		// when some path was chosen.
		if (SelectedPaths.Count > 0)
		{
			FeatureFlags.OutputPath = SelectedPaths[0];
			SettingsStore.SaveEnvironment();
			RefreshLayout();
		}
	}
}

private void OnLinkClick(object sender, MouseEventArgs e)
{
	// Acts only when HelpLink is visible. It passes on the sender with null event arguments.
	if (IsControlVisible(HelpLink))
	{
		ShowSelectedItem(sender, null);
	}
}

public void ApplyLocalizedText()
{
	// Three controls take their text from PlaybackState2 fields, and the banner picture takes its
	// width from TotalFrames.
	SetControlText(HelpLink2, PlaybackState2.ThumbnailDirectory);
	SetControlText(ProgressLabel, PlaybackState2.FileExtension);
	SetControlText(DetailsLink, PlaybackState2.OutputDirectory);
	SetControlWidth(BannerPicture, PlaybackState2.TotalFrames);
}
}
