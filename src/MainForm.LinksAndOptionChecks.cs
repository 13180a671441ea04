/*
 * Keeps the form's option controls and the persisted FeatureFlags in step, and refreshes the
 * status and grid views from PlaybackState2. RefreshLayout pushes every flag into check boxes,
 * labels, pictures and the format combo, and the change handlers call it after they update a flag.
 * When an option is switched on, its handler saves through SettingsStore.SaveEnvironment; when it
 * is switched off, the flag usually changes only in memory. UpdateViewState copies the current
 * paths, extension and frame count into the view, chooses between finishing a batch and applying
 * the output format, and records the selection in the session store.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// These four link handlers pass null for sender and args, so each target handler has to work
    /// without either.
    /// </summary>
    private void OnSyncLinkClick(object sender, EventArgs args)
    {
        BrowseFolder(null, null);
    }
    private void OnRetryLinkClick(object sender, EventArgs args)
    {
        BrowseFiles(null, null);
    }
    private void OnPreviewClick(object sender, EventArgs args)
    {
        ShowSelectedItem(null, null);
    }
    private void OnDetailsLinkClick(object sender, EventArgs args)
    {
        ShowSelectionResult(null, null);
    }
    /// <summary>
    /// Only reads FeatureFlags and writes controls; it saves nothing, so callers save before or
    /// after as needed.
    /// </summary>
    private void RefreshLayout()
    {
        SetFolderSelectedPath(FolderDialog, FeatureFlags.OutputPath);
        SetCheckBoxChecked(AutoStartCheck, FeatureFlags.OutputToYourFolder);
        SetCheckBoxChecked(MinimizeToTrayCheck, FeatureFlags.SeparateTiles);
        SetCheckBoxChecked(CompactModeCheck, FeatureFlags.CombineInOne);
        SetCheckBoxChecked(NotifyCheck, FeatureFlags.PreserveFS);
        SetCheckBoxChecked(ExportCheck, FeatureFlags.SkipExisting);
        SetCheckBoxChecked(ArchiveCheck, FeatureFlags.IncrementalFilenames);
        SetCheckBoxChecked(AutoInstallBox, FeatureFlags.ItsOwnFolder);
        // The ExportCheck caption turns red (200, 20, 20) while checked and dim gray otherwise.
        if (IsCheckBoxChecked(ExportCheck))
        {
            SetControlForeColor(ExportCheck, System.Drawing.Color.FromArgb(200, 20, 20));
        }
        else
        {
            SetControlForeColor(ExportCheck, Color.DimGray);
        }
        if (FeatureFlags.OutputToYourFolder)
        {
            SetControlText(StatusLabel2, FeatureFlags.OutputPath);
            // The label text is measured so the arrow sits 8 px past the end of the drawn path,
            // and the cursor picture sits directly to the arrow's right. For example, label left
            // 100 and text width 150 put the arrow at 258. The Graphics object is disposed in
            // finally even if measuring throws.
            var graphics = CreateControlGraphics(this);
            try
            {
                var size = MeasureTextWithWidth(graphics, FeatureFlags.OutputPath, GetControlFont(StatusLabel2), GetControlWidth(StatusLabel2));
                ArrowPicture.Left = GetControlLeft(StatusLabel2) + (int)size.Width + 8;
                ArrowPicture.Visible = true;

                CursorPicture.Left = ArrowPicture.Left + ArrowPicture.Width;
                CursorPicture.Visible = true;
            }
            finally
            {
                if (graphics != null)
                    graphics.Dispose();
            }
            // NotifyCheck can only be changed while an output folder is in use.
            NotifyCheck.Enabled = true;
        }
        else
        {
            StatusLabel2.Text = ConfigInitializer.hza;
            NotifyCheck.Enabled = false;
            ArrowPicture.Visible = false;
            CursorPicture.Visible = false;
        }
        if (FeatureFlags.CombineInOne)
        {
            FormatComboBox.Enabled = true;
            FormatComboBox.Visible = true;
            OptionPicture4.Visible = true;
            FillerPicture.Visible = true;
            ModeLink.Visible = true;
            // CompactModeCheck is moved only when combining is on; the other branch leaves its
            // Left as it is.
            CompactModeCheck.Left = ConfigInitializer.iap;
        }
        else
        {
            FormatComboBox.Enabled = false;
            OptionPicture4.Visible = false;
            FillerPicture.Visible = false;
            FormatComboBox.Visible = false;
            ModeLink.Visible = false;
        }
        // Runs in both branches, so CombineParam has to be a valid item index or -1, or the combo
        // box throws.
        FormatComboBox.SelectedIndex = FeatureFlags.CombineParam;
    }
    private void OnSyncCheckChanged(object sender, EventArgs args)
    {
        // Checking saves the flag, redraws the layout and returns focus to Grid; unchecking clears
        // the flag and disables NotifyCheck but saves nothing.
        if (GetCheckState(AutoStartCheck) == System.Windows.Forms.CheckState.Checked)
        {
            FeatureFlags.OutputToYourFolder = true;
            SettingsStore.SaveEnvironment();
            RefreshLayout();
            SetControlEnabled(NotifyCheck, true);
            FocusControl(Grid);
        }
        else
        {
            FeatureFlags.OutputToYourFolder = false;
            SetControlEnabled(NotifyCheck, false);
        }
    }
    private void OnFolderLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs args)
    {
        // On Cancel the stored output path stays as it was. On OK the layout is redrawn with the
        // new path, then the settings are saved.
        if (ShowCommonDialog(FolderDialog) == System.Windows.Forms.DialogResult.OK)
        {
            FeatureFlags.OutputPath = GetFolderSelectedPath(FolderDialog);
            RefreshLayout();
            SettingsStore.SaveEnvironment();
        }
    }
    private void OnShowHiddenChanged(object sender, EventArgs args)
    {
        if (GetCheckState(MinimizeToTrayCheck) == System.Windows.Forms.CheckState.Checked)
        {
            FeatureFlags.SeparateTiles = true;
            SettingsStore.SaveEnvironment();
        }
        else
        {
            FeatureFlags.SeparateTiles = false;
        }
        FocusControl(Grid);
    }
    /// <summary>
    /// Runs when the mouse button is released on AutoStartCheck while it is checked, and then opens
    /// the browse dialog. If LastDialogResult is not OK after OnBrowseClick returns, the box is
    /// unticked and the flag is cleared and saved, so the option is never left on without a
    /// confirmed folder.
    /// </summary>
    private void OnSyncCheckMouseUp(object sender, System.Windows.Forms.MouseEventArgs args)
    {
        if (GetCheckState(AutoStartCheck) == System.Windows.Forms.CheckState.Checked)
        {
            OnBrowseClick(sender, args);
            if (LastDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                SettingsStore.SaveEnvironment();
                RefreshLayout();
            }
            else
            {
                SetCheckBoxChecked(AutoStartCheck, false);
                FeatureFlags.OutputToYourFolder = false;
                SettingsStore.SaveEnvironment();
                RefreshLayout();
            }
        }
    }
    private void OnCompactModeChanged(object sender, EventArgs args)
    {
        // Mirrors RefreshLayout for the combine controls right away; only turning the option on
        // saves it and redraws the layout.
        if (GetCheckState(CompactModeCheck) == System.Windows.Forms.CheckState.Checked)
        {
            FeatureFlags.CombineInOne = true;
            SetControlEnabled(FormatComboBox, true);
            SetControlVisible(OptionPicture4, true);
            SetControlVisible(FillerPicture, true);
            SettingsStore.SaveEnvironment();
            RefreshLayout();
            FocusControl(Grid);
        }
        else
        {
            FeatureFlags.CombineInOne = false;
            SetControlEnabled(FormatComboBox, false);
            SetControlVisible(OptionPicture4, false);
            SetControlVisible(FillerPicture, false);
        }
    }
    private void OnVerifyChanged(object sender, EventArgs args)
    {
        if (GetCheckState(NotifyCheck) == System.Windows.Forms.CheckState.Checked)
        {
            FeatureFlags.PreserveFS = true;
            SettingsStore.SaveEnvironment();
        }
        else
        {
            FeatureFlags.PreserveFS = false;
        }
        FocusControl(Grid);
    }
    /// <summary>
    /// Its parameters match an event handler; it reads PlaybackState2 and rebuilds the status area.
    /// </summary>
    private void UpdateViewState(object sender, EventArgs args)
    {
        SetControlText(HelpLink2, PlaybackState2.ThumbnailDirectory);
        SetControlText(DetailsLink, PlaybackState2.OutputDirectory);
        // DetailsLink is placed 5 px to the right of HelpLink2's current right edge.
        SetControlLeftPosition(DetailsLink, GetControlLeft(HelpLink2) + GetControlWidth(HelpLink2) + 5);
        SetControlText(PathTextBox, PlaybackState2.FileExtension);
        if (PlaybackState2.AnimatedPNG)
        {
            // AnimationFormatID chooses which single panel is shown (1, 2 or 3). Any other value hides all
            // three.
            if (FeatureFlags.AnimationFormatID == 1)
            {
                SetControlVisible(BadgePicture, true);
                SetControlVisible(HeaderBox, false);
                SetControlVisible(FooterBox, false);
                BringControlToFront(BadgePicture);
            }
            else if (FeatureFlags.AnimationFormatID == 2)
            {
                SetControlVisible(BadgePicture, false);
                SetControlVisible(HeaderBox, true);
                SetControlVisible(FooterBox, false);
                BringControlToFront(HeaderBox);
            }
            else if (FeatureFlags.AnimationFormatID == 3)
            {
                SetControlVisible(BadgePicture, false);
                SetControlVisible(HeaderBox, false);
                SetControlVisible(FooterBox, true);
                BringControlToFront(FooterBox);
            }
            else
            {
                SetControlVisible(BadgePicture, false);
                SetControlVisible(HeaderBox, false);
                SetControlVisible(FooterBox, false);
            }
        }
        else
        {
            SetControlVisible(BadgePicture, false);
            SetControlVisible(HeaderBox, false);
            SetControlVisible(FooterBox, false);
        }

        var graphics = CreateControlGraphics(this);
        try
        {
            SetControlText(PathTextBox, PlaybackState2.FileExtension);
            // If the extension is wider than the box minus 3 px, the caret goes before the last
            // character so the end stays visible. For example, text 210 px wide in a 200 px box
            // gives 210 > 197. Otherwise the caret goes to the start.
            if (MeasureText(graphics, PlaybackState2.FileExtension, GetControlFont(PathTextBox)).Width > PathTextBox.Width - 3)
            {
                PathTextBox.SelectionStart = PathTextBox.Text.Length - 1;
            }
            else
            {
                PathTextBox.SelectionStart = 0;
            }
        }
        finally
        {
            if (graphics != null)
            {
                graphics.Dispose();
            }
        }
        // One pixel of banner width per frame.
        BannerPicture.Width = PlaybackState2.TotalFrames;

        // ThumbnailBox.Tag has to hold a boxed int and FillerPicture.Tag a ThumbnailResult, or
        // these casts throw. When the stored height matches, the status is reapplied only if the
        // options differ from the tag.
        if ((int)ThumbnailBox.Tag == PlaybackState2.ThumbnailHeight)
        {
            if ((ThumbnailResult)FillerPicture.Tag != PlaybackState2.ThumbnailOptions)
            {
                ApplySkipStatus();
            }
            // Once the batch has finished, polling stops, the format panels are hidden, and the
            // grid gets back its context menu, vertical scroll bar and focus. Until then, and
            // whenever the height differs, ApplyOutputFormat runs instead.
            if (BatchJob.IsCompleted)
            {
                RefreshTimer2.Enabled = false;
                BadgePicture.Visible = false;
                HeaderBox.Visible = false;
                FooterBox.Visible = false;
                Grid.ContextMenuStrip = GridContextMenu;
                Grid.ScrollBars = ScrollBars.Vertical;
                Grid.Focus();
                Grid.Refresh();
            }
            else
            {
                ApplyOutputFormat();
            }
        }
        else
        {
            ApplyOutputFormat();
        }
        // Records SelectedIndex and Position as a single string each time the view updates.
        SettingsStore.WriteSession($"{PlaybackState2.SelectedIndex.ToString()}{Module1.gm<string>(3447446287u)}{PlaybackState2.Position.ToString()}");
        try
        {
            // ThumbnailWidth is used as a grid row index, and -1 means no row. The empty catch
            // lets an index outside the rows, or a failing cell lookup, leave the selection
            // unchanged without stopping the update.
            if (PlaybackState2.ThumbnailWidth != -1)
            {
                Grid.CurrentCell = Grid.Rows[PlaybackState2.ThumbnailWidth].Cells[Module1.gk<string>(4126589981u)];
                Grid.Rows[PlaybackState2.ThumbnailWidth].Selected = true;
            }
        }
        catch
        {
        }
    }
}
