/*
 * Menu handlers for the clip grid that change the selected entries in AppState.Clips and then
 * redraw them. Each handler first calls GetSelectedIds and does nothing when it returns null,
 * which happens when no row is selected. Most handlers then edit the selected clips and pass the
 * same ids to TableOperations.FillRows before refreshing Grid, so the table shows the new values.
 * The labelling code groups clips whose Progress is 1 by Label and numbers each group, using
 * IsFinished as a per-pass visited flag shared by all clips.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Drops any per-clip settings from the selected clips and clears their render flag. If
        /// saving fails, the store is recreated and saved once more, and the result of that second
        /// save is not checked.
        /// </summary>
        private void ResetSelectedThumbnails(object sender, EventArgs e)
        {
            long[] ids = GetSelectedIds();
            
            if (ids == null)
            {
                return;
            }
            for (int index = 0; index < ids.Length; index++)
            {
                long id = ids[index];
                
                AppState.Clips[id].NeedsRender = false;
                AppState.Clips[id].Settings = null;
            }
            TableOperations.FillRows(ids.ToList<long>());
            RefreshControl(Grid);
            if (!SettingsStore.Save())
            {
                SettingsStore.Recreate();
                SettingsStore.Save();
            }
        }
    
        private void LoadSettingsFromDialog(object sender, EventArgs e)
        {
            long[] ids = GetSelectedIds();
            
            if (ids == null)
            {
                return;
            }
            SetFileDialogFilter(ImportFileDialog, PlaybackState2.StatusPrefix);
            SetFileDialogInitialDirectory(ImportFileDialog, SettingsStore.GetValue("路径"));
            if (ImportFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The chosen path is stored before the file is parsed, so it is kept even if loading
            // fails.
            SettingsStore.SetValue("路径", ImportFileDialog.FileName);
            // One SettingsBean instance is assigned to every selected clip. If LoadBeanFromFile
            // returns false, no clip changes, but the rows are still refilled.
            SettingsBean setting = new SettingsBean();
            if (setting.LoadBeanFromFile(ImportFileDialog.FileName))
            {
                for (int index = 0; index < ids.Length; index++)
                {
                    long id = ids[index];

                    AppState.Clips[id].NeedsRender = true;
                    AppState.Clips[id].Settings = setting;
                }
            }
            TableOperations.FillRows(ids.ToList<long>());
            RefreshControl(Grid);
        }

        /// <summary>
        /// Renumbers all clips, not only the selected ones, yet it still returns early when nothing
        /// is selected.
        /// </summary>
        private void RefreshEntryLabels()
        {
            if (GetSelectedIds() == null)
            {
                return;
            }
            // Clears the visited flags so that each clip with Progress 1 is numbered exactly once
            // in this pass.
            foreach (int key in AppState.Clips.Keys)
            {
                AppState.Clips[key].IsFinished = false;
            }
            string label;
            int number;
            foreach (int key in AppState.Clips.Keys)
            {
                if (AppState.Clips[key].Progress != 1)
                {
                    continue;
                }
                if (AppState.Clips[key].IsFinished)
                {
                    continue;
                }
                // The first unvisited clip found for a label gets number 1, and later clips with
                // the same label follow in key-enumeration order. Example: three clips labelled A
                // with Progress 1 get PadWithZeros(1, 3), (2, 3) and (3, 3) after "A:".
                number = 1;
                label = AppState.Clips[key].Label;
                AppState.Clips[key].SourcePath = label + ":" + ThumbnailGenerator.PadWithZeros(number, 3);
                AppState.Clips[key].IsFinished = true;
                number++;
                foreach (int other in AppState.Clips.Keys)
                {
                    if (other == key)
                    {
                        continue;
                    }
                    if (AppState.Clips[other].IsFinished)
                    {
                        continue;
                    }
                    if (AppState.Clips[other].Progress != 1)
                    {
                        continue;
                    }
                    if (AppState.Clips[other].Label != label)
                    {
                        continue;
                    }
                    AppState.Clips[other].SourcePath = AppState.Clips[other].Label + ":" + ThumbnailGenerator.PadWithZeros(number, 3);
                    AppState.Clips[other].IsFinished = true;
                    number++;
                }
                label = null;
            }
        }

        private void StartProcessing(object sender, EventArgs e)
        {
            long[] ids = GetSelectedIds();
            
            if (ids == null)
            {
                return;
            }
            // Mutes playback before switching to the start view.
            PlaybackState2.IsMuted = true;
            ShowStartView();
        }

        private void ExecuteFirstMode(object sender, EventArgs e)
        {
            SetSelectedStatus(0);
        }

        private void ImportFileNames(object sender, EventArgs e)
        {
            long[] ids = GetSelectedIds();

            if (ids == null)
            {
                return;
            }
            for (int index = 0; index < ids.Length; index++)
            {
                long id = ids[index];
                try
                {
                    // Progress is set before the path work, so a clip whose path throws still has
                    // Progress 1 and enters the numbering below with its previous Label.
                    AppState.Clips[id].Progress = 1;
                    DirectoryInfo folder = CreateDirectoryInfo(AppState.Clips[id].FilePath);
                    // The label is normally the parent folder's name. When that name is "TT", only
                    // the first character of the root is used instead.
                    if (GetName(GetParentDirectory(folder)) != "TT")
                    {
                        AppState.Clips[id].SourcePath = GetName(GetParentDirectory(folder));
                        AppState.Clips[id].Label = GetName(GetParentDirectory(folder));
                    }
                    else
                    {
                        AppState.Clips[id].SourcePath = GetName(GetRootDirectory(folder))[0].ToString();
                        AppState.Clips[id].Label = folder.Root.ToString()[0].ToString();
                    }
                }
                catch
                {
                }
            }

            // Repeats the numbering pass from RefreshEntryLabels, so the SourcePath values set
            // above are overwritten with label-plus-number strings for every clip with Progress 1.
            foreach (int key in AppState.Clips.Keys)
            {
                AppState.Clips[key].IsFinished = false;
            }

            string label;
            int number;
            foreach (int key in AppState.Clips.Keys)
            {
                if (AppState.Clips[key].Progress != 1)
                {
                    continue;
                }
                if (AppState.Clips[key].IsFinished)
                {
                    continue;
                }
                number = 1;
                label = AppState.Clips[key].Label;
                AppState.Clips[key].SourcePath = label + ":" + ThumbnailGenerator.PadWithZeros(number, 3);
                AppState.Clips[key].IsFinished = true;
                number++;
                foreach (int other in AppState.Clips.Keys)
                {
                    if (other == key)
                    {
                        continue;
                    }
                    if (AppState.Clips[other].IsFinished)
                    {
                        continue;
                    }
                    if (AppState.Clips[other].Progress != 1)
                    {
                        continue;
                    }
                    if (AppState.Clips[other].Label != label)
                    {
                        continue;
                    }
                    AppState.Clips[other].SourcePath = AppState.Clips[other].Label + ":" + ThumbnailGenerator.PadWithZeros(number, 3);
                    AppState.Clips[other].IsFinished = true;
                    number++;
                }
                label = null;
            }

            TableOperations.FillRows(ids.ToList<long>());
            Grid.Refresh();
        }

        private void ExecuteThirdMode(object sender, EventArgs e)
        {
            SetSelectedStatus(2);
        }

        /// <summary>
        /// Returns null instead of an empty array when no row is selected; every caller relies on
        /// this to skip its work.
        /// </summary>
        private long[] GetSelectedIds()
        {
            long[] ids;
            int count = Grid.Rows.GetRowCount(DataGridViewElementStates.Selected);
            
            if (count == 0)
            {
                return null;
            }
            // The array is sized by the number of selected rows, and index fills it in the order
            // the rows are enumerated.
            ids = new long[count];
            int index = 0;
            // When every cell is selected, ids are read from the backing AppState.ClipTable rows
            // rather than from Grid.SelectedRows. Both branches read the same column, named by the
            // Module1.gn call, and cast it to long.
            if (Grid.AreAllCellsSelected(false))
            {
                foreach (DataRow dataRow in AppState.ClipTable.Rows)
                {
                    ids[index] = (long)dataRow[Module1.gn<string>(95157303u)];
                    index++;
                }
            }
            else
            {
                foreach (DataGridViewRow row in Grid.SelectedRows)
                {
                    ids[index] = (long)row.Cells[Module1.gn<string>(95157303u)].Value;
                    index++;
                }
            }

            return ids;
        }

    }
