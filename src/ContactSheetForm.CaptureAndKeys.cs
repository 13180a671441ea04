/*
 * Fills a grid of thumbnail cells with frames grabbed from DirectShow playback, lets the user pick
 * a cell by mouse or keyboard, and clears one or all cells. Every handler shares `currentIndex`
 * plus the per-cell arrays `Entries`, `Frames`, `ThumbnailBoxes`, `SlotLabels` and `CellPanels`,
 * all indexed by the same cell number. A cell whose `Entries` position is -1 is treated as empty,
 * and the click handlers skip seeking for such cells. After any change to `currentIndex`, every
 * panel is repainted so that `DrawPanelBorder` moves the highlighted border to the new selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectShowLib;

public partial class ContactSheetForm : Form
{
    /// <summary>
    /// Captures into the selected cell: records the playback time, labels the cell with it, shows
    /// the grabbed frame, keeps a separate clone in `Frames`, then moves the selection on so
    /// repeated captures fill successive cells.
    /// </summary>
    private void CaptureThumbnails(object e, System.EventArgs i)
    {
        hasFrames = true;

        // The `as` cast yields null when the filter graph does not implement `IMediaPosition`,
        // rather than throwing.
        var mediaPosition = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;

        double m = 0;

        GetCurrentPosition(mediaPosition, ref m);

        Entries[currentIndex].Position = m;
        Entries[currentIndex].IsActive = true;

        // The old bitmap is disposed before it is overwritten below, so each cell keeps at most
        // one live stored frame.
        if (Frames[currentIndex] != null)
            DisposeImage(Frames[currentIndex]);

        SetText(SlotLabels[currentIndex], ThumbnailGenerator.FormatSecondsAsDuration(m));

        IntPtr by = PlaybackState2.Renderer.GrabFrame();
        System.Drawing.Bitmap o = PlaybackState2.Renderer.ToBitmap(by);

        // `Rotate180FlipX` is equivalent to a vertical flip only, so the frame is mirrored top to
        // bottom while left and right stay in place.
        RotateImage(o, System.Drawing.RotateFlipType.Rotate180FlipX);

        SetImage(ThumbnailBoxes[currentIndex], o);
        // The displayed bitmap and the stored one are separate objects: disposing
        // `Frames[currentIndex]` later does not touch the image shown in the box.
        Frames[currentIndex] = (System.Drawing.Bitmap)CloneImage(o);

        // Advancing happens after storing, so the next capture goes to the following cell.
        currentIndex = AdvanceToNextCell();

        for (int n = 0; n < columnCount * rowCount; n++)
        {
            RefreshControl(CellPanels[n]);
        }
    }
    /// <summary>
    /// The panel's `Tag` holds its cell index. A plain click only selects the cell, while
    /// Shift+click also seeks playback to the time stored for that cell.
    /// </summary>
    private void OnPanelClick(object e, System.EventArgs i)
    {
        currentIndex = (int)GetTag((System.Windows.Forms.Panel)e);

        for (int n = 0; n < columnCount * rowCount; n++)
        {
            RefreshControl(CellPanels[n]);
        }

        if (GetModifierKeys() == System.Windows.Forms.Keys.Shift)
        {
            try
            {
                var mediaPosition = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;

                if (Entries[currentIndex].Position != -1)
                {
                    SetCurrentPosition(mediaPosition, Entries[currentIndex].Position);

                    // Maps the stored time onto the slider's range, e.g. maximum 1000, position 30
                    // s, duration 120 s gives 1000*30/120 = 250. Any exception from seeking is
                    // swallowed, so a failed seek leaves the selection changed but playback
                    // unchanged.
                    SetTrackValue(seekBar, (int)(GetMaximum(seekBar) * Entries[currentIndex].Position / mediaDuration));
                }
            }
            catch { }
        }
    }
    /// <summary>
    /// Same behaviour as `OnPanelClick`, for clicks that land on the picture box inside a cell.
    /// </summary>
    private void OnPreviewClick(object e, System.EventArgs i)
    {
        currentIndex = (int)GetTag((System.Windows.Forms.PictureBox)e);

        for (int n = 0; n < columnCount * rowCount; n++)
        {
            RefreshControl(CellPanels[n]);
        }

        if (GetModifierKeys() == System.Windows.Forms.Keys.Shift)
        {
            try
            {
                var mediaPosition = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;

                if (Entries[currentIndex].Position != -1)
                {
                    SetCurrentPosition(mediaPosition, Entries[currentIndex].Position);

                    SetTrackValue(seekBar, (int)(GetMaximum(seekBar) * Entries[currentIndex].Position / mediaDuration));
                }
            }
            catch { }
        }
    }
    /// <summary>
    /// Paints a two-pixel frame around each cell: red for the selected cell, grey for the rest. For
    /// a 100x60 panel, the outer rectangle is 0,0,99,59 and the inner one is 1,1,97,57.
    /// </summary>
    private void DrawPanelBorder(object e, System.Windows.Forms.PaintEventArgs i)
    {
        System.Drawing.Pen o;
        System.Drawing.Graphics m = GetGraphics(i);

        if (currentIndex == (int)GetTag((System.Windows.Forms.Panel)e))
        {
            o = CreatePen(System.Drawing.Color.FromArgb(200, 20, 20));
        }
        else
        {
            o = CreatePen(System.Drawing.Color.FromArgb(150, 150, 150));
        }

        int by = GetWidth((System.Windows.Forms.Panel)e) - 1;
        int lw = GetHeight((System.Windows.Forms.Panel)e) - 1;

        DrawRectangle(m, o, 0, 0, by, lw);

        DrawRectangle(m, o, 1, 1, by - 2, lw - 2);

        // A new pen is created on every paint, so it is released here each time.
        DisposePen(o);
    }
    /// <summary>
    /// Each key test is a separate `if`, not an `else if`, so the tests run in order and one event
    /// can trigger more than one action. Ctrl/Alt+S confirms, Insert loads images, Ctrl+tilde
    /// captures, Ctrl+arrows move the selection, Delete clears the selected cell, plain or Shift
    /// arrows step the slider, and Space calls `OnRefreshTick`.
    /// </summary>
    private void HandleKeyNavigation(object e, System.Windows.Forms.KeyEventArgs i)
    {
        int m;

        if ((IsControlKeyDown(i) || IsAltKeyDown(i)) && GetKeyCode(i) == Keys.S)
        {
            SetSuppressKeyPress(i, true);
            OnOkLinkClicked(e, null);
        }

        if (GetKeyValue(i) == (int)Keys.Insert && !IsShiftKeyDown(i) && currentIndex >= 0)
        {
            LoadImages(e, null);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Oemtilde && IsControlKeyDown(i) && currentIndex >= 0)
        {
            CaptureThumbnails(e, null);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Right && !IsShiftKeyDown(i) && IsControlKeyDown(i) && currentIndex >= 0)
        {
            currentIndex = AdvanceToNextCell();

            for (m = 0; m < columnCount * rowCount; m++)
            {
                RefreshControl(CellPanels[m]);
            }

            SetSuppressKeyPress(i, true);
            FocusControl(CellPanels[currentIndex]);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Left && !IsShiftKeyDown(i) && IsControlKeyDown(i) && currentIndex >= 0)
        {
            currentIndex = StepToPreviousCell();

            for (m = 0; m < columnCount * rowCount; m++)
            {
                RefreshControl(CellPanels[m]);
            }

            SetSuppressKeyPress(i, true);
            FocusControl(CellPanels[currentIndex]);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Down && !IsShiftKeyDown(i) && IsControlKeyDown(i) && currentIndex >= 0)
        {
            currentIndex = MoveIndexDownRow();

            for (m = 0; m < columnCount * rowCount; m++)
            {
                RefreshControl(CellPanels[m]);
            }

            SetSuppressKeyPress(i, true);
            FocusControl(CellPanels[currentIndex]);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Up && !IsShiftKeyDown(i) && IsControlKeyDown(i) && currentIndex >= 0)
        {
            currentIndex = MoveIndexUpRow();

            for (m = 0; m < columnCount * rowCount; m++)
            {
                RefreshControl(CellPanels[m]);
            }

            SetSuppressKeyPress(i, true);
            FocusControl(CellPanels[currentIndex]);
        }

        if (GetKeyValue(i) == (int)Keys.Delete && !IsShiftKeyDown(i) && currentIndex >= 0)
        {
            // The placeholder is chosen by comparing the cell's width with the width of
            // `AccentBox`; any other width gets the `CursorBox` image.
            if (GetWidth(ThumbnailBoxes[currentIndex]) == GetWidth(AccentBox))
                SetImage(ThumbnailBoxes[currentIndex], GetImage(AccentBox));
            else
                SetImage(ThumbnailBoxes[currentIndex], GetImage(CursorBox));

            // Position -1 marks the cell as empty, so Shift+click on it will not seek.
            Entries[currentIndex].Position = -1;
            Entries[currentIndex].IsActive = true;

            if (Frames[currentIndex] != null)
                DisposeImage(Frames[currentIndex]);

            Frames[currentIndex] = null;
            SetText(SlotLabels[currentIndex], emptyLabelText);
        }

        // Plain arrows only act while the slider is not focused. Once focus moves to it below,
        // this branch no longer matches.
        if (GetKeyCode(i) == System.Windows.Forms.Keys.Left && !IsControlKeyDown(i) && !IsShiftKeyDown(i) && !IsFocused(seekBar))
        {
            // The step is skipped at the edge, e.g. value 0 with minimum 0 leaves the slider as it
            // is, but focus still moves to it.
            if (GetTrackValue(seekBar) - 1 >= GetMinimum(seekBar))
            {
                SetTrackValue(seekBar, GetTrackValue(seekBar) - 1);
                SeekToSliderPosition(null, null);
            }

            FocusControl(seekBar);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Right && !IsControlKeyDown(i) && !IsShiftKeyDown(i) && !IsFocused(seekBar))
        {
            if (GetTrackValue(seekBar) + 1 <= GetMaximum(seekBar))
            {
                SetTrackValue(seekBar, GetTrackValue(seekBar) + 1);
                SeekToSliderPosition(null, null);
            }

            FocusControl(seekBar);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Left && !IsControlKeyDown(i) && IsShiftKeyDown(i))
        {
            // The ten-step move is not clamped. With value 5 and minimum 0, 5-10 is below the
            // minimum, so the slider does not move at all. Unlike the plain arrows, these branches
            // also run when the slider already has focus.
            if (GetTrackValue(seekBar) - 10 >= GetMinimum(seekBar))
            {
                SetTrackValue(seekBar, GetTrackValue(seekBar) - 10);
                SeekToSliderPosition(null, null);
            }

            FocusControl(seekBar);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Right && !IsControlKeyDown(i) && IsShiftKeyDown(i))
        {
            if (GetTrackValue(seekBar) + 10 <= GetMaximum(seekBar))
            {
                SetTrackValue(seekBar, GetTrackValue(seekBar) + 10);
                SeekToSliderPosition(null, null);
            }

            FocusControl(seekBar);
        }

        if (GetKeyCode(i) == System.Windows.Forms.Keys.Space)
        {
            OnRefreshTick(null, null);
            FocusControl(seekBar);
        }
    }

    /// <summary>
    /// Clears every cell the same way Delete clears one, then picks a new selection and repaints
    /// all borders.
    /// </summary>
    private void ResetAllSlots(object e, LinkLabelLinkClickedEventArgs i)
    {
        int m = 0;

        for (m = 0; m < columnCount * rowCount; m++)
        {
            if (GetWidth(ThumbnailBoxes[m]) == GetWidth(AccentBox))
                SetImage(ThumbnailBoxes[m], GetImage(AccentBox));
            else
                SetImage(ThumbnailBoxes[m], GetImage(CursorBox));

            Entries[m].Position = -1;
            Entries[m].IsActive = true;

            if (Frames[m] != null)
                DisposeImage(Frames[m]);

            Frames[m] = null;
            SetText(SlotLabels[m], emptyLabelText);
        }

        currentIndex = 0;

        // When `GridMask` is set, the selection starts from -1 and is advanced once, so the new
        // selection comes from `AdvanceToNextCell` rather than staying at cell 0.
        if (GridMask != null)
        {
            currentIndex = -1;
            currentIndex = AdvanceToNextCell();
        }

        for (m = 0; m < columnCount * rowCount; m++)
        {
            RefreshControl(CellPanels[m]);
        }
    }
}
