using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static Module1;
using VideoThumbnailsMaker;
public partial class MainForm : Form
{
    /// <summary>
    /// Opens a borderless preview window for the clip at index, replacing any preview already open.
    /// Returns without showing anything when the clip is neither flagged by HasPreview nor in the
    /// ReadOnly state, or when it has no Preview image to fall back on.
    /// </summary>
    void ShowPreview(long index)
    {
        var clip = AppState.Clips[index];
        if (!clip.HasPreview && clip.Status != RenderBeanReturnCode.ReadOnly)
        {
            return;
        }

        // A file at ExtraInfo is preferred over the in-memory Preview image, but only while Preview
        // is still null and EconomyMode is on. If loading it throws, the catch reports the failure
        // and execution falls through to the Tag and Preview paths below.
        if (clip.ExtraInfo != null && clip.Preview == null && FeatureFlags.EconomyMode)
        {
            try
            {
                if (FileExists(clip.ExtraInfo))
                {
                    LoadImageFile(clip.ExtraInfo);
                    return;
                }
            }
            catch
            {
                WriteLine(gj<string>(3214512435u));
            }
        }

        // A clip in the Skip state shows its Tag file when that file passes FileExists, ahead of any
        // Preview image.
        if (clip.Status == RenderBeanReturnCode.Skip && FileExists(clip.Tag))
        {
            LoadImageFile(clip.Tag);
            return;
        }

        if (clip.Preview == null)
        {
            return;
        }

        // The old picture box, panel and window are handed to DisposeComponent before new ones are
        // built, so two previews never stay open at once.
        if (LogoPictureBox != null)
        {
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
        Bitmap image = null;
        // The null check is always true here, since a null Preview returned above, so image is never
        // null in the scaling code that follows.
        if (clip.Preview != null)
        {
            image = (Bitmap)CloneImage(clip.Preview);
        }

        // Each scale stays 1 unless the image exceeds that dimension. Width is limited by the work
        // area from GetScreenBounds, while height is limited by the full primary screen bounds.
        float heightScale = 1f;
        Rectangle workArea = GetScreenBounds(GetPrimaryScreen());
        int maxWidth = workArea.Width;
        float widthScale = 1f;
        Rectangle screen = Screen.PrimaryScreen.Bounds;
        int maxHeight = screen.Height;
        if (image.Width > maxWidth)
        {
            widthScale = (float)maxWidth / (float)image.Width;
        }

        if (image.Height > maxHeight)
        {
            heightScale = (float)maxHeight / (float)image.Height;
        }

        ParentForm = CreateForm();
        SetControlName(ParentForm, gn<string>(3740606471u));
        ParentForm.ShowInTaskbar = false;
        ParentForm.KeyPreview = true;
        ParentForm.FormBorderStyle = FormBorderStyle.None;
        ParentForm.StartPosition = FormStartPosition.CenterScreen;
        ParentForm.Deactivate += CleanUpOnClose;
        ParentForm.KeyDown += OnKeyPressForward;
        // The smaller scale is applied to both sides so the aspect ratio is kept. For example, a
        // 4000x1000 image on a 1920-wide area gives widthScale 0.48 and heightScale 1, so the
        // window becomes 1924x484.
        if (widthScale < heightScale)
        {
            // The added 4 pixels leave a 2-pixel border on every side. The picture box is placed
            // at Left 2 and Top 2, and it is sized without the extra pixels.
            ParentForm.Width = (int)(image.Width * widthScale) + 4;
            ParentForm.Height = (int)(image.Height * widthScale) + 4;
        }
        else
        {
            ParentForm.Width = (int)(image.Width * heightScale) + 4;
            ParentForm.Height = (int)(image.Height * heightScale) + 4;
        }

        BodyPanel = new Panel();
        BodyPanel.Parent = ParentForm;
        BodyPanel.Name = gk<string>(2341885349u);
        if (widthScale < heightScale)
        {
            BodyPanel.Width = (int)(image.Width * widthScale) + 4;
            BodyPanel.Height = (int)(image.Height * widthScale) + 4;
        }
        else
        {
            BodyPanel.Width = (int)(image.Width * heightScale) + 4;
            BodyPanel.Height = (int)(image.Height * heightScale) + 4;
        }

        BodyPanel.Left = 0;
        BodyPanel.Top = 0;
        BodyPanel.BringToFront();
        BodyPanel.Enabled = true;
        BodyPanel.Visible = true;
        BodyPanel.Paint += OnPanelPaint;

        LogoPictureBox = new PictureBox();
        LogoPictureBox.Parent = BodyPanel;
        LogoPictureBox.Name = gl<string>(837148955u);
        if (widthScale < heightScale)
        {
            LogoPictureBox.Width = (int)(image.Width * widthScale);
            LogoPictureBox.Height = (int)(image.Height * widthScale);
        }
        else
        {
            LogoPictureBox.Width = (int)(image.Width * heightScale);
            LogoPictureBox.Height = (int)(image.Height * heightScale);
        }

        LogoPictureBox.Left = 2;
        LogoPictureBox.Top = 2;
        LogoPictureBox.BringToFront();
        LogoPictureBox.Enabled = true;
        LogoPictureBox.Visible = true;
        // StretchImage draws the full bitmap into the scaled box, so the whole sheet is shrunk
        // rather than cropped.
        LogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        LogoPictureBox.Cursor = Cursors.Hand;
        LogoPictureBox.Image = image;
        // Clicking the image closes the preview. Deactivate, set above, also closes it once focus
        // moves away.
        LogoPictureBox.Click += ReleaseResources;

        ParentForm.Enabled = true;
        ParentForm.Visible = true;
        ParentForm.BringToFront();
    }

    /// <summary>
    /// Opens a preview of the image file at path, using the same sizing rules as ShowPreview.
    /// Nothing happens when path is null or fails the FileExists check.
    /// </summary>
    void LoadImageFile(string path)
    {
        if (path != null)
        {
            if (!FileExists(path))
            {
                return;
            }

            if (ParentForm != null)
            {
                DisposeComponent(ParentForm);
            }

            ParentForm = CreateForm();
            SetControlName(ParentForm, gn<string>(3740606471u));
            // MinimumSize of 1x1 lets the window shrink to the scaled image size even when that is
            // very small.
            SetFormBorderStyle(ParentForm, FormBorderStyle.None);
            ParentForm.MinimumSize = new Size(1, 1);

            if (BodyPanel != null)
            {
                DisposeComponent(BodyPanel);
            }

            BodyPanel = new Panel();
            BodyPanel.Parent = ParentForm;
            BodyPanel.Name = gl<string>(3281974676u);

            if (LogoPictureBox != null)
            {
                DisposeComponent(LogoPictureBox);
            }

            LogoPictureBox = new PictureBox();
            LogoPictureBox.Parent = BodyPanel;
            LogoPictureBox.Name = gk<string>(1810310170u);
            try
            {
                // The file is copied into memory and closed before decoding, so the file on disk
                // is not locked while the preview is shown. A 32-bit copy of the decoded image is
                // shown (libgdiplus draws a 24-bit picture at its own size blank); it keeps no
                // tie to the buffer.
                MemoryStream buffer = new MemoryStream();
                using (Stream file = File.OpenRead(path))
                {
                    file.CopyTo(buffer);
                }

                buffer.Position = 0L;
                using (Image decoded = Image.FromStream(buffer))
                {
                    LogoPictureBox.Image = new Bitmap(decoded);
                }
            }
            catch
            {
                // If the stream decode fails, this loads through a Bitmap and copies it, so the
                // file is closed when the using block ends. An exception here is not caught and
                // leaves this method.
                using (Bitmap bitmap = new Bitmap(path))
                {
                    LogoPictureBox.Image = new Bitmap((Image)bitmap);
                }
            }

            // When no image was loaded, the controls built above are disposed so no empty window
            // is shown.
            if (LogoPictureBox.Image == null)
            {
                LogoPictureBox.Dispose();
                BodyPanel.Dispose();
                ParentForm.Dispose();
                return;
            }

            Image image = LogoPictureBox.Image;
            float widthScale = 1f;
            float heightScale = 1f;
            // Unlike ShowPreview, both limits here come from the full primary screen bounds, not
            // the work area.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            int maxWidth = bounds.Width;
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            int maxHeight = screen.Height;
            if (image.Width > maxWidth)
            {
                widthScale = (float)maxWidth / (float)image.Width;
            }

            if (image.Height > maxHeight)
            {
                heightScale = (float)maxHeight / (float)image.Height;
            }

            ParentForm.ShowInTaskbar = false;
            ParentForm.KeyPreview = true;
            ParentForm.FormBorderStyle = FormBorderStyle.None;
            ParentForm.StartPosition = FormStartPosition.CenterScreen;
            ParentForm.Deactivate += CleanUpOnClose;
            ParentForm.KeyDown += OnKeyPressForward;
            if (widthScale < heightScale)
            {
                ParentForm.Width = (int)(image.Width * widthScale) + 4;
                ParentForm.Height = (int)(image.Height * widthScale) + 4;
            }
            else
            {
                ParentForm.Width = (int)(image.Width * heightScale) + 4;
                ParentForm.Height = (int)(image.Height * heightScale) + 4;
            }

            if (widthScale < heightScale)
            {
                BodyPanel.Width = (int)(image.Width * widthScale) + 4;
                BodyPanel.Height = (int)(image.Height * widthScale) + 4;
            }
            else
            {
                BodyPanel.Width = (int)(image.Width * heightScale) + 4;
                BodyPanel.Height = (int)(image.Height * heightScale) + 4;
            }

            BodyPanel.Left = 0;
            BodyPanel.Top = 0;
            BodyPanel.BringToFront();
            BodyPanel.Enabled = true;
            BodyPanel.Visible = true;
            BodyPanel.Paint += OnPanelPaint;

            if (widthScale < heightScale)
            {
                LogoPictureBox.Width = (int)(image.Width * widthScale);
                LogoPictureBox.Height = (int)(image.Height * widthScale);
            }
            else
            {
                LogoPictureBox.Width = (int)(image.Width * heightScale);
                LogoPictureBox.Height = (int)(image.Height * heightScale);
            }

            LogoPictureBox.Left = 2;
            LogoPictureBox.Top = 2;
            LogoPictureBox.BringToFront();
            LogoPictureBox.Enabled = true;
            LogoPictureBox.Visible = true;
            LogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            LogoPictureBox.Cursor = Cursors.Hand;
            LogoPictureBox.Image = image;
            LogoPictureBox.Click += ReleaseResources;

            ParentForm.Enabled = true;
            ParentForm.Visible = true;
            ParentForm.BringToFront();
        }
    }

    /// <summary>
    /// A preview opens only when exactly one grid row is selected. The clip index is read from a
    /// named cell of the first selected row.
    /// </summary>
    void OpenSelectedPreview(object sender, EventArgs e)
    {
        int selectedCount = GetRowCountByStates(GetGridRows(Grid), DataGridViewElementStates.Selected);
        if (selectedCount == 1)
        {
            long index = (long)GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(Grid), 0)), gn<string>(95157303u)));
            ShowPreview(index);
        }
    }

    void OnReloadRequested(object sender, EventArgs e)
    {
        OnSelectionChanged(null, null);
    }

    void ApplyModeSelection(object sender, EventArgs e)
    {
        // The chosen format is saved at once through SaveEnvironment, so it persists without any separate save
        // step.
        FeatureFlags.CombineParam = GetSelectedIndex(FormatComboBox);
        SettingsStore.SaveEnvironment();
        FocusControl(Grid);
    }

    void HandleNothing(object sender, EventArgs e)
    {
    }

    void OnFirstLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ThumbnailGenerator.ShowTrialNotice();
        FocusControl(Grid);
    }

    void OnSecondLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ThumbnailGenerator.ShowLicenseNotice();
        FocusControl(Grid);
    }

    void OnWarningCheckedChanged(object sender, EventArgs e)
    {
        // When skipping existing sheets is checked, the checkbox is tinted red. When unchecked, it returns
        // to dim gray. The setting is saved before the layout is refreshed.
        if (GetCheckState(ExportCheck) == CheckState.Checked)
        {
            FeatureFlags.SkipExisting = true;
            SetControlForeColor(ExportCheck, Color.FromArgb(200, 20, 20));
        }
        else
        {
            FeatureFlags.SkipExisting = false;
            SetControlForeColor(ExportCheck, Color.DimGray);
        }

        SettingsStore.SaveEnvironment();
        RefreshLayout();
        FocusControl(Grid);
    }

    void OnSettingsChanged(object sender, EventArgs e)
    {
        FileScanner.EditContact(null, null);
    }

    /// <summary>
    /// Maps the mode from gto to a display name. Any value outside 0 to 3 gets the same name as
    /// mode 0.
    /// </summary>
    static public string GetModeName()
    {
        int mode = Logger.gto();
        switch (mode)
        {
            case 0:
                return ConfigInitializer.ifm;
            case 1:
                return ConfigInitializer.ifn;
            case 2:
                return ConfigInitializer.ifo;
            case 3:
                return ConfigInitializer.ifp;
            default:
                return ConfigInitializer.ifm;
        }
    }

    void OnHostTick(object sender, EventArgs e)
    {
        if (ExportService != null)
        {
            ExportService.ResetToolTips();
        }
    }

    /// <summary>
    /// When a tooltip pops up, every other active tooltip that currently has a control is hidden,
    /// so only one tip shows at a time. The tooltip that raised the event is skipped.
    /// </summary>
    void OnToolTipPopup(object sender, PopupEventArgs e)
    {
        foreach (ToolTip tip in TooltipList)
        {
            if (!IsToolTipActive(tip))
            {
                continue;
            }

            if ((ToolTip)sender == tip)
            {
                continue;
            }

            if (FindControl(tip) == null)
            {
                continue;
            }

            HideToolTip(tip, FindControl(tip));
            SetToolTipTag(tip, false);
        }
    }
}
