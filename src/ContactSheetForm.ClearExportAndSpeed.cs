public partial class ContactSheetForm : System.Windows.Forms.Form {
    /// <summary>
    /// Clears only the slot at currentPage, which the right-click handler sets. It puts back a
    /// placeholder image and the empty label text, sets Position to -1 and IsActive to true, and
    /// releases the captured frame. hasFrames is set to true, one of the two conditions
    /// ReleaseResources checks before asking for confirmation on close.
    /// </summary>
    private void ResetPageGrid(object sender, System.EventArgs e) {
        hasFrames = true;
        // The placeholder depends on the slot's width. A box as wide as AccentBox gets AccentBox's
        // image, and any other width gets CursorBox's image.
        if (GetWidth(ThumbnailBoxes[currentPage]) == GetWidth(AccentBox)) {
            SetImage(ThumbnailBoxes[currentPage], GetImage(AccentBox));
        } else {
            SetImage(ThumbnailBoxes[currentPage], GetImage(CursorBox));
        }
        SetText(SlotLabels[currentPage], emptyLabelText);
        // -1 is the position both reset handlers give a slot with no captured frame.
        Entries[currentPage].Position = -1d;
        Entries[currentPage].IsActive = true;
        if (Frames[currentPage] != null) {
            // The old frame is disposed before its reference is dropped, so its image memory is
            // freed at once rather than at some later collection.
            DisposeImage(Frames[currentPage]);
        }
        Frames[currentPage] = null;
        // Every cell panel is repainted, not just the cleared one. The count is columnCount *
        // rowCount, so 4 columns by 3 rows repaints 12 panels.
        for (int index = 0; index < columnCount * rowCount; index++) {
            RefreshControl(CellPanels[index]);
        }
    }
    private void HandlePageRightClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        // Only a right click selects a slot. The PictureBox's Tag holds its slot index and is
        // unboxed as an int. ResetPageGrid and ExportPageImage then act on that slot.
        if (GetMouseButton(e) == System.Windows.Forms.MouseButtons.Right) {
            currentPage = (int)GetTag((System.Windows.Forms.PictureBox)sender);
        }
    }
    private void HandleLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
    }
    /// <summary>
    /// Clears every slot with the same steps ResetPageGrid applies to one slot, then chooses the
    /// cell where filling starts.
    /// </summary>
    private void LoadPageGrid(object sender, System.EventArgs e) {
        hasFrames = true;
        for (int index = 0; index < columnCount * rowCount; index++) {
            SetText(SlotLabels[index], emptyLabelText);
            if (GetWidth(ThumbnailBoxes[index]) != GetWidth(AccentBox)) {
                SetImage(ThumbnailBoxes[index], GetImage(CursorBox));
            } else {
                SetImage(ThumbnailBoxes[index], GetImage(AccentBox));
            }
            Entries[index].Position = -1d;
            Entries[index].IsActive = true;
            if (Frames[index] != null) {
                DisposeImage(Frames[index]);
            }
            Frames[index] = null;
        }
        // Without a GridMask, filling starts at cell 0. With a GridMask, currentIndex is set to -1
        // before AdvanceToNextCell is called, and that call's result becomes the starting cell.
        currentIndex = 0;
        if (GridMask != null) {
            currentIndex = -1;
            currentIndex = AdvanceToNextCell();
        }
        for (int panel = 0; panel < columnCount * rowCount; panel++) {
            RefreshControl(CellPanels[panel]);
        }
    }
    /// <summary>
    /// Reads the playback position in seconds, but only when the filter graph exposes
    /// IMediaPosition. It shows that position as a duration in StatusLabel.
    /// </summary>
    private void UpdatePlaybackPosition(object sender, System.EventArgs e) {
        double position = default;
        DirectShowLib.IMediaPosition mediaPosition = (object)PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        if ((object)mediaPosition != null) {
            GetCurrentPosition(mediaPosition, ref position);
            SetText(StatusLabel, ThumbnailGenerator.FormatSecondsAsDuration(position));
            // The seek bar moves only in the Running state. It maps seconds onto its range in
            // proportion, truncated to an int. For example, a maximum of 1000, a position of 30 s
            // and a mediaDuration of 120 s give 1000 * 30 / 120 = 250.
            if (playbackState == PlaybackState.Running) {
                SetTrackValue(seekBar, (int)(GetMaximum(seekBar) * position / mediaDuration));
            }
        }
    }
    /// <summary>
    /// Fills menu items, buttons and links with texts held in ConfigInitializer fields. Several
    /// menu items share the text in ifs, and each adds its own suffix.
    /// </summary>
    private void ApplyLocalizedText(object sender, System.EventArgs e) {
        SetToolStripItemText(CopyMenuItem, ConfigInitializer.hyu);
        SetText(LeftButton, ConfigInitializer.hys);
        // Only the first four characters of the text are shown; a shorter text (the texts start
        // empty) is shown whole.
        SetText(FooterButton, ExtractSubstring(ConfigInitializer.icr, 0, System.Math.Min(4, ConfigInitializer.icr.Length)));
        SetText(FooterRightButton, ConfigInitializer.hxu);
        // When LangID equals 6, this text replaces the one set just above.
        if (FeatureFlags.LangID == 6) {
            SetText(FooterButton, Module1.gj<string>(2590961138u));
        }
        SetText(OkLink, ConfigInitializer.hwo);
        SetText(CancelLink, ConfigInitializer.hwq);
        SetText(PlayButton, ConfigInitializer.hyi);
        SetText(StepBackButton, ConfigInitializer.igt);
        SetText(ZoomButton, ConfigInitializer.igu);
        SetText(FooterLeftButton, ConfigInitializer.ice);
        SetToolStripItemText(MenuItemSave, ConcatText(ConfigInitializer.ifs, Module1.gj<string>(2555988038u)));
        SetToolStripItemText(MenuItemOpen, ConcatText(ConfigInitializer.ifs, Module1.gm<string>(2616878958u)));
        SetToolStripItemText(MenuItemExport, ConcatText(ConfigInitializer.ifs, Module1.gj<string>(47917200u)));
        SetToolStripItemText(MenuItemLoad, ConcatText(ConfigInitializer.ica, Module1.gm<string>(1294320220u)));
        SetText(FooterLabel, ConfigInitializer.igy);
        SetToolStripItemText(MenuItemClose, ConcatText(ConfigInitializer.ifs, Module1.gl<string>(1623203381u)));
    }
    private void ResetSeekBar(object sender, System.EventArgs e) {
        FocusControl(seekBar);
    }
    /// <summary>
    /// Saves the image shown in the current slot. The menu item that raised the event chooses both
    /// the dialog filter and the format: MenuItemSave writes BMP, MenuItemOpen PNG, MenuItemExport
    /// TIFF and MenuItemClose JPEG. The same sender checks run before and after the dialog, so the
    /// filter always matches the format that is written.
    /// </summary>
    private void ExportPageImage(object sender, System.EventArgs e) {
        string directory;
        string fileName;
        int index;
        if (sender == (object)MenuItemSave) {
            SetFilter(SaveDialog, Module1.gl<string>(2058805917u));
        }
        if (sender == (object)MenuItemOpen) {
            SetFilter(SaveDialog, Module1.gk<string>(1625669419u));
        }
        if (sender == (object)MenuItemExport) {
            SetFilter(SaveDialog, Module1.gl<string>(3879587663u));
        }
        if (sender == (object)MenuItemClose) {
            SetFilter(SaveDialog, Module1.gk<string>(2087357553u));
        }
        // OutputToYourFolder picks the folder of OutputPath as the start folder instead of the folder of the
        // current instance's text.
        if (FeatureFlags.OutputToYourFolder) {
            directory = GetDirectoryPath(FeatureFlags.OutputPath);
        } else {
            directory = GetDirectoryPath(GetText(CurrentInstance));
        }
        SetInitialDirectory(SaveDialog, directory);
        // The suggested name starts from the current instance's text. When a fixed search string
        // occurs in it, the text is cut before the first occurrence. The result is reduced to its
        // base name and a fixed suffix is appended.
        fileName = GetText(CurrentInstance);
        index = IndexOfText(fileName, Module1.gn<string>(3464877787u));
        if (index >= 0) {
            fileName = TruncateString(fileName, index);
        }
        SetFileName(SaveDialog, ConcatText(GetBaseFileName(fileName), Module1.gm<string>(532055383u)));
        // Anything but OK, such as Cancel, returns before a file is written.
        if (ShowDialogResult(SaveDialog) != System.Windows.Forms.DialogResult.OK) {
            return;
        }
        if (sender == (object)MenuItemSave) {
            SaveImage(GetImage(ThumbnailBoxes[currentPage]), GetFileName(SaveDialog), BmpImageFormat());
        } else if (sender == (object)MenuItemOpen) {
            SaveImage(GetImage(ThumbnailBoxes[currentPage]), GetFileName(SaveDialog), PngImageFormat());
        } else if (sender == (object)MenuItemExport) {
            SaveImage(GetImage(ThumbnailBoxes[currentPage]), GetFileName(SaveDialog), TiffImageFormat());
        } else if (sender == (object)MenuItemClose) {
            // JPEG is written through an explicit codec so that a quality can be passed with it.
            // The EncoderParameters is created with room for exactly one entry, which is filled at
            // index 0.
            System.Drawing.Imaging.ImageCodecInfo codec = ThumbnailGenerator.FindImageCodec(JpegImageFormat());
            System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
            System.Drawing.Imaging.EncoderParameters parameters = CreateEncoderParameters(1);
            // The JPEG quality comes from JpegQuality and is passed as the one encoder parameter.
            long quality = FeatureFlags.JpegQuality;
            System.Drawing.Imaging.EncoderParameter parameter = CreateEncoderParameter(encoder, quality);
            GetEncoderParameterArray(parameters)[0] = parameter;
            SaveImageWithEncoder(GetImage(ThumbnailBoxes[currentPage]), GetFileName(SaveDialog), codec, parameters);
        }
    }
    /// <summary>
    /// Runs while the form closes, in three steps: an optional confirmation, trimming the entries
    /// to the masked cells, and disposing the per-slot controls.
    /// </summary>
    private void ReleaseResources(object sender, System.Windows.Forms.FormClosingEventArgs e) {
        // The confirmation happens only when the current instance's dialog result is not OK.
        // Images are compared with the two placeholders by reference, so only slots showing some
        // other image count. If any such slot exists and hasFrames is set, Cancel sets e.Cancel
        // and returns before anything is trimmed or disposed.
        if (GetFormDialogResult(CurrentInstance) != System.Windows.Forms.DialogResult.OK) {
            int filledCount = 0;
            if (ThumbnailBoxes != null) {
                for (int box = 0; box < ThumbnailBoxes.Length; box++) {
                    if (ThumbnailBoxes[box] != null
                        && GetImage(ThumbnailBoxes[box]) != null
                        && (object)GetImage(ThumbnailBoxes[box]) != (object)GetImage(AccentBox)
                        && (object)GetImage(ThumbnailBoxes[box]) != (object)GetImage(CursorBox)) {
                        filledCount++;
                    }
                }
            }
            if (filledCount > 0 && hasFrames) {
                if (ShowFormDialog(new PromptDialog(ConfigInitializer.hxb, false, false)) == System.Windows.Forms.DialogResult.Cancel) {
                    SetCancel(e, true);
                    return;
                }
            }
        }
        // On an OK result with a GridMask, the entries and frames for cells whose mask value is 0
        // or 2 are removed. entry advances only past kept cells, because RemoveAt shifts later
        // items down. For example, with the row {1,0,1}, item 0 is kept and entry becomes 1. Item
        // 1 is removed, so the third cell moves to index 1 and is kept there.
        if (GridMask != null && GetFormResult(this) == System.Windows.Forms.DialogResult.OK) {
            int entry = 0;
            for (int row = 0; row < rowCount; row++) {
                for (int column = 0; column < columnCount; column++) {
                    if (GridMask[row][column] == 0 || GridMask[row][column] == 2) {
                        Entries.RemoveAt(entry);
                        Frames.RemoveAt(entry);
                    } else {
                        entry++;
                    }
                }
            }
        }
        // Each box's image is disposed before the box itself, and then slots and arrays are set to
        // null. The null checks let this run when an array was never built or was already cleared.
        if (ThumbnailBoxes != null) {
            for (int box = 0; box < ThumbnailBoxes.Length; box++) {
                if (ThumbnailBoxes[box] != null) {
                    if (GetImage(ThumbnailBoxes[box]) != null) {
                        DisposeImage(GetImage(ThumbnailBoxes[box]));
                    }
                    DisposeComponent(ThumbnailBoxes[box]);
                    ThumbnailBoxes[box] = null;
                }
            }
            ThumbnailBoxes = null;
        }
        if (CellPanels != null) {
            for (int panel = 0; panel < CellPanels.Length; panel++) {
                if (CellPanels[panel] != null) {
                    DisposeComponent(CellPanels[panel]);
                    CellPanels[panel] = null;
                }
            }
            CellPanels = null;
        }
        if (SlotLabels != null) {
            for (int label = 0; label < SlotLabels.Length; label++) {
                if (SlotLabels[label] != null) {
                    DisposeComponent(SlotLabels[label]);
                    SlotLabels[label] = null;
                }
            }
            SlotLabels = null;
        }
        // Forces a collection after all the images and controls have been released.
        CollectGarbage();
    }
    /// <summary>
    /// Each speed handler stores its rate in playbackRate and passes it to the filter graph's
    /// IMediaPosition. The four rates are 1, 2, 5 and 10.
    /// </summary>
    private void SetSpeedNormal(object sender, System.EventArgs e) {
        DirectShowLib.IMediaPosition mediaPosition = default;
        playbackRate = 1d;
        mediaPosition = (object)PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        SetPlaybackRate(mediaPosition, playbackRate);
    }
    private void SetSpeedDouble(object sender, System.EventArgs e) {
        playbackRate = 2d;
        DirectShowLib.IMediaPosition mediaPosition;
        mediaPosition = (object)PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        SetPlaybackRate(mediaPosition, playbackRate);
    }
    private void SetSpeedFivefold(object sender, System.EventArgs e) {
        DirectShowLib.IMediaPosition mediaPosition = default;
        playbackRate = 5d;
        mediaPosition = (object)PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        SetPlaybackRate(mediaPosition, playbackRate);
    }
    private void SetSpeedTenfold(object sender, System.EventArgs e) {
        playbackRate = 10d;
        DirectShowLib.IMediaPosition mediaPosition = (object)PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        SetPlaybackRate(mediaPosition, playbackRate);
    }
    private void CancelPendingDialog(object sender, System.EventArgs e) {
        // The dialog result is set only when loadFailed is true; otherwise this handler changes
        // nothing.
        if (loadFailed) {
            SetDialogResult(CurrentInstance, System.Windows.Forms.DialogResult.Cancel);
        }
    }
}
