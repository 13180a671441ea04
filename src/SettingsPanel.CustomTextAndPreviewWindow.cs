/*
 * Event handlers for the settings user control: painting gray frames around panels, enabling or
 * disabling dependent inputs when checkboxes and radio buttons change, appending fixed tokens to
 * the custom text box, choosing an icon style and opening a borderless preview window. Several
 * handlers re-run others with null arguments so each dependent group of controls is re-evaluated
 * after a change. The preview briefly swaps the global settings for the panel's current values,
 * renders a sample, then restores them. The preview form, panel and picture box live in shared
 * fields that ClosePreview disposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public partial class SettingsPanel : UserControl
{
	/// <summary>
	/// Handles Paint for ThumbnailPanel, other panels and the preview panel, which is wired to it
	/// when the preview opens. One is subtracted from each size because a GDI+ rectangle outline of
	/// width w covers w+1 pixels, so the full size would clip the right and bottom edges.
	/// </summary>
	private void OnFramePanelPaint(object sender, PaintEventArgs e)
	{
		Graphics graphics = GetPaintGraphics(e);
		Pen pen = CreatePen(Color.FromArgb(170, 170, 170));
		int width = GetControlWidth((Panel)sender) - 1;
		int height = GetControlHeight((Panel)sender) - 1;
		// Only ThumbnailPanel gets the inner group frames. The offsets are in unscaled pixels times
		// ScaleX; at scales other than 1 the last two frames shift left by one unit so rounding
		// does not push them past the edge.
		if (sender == ThumbnailPanel)
		{
			// Example at ScaleX 1.5: the first frame spans x 0 to 108 and the next starts at 108
			// (72 × 1.5), so neighbouring frames share an edge.
			DrawRectangleOutline(graphics, pen, 0, (int)(6f * PlaybackState2.ScaleX), (int)(72f * PlaybackState2.ScaleX), height - (int)(12f * PlaybackState2.ScaleX));
			DrawRectangleOutline(graphics, pen, (int)(72f * PlaybackState2.ScaleX), (int)(26f * PlaybackState2.ScaleX), (int)(12f * PlaybackState2.ScaleX), height - (int)(52f * PlaybackState2.ScaleX));
			DrawRectangleOutline(graphics, pen, (int)(84f * PlaybackState2.ScaleX), (int)(6f * PlaybackState2.ScaleX), (int)(170f * PlaybackState2.ScaleX), height - (int)(12f * PlaybackState2.ScaleX));
			// This is an exact double comparison, so any scale other than exactly 1, such as 1.25,
			// takes the shifted branch.
			if (PlaybackState2.ScaleX == 1d)
			{
				DrawRectangleOutline(graphics, pen, (int)(254f * PlaybackState2.ScaleX), (int)(26f * PlaybackState2.ScaleX), (int)(12f * PlaybackState2.ScaleX), height - (int)(52f * PlaybackState2.ScaleX));
				DrawRectangleOutline(graphics, pen, (int)(266f * PlaybackState2.ScaleX), (int)(6f * PlaybackState2.ScaleX), (int)(163f * PlaybackState2.ScaleX), height - (int)(12f * PlaybackState2.ScaleX));
			}
			else
			{
				DrawRectangleOutline(graphics, pen, (int)(253f * PlaybackState2.ScaleX), (int)(26f * PlaybackState2.ScaleX), (int)(12f * PlaybackState2.ScaleX), height - (int)(52f * PlaybackState2.ScaleX));
				DrawRectangleOutline(graphics, pen, (int)(265f * PlaybackState2.ScaleX), (int)(6f * PlaybackState2.ScaleX), (int)(162f * PlaybackState2.ScaleX), height - (int)(12f * PlaybackState2.ScaleX));
			}
		}
		// The outer border is drawn last, so it sits on top of any inner frames.
		DrawRectangleOutline(graphics, pen, 0, 0, width, height);
		DisposePen(pen);
	}

	/// <summary>
	/// The text box and its five link labels are enabled or disabled as one group, and focus moves
	/// to the text box only when it becomes editable.
	/// </summary>
	private void OnCustomTextCheckChanged(object sender, EventArgs e)
	{
		if (GetCheckBoxState(CustomTextCheck) == CheckState.Checked)
		{
			SetControlEnabled(DetailsCommentTextBox, true);
			SetControlEnabled(PrevLink, true);
			SetControlEnabled(NextLink, true);
			SetControlEnabled(ColorLink, true);
			SetControlEnabled(BorderLink, true);
			SetControlEnabled(FontLink, true);
			FocusControl(DetailsCommentTextBox);
		}
		else
		{
			SetControlEnabled(DetailsCommentTextBox, false);
			SetControlEnabled(PrevLink, false);
			SetControlEnabled(NextLink, false);
			SetControlEnabled(ColorLink, false);
			SetControlEnabled(BorderLink, false);
			SetControlEnabled(FontLink, false);
		}
	}

	/// <summary>
	/// When the box is checked the four layout inputs are locked; when it is cleared they are
	/// re-enabled and OnSecondCheckChanged and OnMainCheckChanged re-run with null arguments, so
	/// those handlers must not rely on sender or e.
	/// </summary>
	private void OnSimpleModeCheckChanged(object sender, EventArgs e)
	{
		if (GetCheckBoxState(AsOriginalCheckBox) == CheckState.Checked)
		{
			SetControlEnabled(GridSpacing, false);
			SetControlEnabled(HeightUpDown, false);
			SetControlEnabled(AutoHeightCheckBox, false);
			SetControlEnabled(AutoFitCheck, false);
		}
		else
		{
			SetControlEnabled(GridSpacing, true);
			SetControlEnabled(HeightUpDown, true);
			SetControlEnabled(AutoHeightCheckBox, true);
			// This runs after AutoHeightCheckBox is re-enabled and before AutoFitCheck is, so the
			// order of these calls matters.
			OnSecondCheckChanged(null, null);
			SetControlEnabled(AutoFitCheck, true);
			OnMainCheckChanged(null, null);
		}
	}

	private void OnInsertMenuLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// The menu opens at the clicked label's top-left corner; the sender must be a LinkLabel or
		// the cast throws.
		LinkContextMenu.Show((LinkLabel)sender, new Point(0, 0));
	}

	/// <summary>
	/// The chosen ImageList index is kept in IconPreviewBox.Tag next to the shown image; index 0
	/// must exist in IconImages.
	/// </summary>
	private void OnFirstStyleClick(object sender, EventArgs e)
	{
		SetPictureBoxImage(IconPreviewBox, GetImageAt(GetImageListImages(IconImages), 0));
		SetControlTag(IconPreviewBox, 0);
	}

	private void OnSecondStyleClick(object sender, EventArgs e)
	{
		SetPictureBoxImage(IconPreviewBox, GetImageAt(GetImageListImages(IconImages), 1));
		SetControlTag(IconPreviewBox, 1);
	}

	private void OnThirdStyleClick(object sender, EventArgs e)
	{
		SetPictureBoxImage(IconPreviewBox, GetImageAt(GetImageListImages(IconImages), 2));
		SetControlTag(IconPreviewBox, 2);
	}

	/// <summary>
	/// Checked enables CaptureCheck, MarginUpDown and MaxSizeInput and focuses MarginUpDown;
	/// unchecked disables them and re-runs the main and simple-mode handlers. Either way
	/// UpdateLimitState runs last, with null arguments.
	/// </summary>
	private void OnLimitCheckChanged(object sender, EventArgs e)
	{
		if (GetCheckBoxState(EnableCache) == CheckState.Checked)
		{
			SetControlEnabled(CaptureCheck, true);
			// While the limit box is checked ColumnsInput stays disabled. When it is unchecked, ColumnsInput comes
			// back only if the ClassicStyle mode is selected.
			SetControlEnabled(ColumnsInput, false);
			OnMainCheckChanged(null, null);
			SetControlEnabled(MarginUpDown, true);
			SetControlEnabled(MaxSizeInput, true);
			FocusControl(MarginUpDown);
		}
		else
		{
			SetControlEnabled(CaptureCheck, false);
			if (IsRadioButtonChecked(ClassicStyle))
			{
				SetControlEnabled(ColumnsInput, true);
			}
			SetControlEnabled(MarginUpDown, false);
			SetControlEnabled(MaxSizeInput, false);
			OnMainCheckChanged(null, null);
			OnSimpleModeCheckChanged(null, null);
		}
		UpdateLimitState(null, null);
	}

	/// <summary>
	/// The text appended depends on whether the box is empty; it is always added at the end, never
	/// at the caret, and the box keeps focus.
	/// </summary>
	private void OnInsertFirstTokenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		if (GetStringLength(GetControlText(DetailsCommentTextBox)) > 0)
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "æ"));
		}
		else
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "ae"));
		}
		FocusControl(DetailsCommentTextBox);
	}

	private void OnInsertSecondTokenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		if (GetStringLength(GetControlText(DetailsCommentTextBox)) > 0)
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "—"));
		}
		else
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "— p1"));
		}
		FocusControl(DetailsCommentTextBox);
	}

	private void OnClearTextLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		SetControlText(DetailsCommentTextBox, "");
		FocusControl(DetailsCommentTextBox);
	}

	/// <summary>
	/// The current globals are first saved in savedSettings, then the panel's unsaved values are
	/// collected and pushed to the globals so the generator renders with them. The globals are
	/// restored before the null check, so an early return leaves them unchanged.
	/// </summary>
	private void OnShowPreviewLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		SettingsBean savedSettings = new SettingsBean();
		savedSettings.SetBeanFromGlobals();
		SettingsBean previewSettings = new SettingsBean();
		CollectSettings(ref previewSettings);
		previewSettings.SetGlobalsFromBean();
		Bitmap sample;
		// A light background (every channel above 220) picks the ResultImageBox sample image; anything darker
		// picks SourceImageBox.
		if (previewSettings.bgColor.R > 220 && previewSettings.bgColor.G > 220 && previewSettings.bgColor.B > 220)
		{
			sample = (Bitmap)ResultImageBox.Image;
		}
		else
		{
			sample = (Bitmap)SourceImageBox.Image;
		}
		Bitmap preview;
		// Either branch renders the chosen sample at 630 through ThumbnailGenerator.
		if (PlaybackState2.SimpleMatrixOrTemplate)
		{
			preview = ThumbnailGenerator.TileImage(sample, 630d);
		}
		else
		{
			preview = ThumbnailGenerator.CreateThumbnailSheet(sample, 630d);
		}
		savedSettings.SetGlobalsFromBean();
		savedSettings = null;
		previewSettings = null;
		sample = null;
		if (preview == null)
		{
			return;
		}
		// Any earlier preview's controls are disposed before new ones are created in the same
		// fields.
		if (PreviewPicture != null)
		{
			PreviewPicture.Dispose();
		}
		if (PreviewPanel != null)
		{
			PreviewPanel.Dispose();
		}
		if (OwnerForm != null)
		{
			OwnerForm.Dispose();
		}
		System.GC.Collect();
		OwnerForm = new Form();
		OwnerForm.Name = "formViewer";
		float widthScale = 1f;
		float heightScale = 1f;
		// The full primary-screen bounds are used, taskbar included. If the preview fits in a
		// dimension, that factor stays 1.
		Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
		int screenWidth = screenBounds.Width;
		if (preview.Width > screenWidth)
		{
			widthScale = (float)screenWidth / (float)preview.Width;
		}
		Rectangle screenArea = Screen.PrimaryScreen.Bounds;
		int screenHeight = screenArea.Height;
		if (preview.Height > screenHeight)
		{
			heightScale = (float)screenHeight / (float)preview.Height;
		}
		OwnerForm.FormBorderStyle = FormBorderStyle.None;
		OwnerForm.StartPosition = FormStartPosition.CenterScreen;
		OwnerForm.ShowInTaskbar = false;
		// The smaller factor wins so both sides fit. Example: a 3000×1500 preview on 1920×1080
		// gives widthScale 0.64 and heightScale 0.72; 0.64 is used, so the form is 1924×964. The
		// extra 4 pixels leave a 2-pixel border on each side.
		if (widthScale >= heightScale)
		{
			OwnerForm.Width = (int)(preview.Width * heightScale) + 4;
			OwnerForm.Height = (int)(preview.Height * heightScale) + 4;
		}
		else
		{
			OwnerForm.Width = (int)(preview.Width * widthScale) + 4;
			OwnerForm.Height = (int)(preview.Height * widthScale) + 4;
		}
		OwnerForm.KeyPreview = true;
		OwnerForm.KeyDown += new KeyEventHandler(OnPreviewKeyDown);
		OwnerForm.Deactivate += new EventHandler(OnPreviewDeactivate);
		OwnerForm.BringToFront();
		OwnerForm.Enabled = true;
		OwnerForm.Visible = true;
		PreviewPanel = new Panel();
		PreviewPanel.Parent = OwnerForm;
		PreviewPanel.Name = "panelViewer";
		if (widthScale >= heightScale)
		{
			PreviewPanel.Width = (int)(preview.Width * heightScale) + 4;
			PreviewPanel.Height = (int)(preview.Height * heightScale) + 4;
		}
		else
		{
			PreviewPanel.Width = (int)(preview.Width * widthScale) + 4;
			PreviewPanel.Height = (int)(preview.Height * widthScale) + 4;
		}
		PreviewPanel.Left = 0;
		PreviewPanel.Top = 0;
		PreviewPanel.BringToFront();
		PreviewPanel.Enabled = true;
		PreviewPanel.Visible = true;
		// Because this panel is not ThumbnailPanel, OnFramePanelPaint draws only the outer gray
		// outline around it.
		PreviewPanel.Paint += new PaintEventHandler(OnFramePanelPaint);
		PreviewPicture = new PictureBox();
		PreviewPicture.Parent = PreviewPanel;
		PreviewPicture.Name = "partPlayer";
		// The same smaller factor is used here, without the border, and the picture sits at (2,2)
		// inside the frame.
		if (widthScale < heightScale)
		{
			PreviewPicture.Width = (int)(preview.Width * widthScale);
			PreviewPicture.Height = (int)(preview.Height * widthScale);
		}
		else
		{
			PreviewPicture.Width = (int)(preview.Width * heightScale);
			PreviewPicture.Height = (int)(preview.Height * heightScale);
		}
		PreviewPicture.Left = 2;
		PreviewPicture.Top = 2;
		PreviewPicture.SizeMode = PictureBoxSizeMode.StretchImage;
		// Clicking the image, pressing any key or switching away from the form all close the
		// preview.
		PreviewPicture.Click += new EventHandler(ClosePreview);
		PreviewPicture.Cursor = Cursors.Hand;
		PreviewPicture.Image = preview;
		PreviewPicture.BringToFront();
		PreviewPicture.Enabled = true;
		PreviewPicture.Visible = true;
	}

	/// <summary>
	/// Disposal runs from the image up to the form that owns it. Callers pass null arguments, so
	/// the handler does not use sender or e.
	/// </summary>
	private void ClosePreview(object sender, EventArgs e)
	{
		if (PreviewPicture != null)
		{
			if (GetPictureBoxImage(PreviewPicture) != null)
			{
				DisposeImage(GetPictureBoxImage(PreviewPicture));
			}
			DisposeComponent(PreviewPicture);
		}
		if (PreviewPanel != null)
		{
			DisposeComponent(PreviewPanel);
		}
		if (OwnerForm != null)
		{
			DisposeComponent(OwnerForm);
		}
		CollectGarbage();
	}

	/// <summary>
	/// Closes the preview when the form loses activation.
	/// </summary>
	private void OnPreviewDeactivate(object sender, EventArgs e)
	{
		ClosePreview(null, null);
	}

	/// <summary>
	/// KeyPreview is set on the form, so any key closes the preview, whichever child has focus.
	/// </summary>
	private void OnPreviewKeyDown(object sender, KeyEventArgs e)
	{
		ClosePreview(null, null);
	}

	private void OnInsertThirdTokenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		if (GetStringLength(GetControlText(DetailsCommentTextBox)) > 0)
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "øµ"));
		}
		else
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "ø"));
		}
		FocusControl(DetailsCommentTextBox);
	}

	private void OnInsertFourthTokenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		if (GetStringLength(GetControlText(DetailsCommentTextBox)) > 0)
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "ł"));
		}
		else
		{
			SetControlText(DetailsCommentTextBox, ConcatStrings(GetControlText(DetailsCommentTextBox), "ete"));
		}
		FocusControl(DetailsCommentTextBox);
	}

	/// <summary>
	/// Mouse-down and click both show Callbacks.
	/// </summary>
	private void OnDesignerMouseDown(object sender, MouseEventArgs e)
	{
		ShowControl(Callbacks);
	}

	private void OnDesignerClick(object sender, EventArgs e)
	{
		ShowControl(Callbacks);
	}

	/// <summary>
	/// The two mode radios are kept mutually exclusive by hand. In classic mode OnLimitCheckChanged
	/// re-runs, so ColumnsInput can end up disabled again when EnableCache is checked.
	/// RefreshPreview runs after either mode.
	/// </summary>
	private void OnModeRadioCheckedChanged(object sender, EventArgs e)
	{
		if (ClassicStyle == sender)
		{
			if (IsRadioButtonChecked(ClassicStyle))
			{
				SetRadioButtonChecked(AutoRadio, false);
			}
		}
		else if (IsRadioButtonChecked(AutoRadio))
		{
			SetRadioButtonChecked(ClassicStyle, false);
		}
		if (IsRadioButtonChecked(ClassicStyle))
		{
			SetControlEnabled(ScaleLayout, false);
			SetControlEnabled(OverlayPictureBox, false);
			SetControlEnabled(StepUpDown, true);
			if (!IsCheckBoxChecked(EnableCache))
			{
				SetControlEnabled(ColumnsInput, true);
			}
			OnLimitCheckChanged(null, null);
		}
		else
		{
			SetControlEnabled(ScaleLayout, true);
			SetControlEnabled(OverlayPictureBox, true);
			if (IsCheckBoxChecked(CropCheck))
			{
				// FormatCombo is re-enabled only when its own checkbox CropCheck is checked.
				SetControlEnabled(FormatCombo, true);
			}
			SetControlEnabled(StepUpDown, false);
			SetControlEnabled(ColumnsInput, false);
		}
		RefreshPreview();
	}

	/// <summary>
	/// FormatCombo is enabled only while CropCheck is checked; OnModeRadioCheckedChanged applies
	/// the same rule when leaving classic mode.
	/// </summary>
	private void OnFormatCheckChanged(object sender, EventArgs e)
	{
		if (GetCheckBoxState(CropCheck) == CheckState.Checked)
		{
			SetControlEnabled(FormatCombo, true);
		}
		else
		{
			SetControlEnabled(FormatCombo, false);
		}
	}
}
