public partial class MainForm : System.Windows.Forms.Form
{
  /// <summary>
  /// Runs only when exactly one grid row is selected; otherwise it restores the cursor and returns.
  /// It reads that row's key cell as a long and uses it to index AppState.Clips. When
  /// Logger.CheckAccess returns true, it opens a layout dialog for the clip and applies the
  /// results. Otherwise it shows WelcomeDialog and stores its trimmed text.
  /// </summary>
  private void RefreshEntries(object sender, System.EventArgs e)
  {
    int selectedCount;
    long clipId;
    PageLayoutForm layoutForm;
    System.Collections.Generic.List<long> changedIds;
    WelcomeDialog welcome;
    // The wait cursor is reset to Default on every exit path, including the early return below.
    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
    selectedCount = this.Grid.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
    if (selectedCount != 1)
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
      return;
    }

    // The unboxing cast requires the cell to hold a boxed long.
    clipId = (long) this.Grid.SelectedRows[0].Cells[Module1.gn<string>(95157303u)].Value;
    if (Logger.CheckAccess())
    {
      if (AppState.Clips[clipId].Settings != null)
        layoutForm = new PageLayoutForm(AppState.Clips[clipId].FilePath);
      else
        layoutForm = new PageLayoutForm(AppState.Clips[clipId].FilePath);

      // On OK the dialog's settings replace the clip's layout data; on any other result only the
      // clip's Timestamps are cleared.
      if (layoutForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        EmptyHookOne();
        // The two check boxes set the runtime flags, and the two numeric limits are copied only
        // when the first flag is on.
        PlaybackState2.RuntimeOptions.IsDebug = layoutForm.ShowBordersCheck.Checked;
        PlaybackState2.RuntimeOptions.IsVerbose = layoutForm.FitToPageCheck.Checked;
        if (PlaybackState2.RuntimeOptions.IsDebug)
        {
          PlaybackState2.RuntimeOptions.RetryLimit = (int) layoutForm.MaxHeightBox.Value;
          PlaybackState2.RuntimeOptions.TimeoutSeconds = (int) layoutForm.MaxWidthBox.Value;
        }

        // Each non-null thumbnail is disposed before the list is cleared, so its bitmap resources
        // are released rather than only dropped from the list.
        AppState.Clips[clipId].Frames.Clear();
        for (int index = 0; index < AppState.Clips[clipId].Thumbnails.Count; index++)
        {
          if (AppState.Clips[clipId].Thumbnails[index] != null)
            AppState.Clips[clipId].Thumbnails[index].Dispose();
        }

        AppState.Clips[clipId].Thumbnails.Clear();
        // Cell size is half of each box value, truncated: a value of 7 gives 7 * 0.5 = 3.5, stored
        // as 3.
        AppState.Clips[clipId].Columns = (int) layoutForm.MaxHeightBox.Value;
        AppState.Clips[clipId].Rows = (int) layoutForm.MaxWidthBox.Value;
        AppState.Clips[clipId].CellWidth = (int) ((int) layoutForm.MaxHeightBox.Value * 0.5);
        AppState.Clips[clipId].CellHeight = (int) ((int) layoutForm.MaxWidthBox.Value * 0.5);
        AppState.Clips[clipId].Timestamps.Clear();
        // Looks for the first PageScales entry that isn't -1. If one exists, the whole array, -1
        // entries included, is appended to Timestamps once, the page images are cloned into
        // Snapshots, and the loop stops. If every entry is -1, Timestamps stays empty and
        // Snapshots are untouched.
        for (int index = 0; index < layoutForm.PageScales.Length; index++)
        {
          if (layoutForm.PageScales[index] != -1d)
          {
            AppState.Clips[clipId].Timestamps.AddRange(layoutForm.PageScales);
            // Reads five slots of PageImages and writes five of Snapshots. The clones give the
            // clip its own bitmaps, so disposing the dialog's images below leaves Snapshots
            // intact.
            for (int page = 0; page < 5; page++)
            {
              if (layoutForm.PageImages[page] != null)
                AppState.Clips[clipId].Snapshots[page] = (System.Drawing.Bitmap) layoutForm.PageImages[page].Clone();
            }

            break;
          }
        }

        layoutForm.PageScales = null;
        for (int page = 0; page < 5; page++)
        {
          if (layoutForm.PageImages[page] != null)
            layoutForm.PageImages[page].Dispose();
        }

        layoutForm.PageImages = null;
      }
      else
      {
        AppState.Clips[clipId].Timestamps.Clear();
      }

      // After the dialog is disposed, the renderer is disposed if present. Only this clip's row is
      // then rebuilt through FillRows, and the grid is repainted.
      layoutForm.Dispose();
      if (PlaybackState2.Renderer != null)
        PlaybackState2.Renderer.Dispose();
      changedIds = new System.Collections.Generic.List<long>();
      changedIds.Add(clipId);
      TableOperations.FillRows(changedIds);
      this.Grid.Invalidate();
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
    else
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
      welcome = new WelcomeDialog();
      if (welcome.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // Trimmed text of 500 or more characters is ignored. Shorter text is saved, the controls
        // are reconfigured and the status label is refreshed.
        if (welcome.DetailsText.Text.Trim().Length < 500)
        {
          SettingsStore.SaveValue(Module1.gj<string>(2951970477u), welcome.DetailsText.Text.Trim());
          ConfigureControls();
          StatusLabel.Text = GetModeName();
        }
      }

      welcome.Dispose();
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// Gathers the key of every clip whose HasPreview is true and deletes those rows in one batch.
  /// With no matches nothing is deleted, but the link is still disabled and the control states are
  /// updated.
  /// </summary>
  private void RemoveCheckedEntries(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
  {
    long clipId;
    System.Collections.ArrayList checkedIds = new System.Collections.ArrayList();
    using (System.Collections.Generic.Dictionary<long, ThumbnailEntry>.KeyCollection.Enumerator keys = AppState.Clips.Keys.GetEnumerator())
    {
      while (keys.MoveNext())
      {
        clipId = keys.Current;
        if (!AppState.Clips[clipId].HasPreview) continue;
        checkedIds.Add(clipId);
      }

    }

    if (checkedIds.Count > 0)
      DeleteSelectedRows(checkedIds);
    this.RefreshLink.Enabled = false;
    System.GC.Collect();
    UpdateControlStates();
  }

  private void HandleEmptyLinkClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
  {
  }

  private void RestoreStoppedBatch(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
  {
    long previousCount = 0;
    try
    {
      // A null result skips the reload, but the link is still disabled and focus still returns to
      // the grid.
      string[] files = SettingsStore.ReadStoppedBatch();
      if (files != null)
      {
        this.Grid.SuspendLayout();
        // The grid is unbound while rows are removed and files loaded, then rebound with its
        // column layout reapplied.
        this.Grid.DataSource = null;
        this.Grid.Refresh();
        previousCount = AppState.Clips.Count;
        if (previousCount > 0L)
          ReindexRows(previousCount);
        LoadFiles(System.Linq.Enumerable.ToList<string>(files));
        this.Grid.DataSource = AppState.ClipTable;
        ColumnLayoutHelper.ApplyColumnLayout(this.Grid);
        this.Grid.ResumeLayout();
        this.Grid.ClearSelection();
        UpdateControlStates();
      }
    }
    catch (System.Exception)
    {
      // Any exception from reading or loading is logged at level 2 and shown in a message box with
      // the same text.
      Logger.Log(Module1.gj<string>(3209929723u), 2);
      System.Windows.Forms.MessageBox.Show(Module1.gj<string>(3209929723u));
    }

    this.RateLink.Enabled = false;
    this.Grid.Focus();
  }

  /// <summary>
  /// With all cells selected, the key of every table row is collected; otherwise only the keys of
  /// the selected grid rows are. The array is sized by count, so any slots past the collected keys
  /// stay 0.
  /// </summary>
  private void ReindexRows(long count)
  {
    long[] ids = new long[count];
    int position = 0;
    if (this.Grid.AreAllCellsSelected(false))
    {
      foreach (System.Data.DataRow row in AppState.ClipTable.Rows)
      {
        ids[position] = (long) row[Module1.gn<string>(95157303u)];
        position = position + 1;
      }
    }
    else
    {
      foreach (System.Windows.Forms.DataGridViewRow row in this.Grid.SelectedRows)
      {
        ids[position] = (long) row.Cells[Module1.gn<string>(95157303u)].Value;
        position = position + 1;
      }
    }

    // In the single-row case, if the deleted row was the last one, selection moves to the new last
    // row. Example: with 5 rows and index 4 selected, the deletion leaves Rows.Count at 4, which
    // equals the index, so row 3 is selected.
    int selectedIndex = -1;
    if (count == 1L && this.Grid.SelectedRows.Count > 0)
      selectedIndex = this.Grid.SelectedRows[0].Index;
    this.Grid.SuspendLayout();
    this.Grid.DataSource = null;
    TableOperations.DeleteRows(ids);
    this.Grid.DataSource = AppState.ClipTable;
    ColumnLayoutHelper.ApplyColumnLayout(this.Grid);
    this.Grid.ResumeLayout();
    if (count == 1L && selectedIndex - 1 >= 0 && selectedIndex == this.Grid.Rows.Count)
      this.Grid.Rows[selectedIndex - 1].Selected = true;
  }

  private void DeleteSelectedRows(System.Collections.ArrayList ids)
  {
    long[] rowIds;
    int selectedIndex = -1;
    if (this.Grid.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected) > 0)
      selectedIndex = this.Grid.SelectedRows[0].Index;
    this.Grid.SuspendLayout();
    this.Grid.DataSource = null;
    rowIds = new long[ids.Count];
    for (int index = 0; index < ids.Count; index++)
      rowIds[index] = (long) ids[index];
    TableOperations.DeleteRows(rowIds);
    this.Grid.DataSource = AppState.ClipTable;
    ColumnLayoutHelper.ApplyColumnLayout(this.Grid);
    this.Grid.ResumeLayout();
    if (selectedIndex != -1 && selectedIndex - 1 >= 0 && selectedIndex == this.Grid.Rows.Count)
      this.Grid.Rows[selectedIndex - 1].Selected = true;
  }

  private void OnFormSaved(object sender, System.EventArgs e)
  {
    this.Grid.Focus();
  }

  private void OnEmptyEvent(object sender, System.EventArgs e)
  {
  }

  private void MovePageUp(object sender, System.EventArgs e)
  {
    ReinsertSelectedRows();
  }

  private void MovePageDown(object sender, System.EventArgs e)
  {
    RemoveSelectedRows();
  }

  private void HandleAltArrowKey(object sender, System.Windows.Forms.KeyEventArgs e)
  {
    // ModifierKeys must equal Alt alone, so Alt+Shift+Up does not match. Up goes to
    // ReinsertSelectedRows and Down to RemoveSelectedRows, each called through its handler with
    // null arguments.
    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Up)
        MovePageUp(null, null);
      else if (e.KeyCode == System.Windows.Forms.Keys.Down)
        MovePageDown(null, null);
    }
  }

  private void ShowNewPageDialog(object sender, System.EventArgs e)
  {
    DownloadForm dialog = new DownloadForm();
    // The dialog is modal and is disposed once it closes, whatever its result.
    dialog.ShowDialog();
    dialog.Dispose();
  }

  private void OnDocumentRefresh(object sender, System.EventArgs e)
  {
    this.Grid.Focus();
  }

  private void SetPlayButtonImage(object sender, System.EventArgs e)
  {
    // Shows image 0 of ActionImages; UpdateButtonImage below shows image 1.
    this.ActionButton.Image = (System.Drawing.Bitmap) this.ActionImages.Images[0];
  }

  private void UpdateButtonImage(object sender, System.EventArgs e)
  {
    if (this.ActionImages != null)
    {
      if (this.ActionImages.Images.Count > 0)
        this.ActionButton.Image = (System.Drawing.Bitmap) this.ActionImages.Images[1];
    }
  }

  private void OnKeyPressForward(object sender, System.Windows.Forms.KeyEventArgs e)
  {
    // The key pressed is ignored; the handler only forwards to ReleaseResources with null
    // arguments.
    this.ReleaseResources(null, null);
  }
}
