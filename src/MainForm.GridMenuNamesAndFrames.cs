/*
 * Handlers for the clip grid's menu actions and for window events. EditSelected and
 * SetSelectedStatus act on the ids from GetSelectedIds. They write Progress and SourcePath into
 * AppState.Clips, then rebuild those rows with TableOperations.FillRows and refresh Grid.
 * ReloadMapData opens a ContactSheetForm for exactly one selected clip. On OK it replaces that
 * clip's Timestamps, Frames and Thumbnails with the sheet's results, copying each bitmap before
 * the sheet's own are disposed. ReleaseResources, also called by CleanUpOnClose, disposes the logo
 * image, the stream in its Tag and several components, then forces a collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public partial class MainForm : Form
{
    /// <summary>
    /// Shows one modal dialog per selected clip in turn to ask for an output name. A cancelled
    /// dialog leaves the clip unchanged. An accepted name may get an ending appended, then either
    /// resets Progress to 0 when empty or is stored with Progress 3 when it passes the length check
    /// and TryTouchFile. An exception for one clip skips that clip and moves on to the next.
    /// </summary>
    private void EditSelected(object sender, EventArgs e)
    {
        long[] selectedIds = GetSelectedIds();
        // A null result means there is nothing to act on, so no rows are rebuilt.
        if (selectedIds == null)
        {
            return;
        }

        // The default suffix depends on FeatureFlags.FormatID, and values other than 2, 3 and 4
        // keep the first one. It is used both for prefilled names and in the fallback inside the
        // catch below.
        string suffix = Module1.gl<string>(1439202580u);
        if (FeatureFlags.FormatID == 2)
        {
            suffix = Module1.gn<string>(3290737010u);
        }
        else if (FeatureFlags.FormatID == 3)
        {
            suffix = Module1.gl<string>(812702112u);
        }
        else if (FeatureFlags.FormatID == 4)
        {
            suffix = Module1.gn<string>(1414663598u);
        }

        // counter is incremented as each title is built, so with three clips selected the titles
        // read 1, 2 and 3 against a total of 3, even when earlier dialogs were cancelled.
        int counter = 0;
        for (int index = 0; index < selectedIds.Length; index++)
        {
            long id = selectedIds[index];
            try
            {
                MessageDialog dialog = new MessageDialog();
                dialog.Text = string.Concat(
                    Module1.gj<string>(3725243285u),
                    ConfigInitializer.hzc,
                    Module1.gm<string>(1494433321u),
                    (++counter).ToString(),
                    Module1.gm<string>(3194810332u),
                    ConfigInitializer.hyb,
                    Module1.gm<string>(3194810332u),
                    selectedIds.Length.ToString(),
                    Module1.gj<string>(3517332649u));
                dialog.MessageLabel.Text = AppState.Clips[id].FilePath;
                // Status 3 means a custom output name is already stored, so the stored path is
                // shown as is; otherwise the file name of SourcePath gets the default suffix.
                if (AppState.Clips[id].Progress != 3)
                {
                    dialog.InputBox.Text = Path.GetFileName(AppState.Clips[id].SourcePath) + suffix;
                }
                else
                {
                    dialog.InputBox.Text = AppState.Clips[id].SourcePath;
                }

                // Cancelling disposes the dialog and goes on to the next clip without changing
                // anything.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    dialog.Dispose();
                    continue;
                }

                // Trailing whitespace is removed first so that the ending checks below look at the
                // real end of the name.
                dialog.InputBox.Text = dialog.InputBox.Text.TrimEnd();
                try
                {
                    string name = dialog.InputBox.Text;
                    // Each FormatID branch compares the last four or five characters with its
                    // accepted endings and appends one when none match. FormatID 1 and 4 accept
                    // two endings each, while 2 and 3 accept one.
                    if (FeatureFlags.FormatID == 1)
                    {
                        if (name.Substring(name.Length - 4, 4) != Module1.gk<string>(2858615845u)
                            && name.Substring(name.Length - 5, 5) != Module1.gm<string>(3441345389u))
                        {
                            dialog.InputBox.Text = dialog.InputBox.Text + Module1.gj<string>(3733564411u);
                        }
                    }
                    else if (FeatureFlags.FormatID == 2)
                    {
                        if (name.Substring(name.Length - 4, 4) != Module1.gj<string>(3375268577u))
                        {
                            dialog.InputBox.Text = dialog.InputBox.Text + Module1.gn<string>(3290737010u);
                        }
                    }
                    else if (FeatureFlags.FormatID == 3)
                    {
                        if (name.Substring(name.Length - 4, 4) != Module1.gj<string>(3021555455u))
                        {
                            dialog.InputBox.Text = dialog.InputBox.Text + Module1.gk<string>(1534264761u);
                        }
                    }
                    else if (FeatureFlags.FormatID == 4)
                    {
                        if (name.Substring(name.Length - 5, 5) != Module1.gm<string>(948726444u)
                            && name.Substring(name.Length - 4, 4) != Module1.gm<string>(931892020u))
                        {
                            dialog.InputBox.Text = dialog.InputBox.Text + Module1.gj<string>(2663259621u);
                        }
                    }
                }
                catch (Exception)
                {
                    // Reached when the typed name is too short for the extension check, so the
                    // suffix chosen before the loop is appended unchecked unless the name is empty.
                    if (dialog.InputBox.Text != "")
                    {
                        dialog.InputBox.Text = dialog.InputBox.Text + suffix;
                    }
                }

                // Names of 500 characters or more are rejected, and because of the short-circuit
                // && TryTouchFile is called only for shorter names.
                bool accepted = dialog.InputBox.Text.Length < 500 && ThumbnailGenerator.TryTouchFile(dialog.InputBox.Text);
                // An empty name resets the clip to 0 whatever accepted holds. A non-empty name
                // that was not accepted leaves Progress and SourcePath as they were.
                if (dialog.InputBox.Text == "")
                {
                    AppState.Clips[id].Progress = 0;
                }
                else if (accepted)
                {
                    AppState.Clips[id].Progress = 3;
                    AppState.Clips[id].SourcePath = dialog.InputBox.Text;
                }

                dialog.Dispose();
            }
            catch
            {
            }
        }

        // All selected rows are rebuilt once after the loop, including clips whose dialogs were
        // cancelled or failed.
        TableOperations.FillRows(selectedIds.ToList());
        Grid.Refresh();
    }

    /// <summary>
    /// Positioning runs only when ActiveIndex is 1 on entry. Any other value is just set to 1, so
    /// the next call positions the window.
    /// </summary>
    private void CenterOnScreen(object sender, EventArgs e)
    {
        if (ActiveIndex == 1)
        {
            // The fade timer is stopped and ActiveJob hidden before the window is moved.
            SetTimerEnabled(FadeTimer, false);
            HideControl(ActiveJob);
            if (FeatureFlags.RestorePosition)
            {
                try
                {
                    // The stored position is applied only when LoadEnvironment reports success; any failure
                    // leaves the window where it is.
                    bool restored = SettingsStore.LoadEnvironment();
                    if (restored)
                    {
                        SetControlLeft(this, FeatureFlags.RestorePositionX);
                        SetControlTop(this, FeatureFlags.RestorePositionY);
                    }
                }
                catch
                {
                }
            }
            else
            {
                Rectangle area = GetScreenBounds(GetPrimaryScreen());
                // The window is centred on the area from GetScreenBounds horizontally and on the
                // primary screen vertically, both shifted 20 pixels up and left.
                int x = (area.Width - Width) / 2 - 20;
                // Example: with a 1920 by 1080 area and an 800 by 600 window, x is (1920 - 800) /
                // 2 - 20 = 540 and y is (1080 - 600) / 2 - 20 = 220.
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                SetDesktopLocation(x, (screen.Height - Height) / 2 - 20);
            }
        }

        ActiveIndex = 1;
    }

    private void OnPreviewMouseDown(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Releases the logo image and the MemoryStream kept in its Tag, then BodyPanel and ParentForm,
    /// each only if not null, and ends by forcing a garbage collection. Errors in the stream step
    /// are swallowed, so the image and components are still disposed.
    /// </summary>
    private void ReleaseResources(object sender, EventArgs e)
    {
        if (LogoPictureBox != null)
        {
            if (GetPictureBoxImage(LogoPictureBox) != null)
            {
                // The Tag must hold a MemoryStream. Any other type throws in the cast and is
                // caught, which skips only the stream step.
                if (GetImageTag(GetPictureBoxImage(LogoPictureBox)) != null)
                {
                    try
                    {
                        // The logo image's stream is handled before the image itself is passed to
                        // DisposeImage.
                        CloseStream((MemoryStream)GetImageTag(GetPictureBoxImage(LogoPictureBox)));
                        DisposeStream((MemoryStream)GetImageTag(GetPictureBoxImage(LogoPictureBox)));
                    }
                    catch
                    {
                    }
                }

                DisposeImage(GetPictureBoxImage(LogoPictureBox));
            }

            DisposeComponent(LogoPictureBox);
        }

        if (BodyPanel != null)
        {
            DisposeComponent(BodyPanel);
        }

        if (ParentForm != null)
        {
            DisposeComponent(ParentForm);
        }

        CollectGarbage();
    }

    private void CleanUpOnClose(object sender, EventArgs e)
    {
        // Passes null sender and args, which ReleaseResources does not read.
        ReleaseResources(null, null);
    }

    /// <summary>
    /// Writes the same Progress value to every selected clip, then rebuilds only those rows and
    /// repaints the grid. A null selection does nothing.
    /// </summary>
    private void SetSelectedStatus(int status)
    {
        long[] selectedIds = GetSelectedIds();
        if (selectedIds == null)
        {
            return;
        }

        for (int index = 0; index < selectedIds.Length; index++)
        {
            AppState.Clips[selectedIds[index]].Progress = status;
        }

        TableOperations.FillRows(selectedIds.ToList());
        RefreshControl(Grid);
    }

    private void MarkAsDone(object sender, EventArgs e)
    {
        SetSelectedStatus(4);
    }

    private void ReloadMapData(object sender, EventArgs e)
    {
        // The contact sheet works on exactly one clip, so zero or several selected rows end the
        // handler at once.
        int selectedCount = GetRowCountByStates(GetGridRows(Grid), DataGridViewElementStates.Selected);
        if (selectedCount != 1)
        {
            return;
        }

        // The clip id is read from a named cell of the first selected row and unboxed as long, so
        // that cell must hold a boxed long.
        long id = (long)GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(Grid), 0)), Module1.gn<string>(95157303u)));
        // When Logger.gtm returns false, a WelcomeDialog is shown instead of the sheet. Its
        // trimmed text is saved only on OK and when shorter than 500 characters, and the handler
        // then returns without touching the grid.
        if (!Logger.gtm())
        {
            WelcomeDialog welcome = new WelcomeDialog();
            if (ShowFormDialog(welcome) == DialogResult.OK && GetStringLength(TrimString(GetControlText(welcome.DetailsText))) < 500)
            {
                SettingsStore.SetValue(Module1.gj<string>(2951970477u), TrimString(GetControlText(welcome.DetailsText)));
            }

            DisposeComponent(welcome);
            return;
        }

        // For either layout source, a simple matrix or template passes a null matrix. Otherwise a
        // fully custom matrix passes the stored presence array, and the remaining case passes
        // ThumbnailLayout.ComputeOffset of the template number. Tile counts always come from the
        // same source as the flags.
        ContactSheetForm sheet;
        // A clip with its own layout in Settings uses it; otherwise the layout comes from
        // PlaybackState2.
        if (AppState.Clips[id].Settings != null)
        {
            if (!AppState.Clips[id].Settings.simpleMatrixOrTemplate)
            {
                if (!AppState.Clips[id].Settings.fullyCustomMatrix)
                {
                    sheet = new ContactSheetForm(AppState.Clips[id].FilePath, AppState.Clips[id].Settings.xTiles, AppState.Clips[id].Settings.yTiles, id, ThumbnailLayout.ComputeOffset(AppState.Clips[id].Settings.templateNumber));
                }
                else
                {
                    sheet = new ContactSheetForm(AppState.Clips[id].FilePath, AppState.Clips[id].Settings.xTiles, AppState.Clips[id].Settings.yTiles, id, AppState.Clips[id].Settings.presenceArray);
                }
            }
            else
            {
                sheet = new ContactSheetForm(AppState.Clips[id].FilePath, AppState.Clips[id].Settings.xTiles, AppState.Clips[id].Settings.yTiles, id, (int[][])null);
            }
        }
        else if (!PlaybackState2.SimpleMatrixOrTemplate)
        {
            if (PlaybackState2.FullyCustomMatrix)
            {
                sheet = new ContactSheetForm(AppState.Clips[id].FilePath, PlaybackState2.XTiles, PlaybackState2.YTiles, id, PlaybackState2.PresenceArray);
            }
            else
            {
                sheet = new ContactSheetForm(AppState.Clips[id].FilePath, PlaybackState2.XTiles, PlaybackState2.YTiles, id, ThumbnailLayout.ComputeOffset(PlaybackState2.TemplateNumber));
            }
        }
        else
        {
            sheet = new ContactSheetForm(AppState.Clips[id].FilePath, PlaybackState2.XTiles, PlaybackState2.YTiles, id, (int[][])null);
        }

        // On OK the clip's old timing data and thumbnails are discarded before the sheet's results
        // are taken over, and each old bitmap is disposed before its list is cleared.
        if (ShowFormDialog(sheet) == DialogResult.OK)
        {
            EmptyHookOne();
            AppState.Clips[id].Timestamps.Clear();
            AppState.Clips[id].Frames.Clear();
            for (int index = 0; index < AppState.Clips[id].Thumbnails.Count; index++)
            {
                if (AppState.Clips[id].Thumbnails[index] != null)
                {
                    DisposeImage(AppState.Clips[id].Thumbnails[index]);
                }
            }

            AppState.Clips[id].Thumbnails.Clear();

            // Results are copied only when at least one entry has a Position other than -1. If
            // every entry is -1, the clip ends with empty Frames and Thumbnails.
            bool anyMarkerSet = sheet.Entries.Any(entry => entry.Position != -1);
            if (anyMarkerSet)
            {
                for (int index = 0; index < sheet.Frames.Count; index++)
                {
                    if (sheet.Frames[index] == null)
                    {
                        // Null slots are kept so that Thumbnails stays index-aligned with
                        // sheet.Frames.
                        AppState.Clips[id].Thumbnails.Add(null);
                    }
                    else
                    {
                        // A copy from CloneImage is stored, since the sheet's own frames are released
                        // just below.
                        AppState.Clips[id].Thumbnails.Add((Bitmap)CloneImage(sheet.Frames[index]));
                    }
                }

                AppState.Clips[id].Frames.AddRange(sheet.Entries);
            }

            // The sheet's bitmaps are disposed whether or not they were copied, and its lists are
            // set to null afterwards.
            for (int index = 0; index < sheet.Frames.Count; index++)
            {
                if (sheet.Frames[index] != null)
                {
                    DisposeImage(sheet.Frames[index]);
                }
            }

            sheet.Frames = null;
            sheet.Entries = null;
        }
        else if (sheet.Frames != null)
        {
            // When the sheet is not confirmed, its frames are still disposed if it has any.
            for (int index = 0; index < sheet.Frames.Count; index++)
            {
                if (sheet.Frames[index] != null)
                {
                    DisposeImage(sheet.Frames[index]);
                }
            }
        }

        DisposeComponent(sheet);
        // The shared renderer is disposed after every sheet, whether confirmed or not.
        if (PlaybackState2.Renderer != null)
        {
            PlaybackState2.Renderer.Dispose();
        }

        // Controls and the status text are reset, and only this clip's row is rebuilt.
        ConfigureControls();
        SetControlText(StatusLabel, GetModeName());
        List<long> changedIds = new List<long>();
        changedIds.Add(id);
        TableOperations.FillRows(changedIds);
        RefreshControl(Grid);
    }
}
