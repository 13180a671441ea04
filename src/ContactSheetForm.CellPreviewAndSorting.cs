/*
 * Drives the contact sheet's grid interactions. Clicking a thumbnail builds an enlarged preview, a
 * middle click on a cell seeks the DirectShow graph to that cell's cue, two handlers set fixed
 * playback rates, and a reorder pass sorts cues by position and moves their frames with them. The
 * grid controls ThumbnailBoxes, CellPanels and SlotLabels are indexed row-major, parallel to the
 * Entries and Frames lists. RefreshLayout and ClearPreview both tear down the shared FramePanel
 * and MainPictureBox fields. Dispose releases the grid images, the controls and the renderer
 * before the base form.
 */
using System;

public partial class ContactSheetForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Finds the sending thumbnail by scanning every cell with index = columnCount * row + column,
    /// so with 4 columns the cell at row 1, column 2 is index 6. If no cell matches, or that cell
    /// has no frame, the current preview is left as it is.
    /// </summary>
    private void RefreshLayout(object sender, System.EventArgs args)
    {
        int selected = -1;
        int row = 0;
        int column;
        int index;
        float widthScale, heightScale;

        for (row = 0; row < rowCount; row++)
        {
            for (column = 0; column < columnCount; column++)
            {
                index = columnCount * row + column;
                if ((System.Windows.Forms.PictureBox)sender == ThumbnailBoxes[index])
                {
                    selected = index;
                }
            }
        }
        if (selected == -1)
        {
            return;
        }
        if (Frames[selected] == null)
        {
            return;
        }
        // The old preview is disposed before the new one is built, so only one preview panel sits
        // on the form at a time.
        if (MainPictureBox != null)
        {
            DisposeComponent(MainPictureBox);
        }
        if (FramePanel != null)
        {
            DisposeComponent(FramePanel);
        }
        CollectGarbage();
        FramePanel = CreatePanel();
        SetParent(FramePanel, CurrentInstance);
        SetName(FramePanel, Module1.gn<string>(3614613674u));
        // Each axis gets a factor that fits it into 640x420, and the smaller factor is used for
        // both axes to keep the aspect ratio. For a 1280x720 frame, widthScale is 0.5 and
        // heightScale is about 0.583, so 0.5 wins: the picture is 640x360 and the panel 644x364.
        // Frames already within bounds keep a scale of 1.
        widthScale = 1f;
        heightScale = 1f;
        if (GetImageWidth(Frames[selected]) > 640)
        {
            widthScale = 640f / GetImageWidth(Frames[selected]);
        }
        if (GetImageHeight(Frames[selected]) > 420)
        {
            heightScale = 420f / GetImageHeight(Frames[selected]);
        }
        SetEnabled(FramePanel, true);
        SetVisible(FramePanel, true);
        AddPaintHandler(FramePanel, new System.Windows.Forms.PaintEventHandler(OnPanelPaint));
        MainPictureBox = CreatePictureBox();
        SetName(MainPictureBox, Module1.gm<string>(2840065209u));
        if (widthScale < heightScale)
        {
            // The panel is 4 pixels larger in each direction than the picture, and the picture is
            // placed at (2,2), which leaves a 2-pixel margin on every side.
            SetWidth(FramePanel, (int)(GetImageWidth(Frames[selected]) * widthScale) + 4);
            SetHeight(FramePanel, (int)(GetImageHeight(Frames[selected]) * widthScale) + 4);
            SetWidth(MainPictureBox, (int)(GetImageWidth(Frames[selected]) * widthScale));
            SetHeight(MainPictureBox, (int)(GetImageHeight(Frames[selected]) * widthScale));
        }
        else
        {
            SetWidth(FramePanel, (int)(GetImageWidth(Frames[selected]) * heightScale) + 4);
            SetHeight(FramePanel, (int)(GetImageHeight(Frames[selected]) * heightScale) + 4);
            SetWidth(MainPictureBox, (int)(GetImageWidth(Frames[selected]) * heightScale));
            SetHeight(MainPictureBox, (int)(GetImageHeight(Frames[selected]) * heightScale));
        }
        SetImage(MainPictureBox, Frames[selected]);
        SetParent(MainPictureBox, FramePanel);
        SetLeft(FramePanel, 15);
        SetTop(FramePanel, 13);
        BringControlToFront(FramePanel);
        SetLeft(MainPictureBox, 2);
        SetTop(MainPictureBox, 2);
        BringControlToFront(MainPictureBox);
        SetEnabled(MainPictureBox, true);
        SetVisible(MainPictureBox, true);
        SetSizeMode(MainPictureBox, System.Windows.Forms.PictureBoxSizeMode.StretchImage);
    }

    /// <summary>
    /// Removes the preview built by RefreshLayout. The fields keep their references.
    /// </summary>
    private void ClearPreview(object sender, System.EventArgs args)
    {
        if (MainPictureBox != null)
        {
            DisposeComponent(MainPictureBox);
        }
        if (FramePanel != null)
        {
            DisposeComponent(FramePanel);
        }
        CollectGarbage();
    }

    private void ApplyDefaultStep(object sender, System.EventArgs args)
    {
        DirectShowLib.IMediaPosition position;
        // Stores the rate in playbackRate and applies it through IMediaPosition. The as cast
        // yields null if the graph does not implement that interface.
        playbackRate = 20;
        position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        SetPlaybackRate(position, playbackRate);
    }

    private void ApplyFineStep(object sender, System.EventArgs args)
    {
        DirectShowLib.IMediaPosition position;
        // Same as ApplyDefaultStep, but with a rate of 0.5.
        playbackRate = 0.5;
        position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
        SetPlaybackRate(position, playbackRate);
    }
    
    /// <summary>
    /// The sending panel's Tag holds its cell index, which becomes currentIndex. Every cell panel
    /// is then refreshed so it repaints against the new value.
    /// </summary>
    private void HandlePanelMiddleClick(object sender, System.Windows.Forms.MouseEventArgs args)
    {
        int cell;
        if (GetMouseButton(args) == System.Windows.Forms.MouseButtons.Middle)
        {
            currentIndex = (int)GetTag((System.Windows.Forms.Panel)sender);
            for (cell = 0; cell < columnCount * rowCount; cell++)
            {
                RefreshControl(CellPanels[cell]);
            }
            
            try
            {
                DirectShowLib.IMediaPosition position;
                position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
                // A Position of -1 marks a cell without a cue, so no seek happens. The seek bar is
                // set in proportion to the position: with a maximum of 1000, a position of 30 in a
                // 120 duration gives 250. Any exception is swallowed, and currentIndex stays
                // changed even if the seek fails.
                if (Entries[currentIndex].Position != -1)
                {
                    SetCurrentPosition(position, Entries[currentIndex].Position);
                    SetTrackValue(seekBar, (int)(GetMaximum(seekBar) * Entries[currentIndex].Position / mediaDuration));
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Same as HandlePanelMiddleClick, but triggered from a cell's picture box, whose Tag holds the
    /// cell index.
    /// </summary>
    private void HandleBoxMiddleClick(object sender, System.Windows.Forms.MouseEventArgs args)
    {
        int cell;
        if (GetMouseButton(args) == System.Windows.Forms.MouseButtons.Middle)
        {
            currentIndex = (int)GetTag((System.Windows.Forms.PictureBox)sender);
            for (cell = 0; cell < columnCount * rowCount; cell++)
            {
                RefreshControl(CellPanels[cell]);
            }
            
            try
            {
                DirectShowLib.IMediaPosition position;
                position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
                if (Entries[currentIndex].Position != -1)
                {
                    SetCurrentPosition(position, Entries[currentIndex].Position);
                    SetTrackValue(seekBar, (int)(GetMaximum(seekBar) * Entries[currentIndex].Position / mediaDuration));
                }
            }
            catch
            {
            }
        }
    }
    
    private void ReorderCues(object sender, System.EventArgs args)
    {
        System.Collections.Generic.List<int> order;
        System.Collections.Generic.List<ContactSheetForm.Marker> sorted;
        System.Collections.Generic.List<ContactSheetForm.Marker> entriesCopy;
        System.Collections.Generic.List<System.Drawing.Bitmap> framesCopy;
        ContactSheetForm.Marker swap;
        int current;
        int candidate;
        int smallest;
        double smallestPosition;
        int slot;

        // hasFrames is set even when the one-cell grid returns early.
        hasFrames = true;
        if (columnCount * rowCount == 1)
        {
            return;
        }
        order = new System.Collections.Generic.List<int>();
        sorted = new System.Collections.Generic.List<ContactSheetForm.Marker>();
        // Each copy records the index of its entry in Entries, so the sorted order can be mapped
        // back to the original slots.
        foreach (ContactSheetForm.Marker entry in Entries)
            sorted.Add(new ContactSheetForm.Marker(entry.Position, entry.IsActive, Entries.IndexOf(entry)));

        // selection sort of the active cues by their position
        for (current = 0; current < sorted.Count; current++)
        {
            // A slot is swapped only when both it and the candidate are active with a position
            // other than -1, so inactive or -1 entries never move. For positions 30, 10, 20, slot
            // 0 takes 10 (giving 10, 30, 20), then slot 1 takes 20, and order becomes [1, 2, 0].
            smallest = -1;
            smallestPosition = sorted[current].Position;
            for (candidate = current + 1; candidate < sorted.Count; candidate++)
            {
                if (sorted[current].IsActive && sorted[current].Position != -1 &&
                    sorted[candidate].IsActive && sorted[candidate].Position != -1 &&
                    smallestPosition > sorted[candidate].Position)
                {
                    smallest = candidate;
                    smallestPosition = sorted[candidate].Position;
                }
            }
            if (smallest != -1)
            {
                swap = sorted[current];
                sorted[current] = sorted[smallest];
                sorted[smallest] = swap;
            }
        }

        for (slot = 0; slot < sorted.Count; slot++)
        {
            order.Add(sorted[slot].Index);
        }
        // The snapshots let the rewrite loop read the pre-sort lists. Reading Entries and Frames
        // directly would pick up slots that were already overwritten.
        entriesCopy = new System.Collections.Generic.List<ContactSheetForm.Marker>();

        // Keep Bitmaps so that there are no duplicates in new rearrangement
        framesCopy = new System.Collections.Generic.List<System.Drawing.Bitmap>();
        foreach (ContactSheetForm.Marker entry in Entries)
            entriesCopy.Add(entry);
        foreach (System.Drawing.Bitmap frame in Frames)
            framesCopy.Add(frame);

        // Slot i receives the entry and frame that were at order[i]. With order [1, 2, 0], slot 0
        // takes the old entry 1.
        for (slot = 0; slot < Entries.Count; slot++)
        {
            Entries[slot] = entriesCopy[order[slot]];
            Frames[slot] = framesCopy[order[slot]];
        }

        for (slot = 0; slot < sorted.Count; slot++)
        {
            // Only slots holding an active cue whose content moved get a new label and thumbnail.
            // The box's old image is disposed and replaced with a clone, so the box owns a
            // separate bitmap from Frames. Boxes with no image get no clone.
            if (sorted[slot].IsActive && sorted[slot].Position != -1 && order[slot] != slot)
            {
                SetText(SlotLabels[slot], ThumbnailGenerator.FormatSecondsAsDuration(Entries[slot].Position));
                if (GetImage(ThumbnailBoxes[slot]) != null)
                {
                    DisposeImage(GetImage(ThumbnailBoxes[slot]));
                    SetImage(ThumbnailBoxes[slot], (System.Drawing.Bitmap)CloneImage(Frames[slot]));
                }
                RefreshControl(SlotLabels[slot]);
                RefreshControl(ThumbnailBoxes[slot]);
                RefreshControl(CellPanels[slot]);
            }
        }
        // Only the temporary lists are cleared. The bitmaps stay referenced through Frames.
        entriesCopy.Clear();
        framesCopy.Clear();
    }

    private void ResetSeekBar2(object sender, System.EventArgs args)
    {
        // Runs the slideshow handler with null arguments, then returns keyboard focus to the seek
        // bar.
        RunSlideshow(null, null);
        FocusControl(seekBar);
    }
    
    protected override void Dispose(bool disposing)
    {
        int boxIndex;
        int panelIndex;
        
        // Each thumbnail's image is disposed before its box. The renderer is disposed whatever the
        // disposing flag is, and both grid arrays are set to null afterwards.
        if (ThumbnailBoxes != null)
        {
            for (boxIndex = 0; boxIndex < ThumbnailBoxes.Length; boxIndex++)
            {
                if (ThumbnailBoxes[boxIndex] != null)
                {
                    if (GetImage(ThumbnailBoxes[boxIndex]) != null)
                    {
                        DisposeImage(GetImage(ThumbnailBoxes[boxIndex]));
                    }
                    DisposeComponent(ThumbnailBoxes[boxIndex]);
                }
            }
        }
        if (CellPanels != null)
        {
            for (panelIndex = 0; panelIndex < CellPanels.Length; panelIndex++)
            {
                if (CellPanels[panelIndex] != null)
                {
                    DisposeComponent(CellPanels[panelIndex]);
                }
            }
        }
        if (PlaybackState2.Renderer != null)
        {
            PlaybackState2.Renderer.Dispose();
        }
        ThumbnailBoxes = null;
        CellPanels = null;
        if (disposing && components != null)
        {
            DisposeResource(components);
        }
        
        base.Dispose(disposing);
    }
}
