/*
 * Builds a full-size preview of the contact sheet in a borderless popup, fills grid cells with
 * frames grabbed from a DirectShow graph, and loads still images into cells. LayoutViewer gathers
 * cell images and markers from ThumbnailBoxes and Entries, has ThumbnailGenerator compose them,
 * and shows the result scaled to the primary screen. ResetViewer tears that popup down when it is
 * clicked, loses activation or gets a key. RunSlideshow seeks evenly spaced positions, waits for
 * the graph to pause, and writes each grabbed frame into Frames, ThumbnailBoxes, SlotLabels and
 * Entries. LoadImages writes chosen files into successive cells starting at currentIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using DirectShowLib;

public partial class ContactSheetForm : System.Windows.Forms.Form
{
    private void LayoutViewer(object sender, System.EventArgs e)
    {
        System.Drawing.Bitmap[] tiles = new System.Drawing.Bitmap[columnCount * rowCount];
        var markers = new List<Marker>();
        System.Drawing.Bitmap sheet;
        float widthScale, heightScale;
        int screenWidth, screenHeight;

        // One marker per entry, in entry order, so marker i starts out matching grid cell i.
        for (int entry = 0; entry < Entries.Count; entry++)
        {
            markers.Add(new Marker(Entries[entry].Position, Entries[entry].IsActive, Entries[entry].Index));
        }

        // With a mask, cells whose mask value is 0 or 2 lose their marker. markerIndex advances
        // only past kept markers, so a removal never skips the next one. For a mask row [1,0,1],
        // the markers for cells 0 and 2 remain, now at indices 0 and 1.
        if (GridMask != null)
        {
            int markerIndex = 0;

            for (int row = 0; row < rowCount; row++)
            {
                for (int column = 0; column < columnCount; column++)
                {
                    if (GridMask[row][column] == 0 || GridMask[row][column] == 2)
                        markers.RemoveAt(markerIndex);
                    else
                        markerIndex++;
                }
            }

            // Tiles are packed from index 0 using only enabled thumbnail boxes. The markers were
            // compacted by mask value, but the tiles are compacted by enabled state. Slots past
            // the last enabled box stay null.
            int tileIndex = 0;

            for (int row = 0; row < rowCount; row++)
            {
                for (int column = 0; column < columnCount; column++)
                {
                    if (GetEnabled(ThumbnailBoxes[row * columnCount + column]))
                    {
                        // A clone is composed and later disposed, so the image shown in the
                        // thumbnail box is left alone.
                        tiles[tileIndex] = (System.Drawing.Bitmap)CloneImage(GetImage(ThumbnailBoxes[row * columnCount + column]));
                        tileIndex++;
                    }
                }
            }
        }
        else
        {
            // Without a mask, every cell is copied to its own slot, and Entries is passed to the
            // composer in place of the marker list.
            for (int row = 0; row < rowCount; row++)
            {
                for (int column = 0; column < columnCount; column++)
                {
                    tiles[row * columnCount + column] = (System.Drawing.Bitmap)CloneImage(GetImage(ThumbnailBoxes[row * columnCount + column]));
                }
            }
        }

        if (GridMask != null)
            sheet = ThumbnailGenerator.CreateThumbnailSheet(null, null, tiles, markers, mediaDuration);
        else
            sheet = ThumbnailGenerator.ComposeTiles(null, null, tiles, Entries, mediaDuration);

        markers.Clear();

        // The tile clones are only inputs to composition and are disposed once the sheet exists.
        // Null slots left by masking are skipped.
        for (int row = 0; row < rowCount; row++)
        {
            for (int column = 0; column < columnCount; column++)
            {
                if (tiles[row * columnCount + column] != null)
                    DisposeImage(tiles[row * columnCount + column]);
            }
        }

        tiles = null;

        // If composition gave no sheet, the current viewer is left as it is.
        if (sheet == null)
            return;

        // Any earlier viewer is disposed before a new form is built for this sheet.
        if (MainPictureBox != null)
            DisposeComponent(MainPictureBox);

        if (FramePanel != null)
            DisposeComponent(FramePanel);

        if (ParentForm != null)
            DisposeComponent(ParentForm);

        CollectGarbage();
        ParentForm = CreateForm();

        SetName(ParentForm, Module1.gn<string>(3017029675u));
        // Each factor stays 1 unless the sheet is larger than the screen in that direction. For
        // example, a 3840x1600 sheet on a 1920x1080 screen gives widthScale 0.5 and heightScale
        // 0.675.
        widthScale = heightScale = 1f;
        System.Drawing.Rectangle screenBounds = GetScreenBounds(GetPrimaryScreen());
        screenWidth = screenBounds.Width;
        screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

        if (sheet.Width > screenWidth)
            widthScale = (float)screenWidth / (float)sheet.Width;

        if (sheet.Height > screenHeight)
            heightScale = (float)screenHeight / (float)sheet.Height;

        // The smaller factor is applied to both sides to keep the aspect ratio, and 4 pixels are
        // added for a border. In the example above, 0.5 gives a 1924x804 form.
        if (widthScale < heightScale)
        {
            ParentForm.Width = ((int)(sheet.Width * widthScale)) + 4;
            ParentForm.Height = ((int)(sheet.Height * widthScale)) + 4;
        }
        else
        {
            ParentForm.Width = ((int)(sheet.Width * heightScale)) + 4;
            ParentForm.Height = ((int)(sheet.Height * heightScale)) + 4;
        }

        ParentForm.ShowInTaskbar = false;
        ParentForm.KeyPreview = true;
        ParentForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        ParentForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

        // Any key, or the popup losing activation, closes the viewer through ResetViewer.
        ParentForm.KeyDown += new System.Windows.Forms.KeyEventHandler(OnViewerKeyDown);
        ParentForm.Deactivate += new System.EventHandler(OnViewerDeactivate);
        ParentForm.BringToFront();

        ParentForm.Enabled = true;
        ParentForm.Visible = true;

        FramePanel = new System.Windows.Forms.Panel();
        FramePanel.Parent = ParentForm;
        FramePanel.Name = Module1.gm<string>(803910990u);
        FramePanel.Left = 0;
        FramePanel.Top = 0;
        FramePanel.Enabled = true;
        FramePanel.Visible = true;
        FramePanel.Paint += new System.Windows.Forms.PaintEventHandler(OnPanelPaint);

        MainPictureBox = new System.Windows.Forms.PictureBox();
        MainPictureBox.Parent = FramePanel;
        MainPictureBox.Name = Module1.gm<string>(1016225887u);

        // The test is the reverse of the form's test, but it picks the same smaller factor, so the
        // panel matches the form size.
        if (widthScale >= heightScale)
        {
            FramePanel.Width = ((int)(sheet.Width * heightScale)) + 4;
            FramePanel.Height = ((int)(sheet.Height * heightScale)) + 4;
        }
        else
        {
            FramePanel.Width = ((int)(sheet.Width * widthScale)) + 4;
            FramePanel.Height = ((int)(sheet.Height * widthScale)) + 4;
        }

        if (widthScale < heightScale)
        {
            MainPictureBox.Width = ((int)(sheet.Width * widthScale));
            MainPictureBox.Height = ((int)(sheet.Height * widthScale));
        }
        else
        {
            MainPictureBox.Width = ((int)(sheet.Width * heightScale));
            MainPictureBox.Height = ((int)(sheet.Height * heightScale));
        }

        // Offsetting by 2 leaves a 2-pixel margin of the panel on each side of the picture box.
        MainPictureBox.Left = 2;
        MainPictureBox.Top = 2;
        MainPictureBox.BringToFront();
        MainPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        MainPictureBox.Click += new System.EventHandler(ResetViewer);
        MainPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
        MainPictureBox.Enabled = true;
        MainPictureBox.Visible = true;
        FramePanel.BringToFront();

        // The sheet stays with the picture box. ResetViewer disposes it together with the
        // controls.
        MainPictureBox.Image = sheet;
    }

    /// <summary>
    /// Disposes the displayed sheet, then the picture box, panel and form, checking each for null,
    /// and then forces a collection.
    /// </summary>
    private void ResetViewer(object sender, System.EventArgs e)
    {
        if (MainPictureBox != null)
        {
            if (GetImage(MainPictureBox) != null)
                DisposeImage(GetImage(MainPictureBox));

            DisposeComponent(MainPictureBox);
        }

        if (FramePanel != null)
            DisposeComponent(FramePanel);

        if (ParentForm != null)
            DisposeComponent(ParentForm);

        CollectGarbage();
    }

    private void OnViewerDeactivate(object sender, System.EventArgs e)
    {
        ResetViewer(null, null);
    }

    private void OnViewerKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        ResetViewer(null, null);
    }

    /// <summary>
    /// Fills the grid from the loaded media. The seek bar stays disabled until every cell is done.
    /// </summary>
    private void RunSlideshow(object sender, System.EventArgs e)
    {
        DirectShowLib.EventCode eventCode;
        System.IntPtr firstParam, secondParam;
        int waitCount, maxWaits;
        System.IntPtr frameBuffer;
        System.Drawing.Bitmap frame;

        hasFrames = true;
        SetEnabled(seekBar, false);

        DirectShowLib.IMediaPosition mediaPosition;

        // If the graph gives no IMediaPosition or the duration query throws, loadFailed is set and
        // the fill ends with the seek bar still disabled.
        try
        {
            mediaPosition = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;

            GetDuration(mediaPosition, ref mediaDuration);
        }
        catch
        {
            loadFailed = true;

            return;
        }

        // The duration is split into one more step than there are cells, so neither the very start
        // nor the end is sampled. For a 4x3 grid over 600 s, step is 600/13 ≈ 46.15 s, and the
        // last cell lands at about 553.8 s.
        double step = mediaDuration / (columnCount * rowCount + 1);

        // With a mask, the divisor is the count from ThumbnailLayout.CountRowsWithoutFour plus
        // one, not the full cell count.
        if (GridMask != null)
            step = mediaDuration / (ThumbnailLayout.CountRowsWithoutFour(GridMask) + 1);

        double position = step;
        // The width is parsed from the form's text, while the height comes from the renderer.
        int videoWidth = (int)ThumbnailGenerator.ParseAmount(GetText(this));
        int videoHeight = PlaybackState2.Renderer.VideoHeight;

        // Running and then pausing puts the graph into a paused state before the first seek.
        PlaybackState2.Renderer.Run();
        PlaybackState2.Renderer.Pause();

        for (int row = 0; row < rowCount; row++)
        {
            for (int column = 0; column < columnCount; column++)
            {
                int cell = columnCount * row + column;

                // Disabled cells under a mask are skipped without advancing position, so enabled
                // cells get consecutive steps.
                if (GridMask != null && !GetEnabled(CellPanels[cell]))
                    continue;

                SetCurrentPosition(mediaPosition, position);
                PausePlayback(PlaybackState2.Renderer.MediaControl);

                eventCode = 0;
                firstParam = System.IntPtr.Zero;
                secondParam = System.IntPtr.Zero;
                // A 1 ms poll picks up an event that is already queued before the longer waits
                // begin.
                GetMediaEvent(PlaybackState2.Renderer.MediaEvent, ref eventCode, ref firstParam, ref secondParam, 1);

                waitCount = 0;
                // This caps the number of 1000 ms waits per seek by resolution: 8 by default, 10
                // from 640x480, 12 from 1280x720 and 14 from 1920x1080. Both dimensions must reach
                // a tier, so 1920x800 gets 12.
                maxWaits = 8;

                if (videoWidth >= 640 && videoHeight >= 480)
                    maxWaits = 10;

                if (videoWidth >= 1280 && videoHeight >= 720)
                    maxWaits = 12;

                if (videoWidth >= 1920 && videoHeight >= 1080)
                    maxWaits = 14;

                while (eventCode != DirectShowLib.EventCode.Paused)
                {
                    GetMediaEvent(PlaybackState2.Renderer.MediaEvent, ref eventCode, ref firstParam, ref secondParam, 1000);
                    waitCount++;

                    // Once the limit is passed the dialog result is set to Cancel and the fill
                    // stops.
                    if (waitCount > maxWaits)
                    {
                        FreeMediaEventParams(PlaybackState2.Renderer.MediaEvent, eventCode, firstParam, secondParam);
                        SetDialogResult(CurrentInstance, System.Windows.Forms.DialogResult.Cancel);
                        return;
                    }
                }

                // The seek and pause are repeated, and the frame is grabbed only after this second
                // Paused event.
                FreeMediaEventParams(PlaybackState2.Renderer.MediaEvent, eventCode, firstParam, secondParam);
                SetCurrentPosition(mediaPosition, position);

                PausePlayback(PlaybackState2.Renderer.MediaControl);
                GetMediaEvent(PlaybackState2.Renderer.MediaEvent, ref eventCode, ref firstParam, ref secondParam, 1);

                waitCount = 0;

                while (eventCode != DirectShowLib.EventCode.Paused)
                {
                    GetMediaEvent(PlaybackState2.Renderer.MediaEvent, ref eventCode, ref firstParam, ref secondParam, 1000);
                    waitCount++;

                    if (waitCount > maxWaits)
                    {
                        FreeMediaEventParams(PlaybackState2.Renderer.MediaEvent, eventCode, firstParam, secondParam);
                        SetDialogResult(CurrentInstance, System.Windows.Forms.DialogResult.Cancel);
                        return;
                    }
                }

                FreeMediaEventParams(PlaybackState2.Renderer.MediaEvent, eventCode, firstParam, secondParam);
                // The label and entry record the position before it advances to the next step.
                SetText(SlotLabels[cell], ThumbnailGenerator.FormatSecondsAsDuration(position));

                Entries[cell].Position = position;
                Entries[cell].IsActive = true;

                position += step;
                frameBuffer = PlaybackState2.Renderer.GrabFrame();

                frame = PlaybackState2.Renderer.ToBitmap(frameBuffer);
                // Rotate180FlipX flips the grabbed image vertically.
                RotateImage(frame, System.Drawing.RotateFlipType.Rotate180FlipX);

                // The native frame buffer is released once the bitmap has been built from it.
                FreeNativeMemory(frameBuffer);

                CollectGarbage();
                WaitForFinalizers();

                // Frames keeps its own clone while the box shows the original, so the old clone is
                // disposed before it is replaced.
                if (Frames[cell] != null)
                    DisposeImage(Frames[cell]);

                Frames[cell] = (System.Drawing.Bitmap)CloneImage(frame);
                SetImage(ThumbnailBoxes[cell], frame);
            }
        }

        // Reached only when every cell succeeded. A timeout returns earlier with the dialog result
        // set to Cancel and the seek bar still disabled.
        CollectGarbage();
        SetEnabled(seekBar, true);

        UpdateSliderPosition(null, null);
        FocusControl(seekBar);
    }

    /// <summary>
    /// Reads the start folder from settings. Each selected file then resets the entry at
    /// currentIndex to position 0 and inactive, clears its label, and takes over that cell.
    /// </summary>
    private void LoadImages(object sender, System.EventArgs e)
    {
        SetInitialDirectory(OpenDialog, SettingsStore.GetValueOrEmpty(Module1.gl<string>(484949094u)));

        System.Drawing.Bitmap image;

        try
        {
            if (ShowDialogResult(OpenDialog) == DialogResult.OK)
            {
                hasFrames = true;

                for (int fileIndex = 0; fileIndex < GetFileNames(OpenDialog).Length; fileIndex++)
                {
                    Entries[currentIndex].Position = 0;
                    Entries[currentIndex].IsActive = false;

                    if (Frames[currentIndex] != null)
                        DisposeImage(Frames[currentIndex]);

                    SetText(SlotLabels[currentIndex], emptyLabelText);
                    image = CreateBitmap(ObjectToText(GetFileNames(OpenDialog)[fileIndex]));

                    SetImage(ThumbnailBoxes[currentIndex], image);
                    Frames[currentIndex] = (System.Drawing.Bitmap)CloneImage(image);

                    // AdvanceToNextCell decides where the next file goes, so several files fill
                    // successive cells.
                    currentIndex = AdvanceToNextCell();
                }

                // All cell panels are repainted once after loading, not once per file.
                for (int cell = 0; cell < columnCount * rowCount; cell++)
                {
                    RefreshControl(CellPanels[cell]);
                }

                // The folder of the chosen file is saved to the settings store.
                SettingsStore.SetValue(Module1.gn<string>(2271841438u), GetDirectoryPath(GetFileName(OpenDialog)));
            }
        }
        catch
        {
            // Any exception during the dialog or loading only resets the dialog's file name. Cells
            // filled before the failure keep their images.
            SetFileName(OpenDialog, Module1.gj<string>(675746352u));
        }
    }
}
