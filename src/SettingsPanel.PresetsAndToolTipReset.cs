/*
 * Previews and loads settings presets and manages tooltips for the settings panel. Each of five
 * links renders a preview of its preset file into a temporary framed picture box laid over the
 * extra options area. The current globals are saved first and put back after rendering. Mouse
 * handlers on the source and result images load the same five files onto the panel through
 * LoadPreset. The preview controls live in the PreviewPanel2 and PreviewImage fields and are torn
 * down by a click on the preview or by RefreshPreviewControls, while the tooltip handlers keep
 * only one tooltip showing and can hide and reset all of them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoThumbnailsMaker;
using VideoThumbnailsMaker.Beans;

public partial class SettingsPanel : UserControl
{
	/// <summary>
	/// Renders a preview of the preset tied to the clicked link. The preset is applied to the
	/// globals only long enough to render, then the saved globals are restored, so the active
	/// settings end up unchanged whether or not rendering succeeds.
	/// </summary>
	private void LoadSettingsForLink(LinkLabel link)
	{
		if (link == null)
		{
			return;
		}
		// RefreshTimer is restarted with its tag reset to 0 on every request, even when the preset
		// then fails to load.
		SetTimerTag(RefreshTimer, 0);
		StopTimer(RefreshTimer);
		StartTimer(RefreshTimer);
		// Snapshot of the current globals, written back once rendering has been attempted.
		SettingsBean savedSettings = new SettingsBean();
		savedSettings.SetBeanFromGlobals();
		SettingsBean presetSettings = new SettingsBean();
		if (link == LoadLink)
		{
			// A preset that cannot be read ends the call here, before any global has been changed.
			if (!presetSettings.LoadBeanFromFile(ThumbnailGenerator.ResolveFullPath(Module1.gn<string>(4179155887u))))
			{
				return;
			}
		}
		else if (link == SaveLink)
		{
			if (!presetSettings.LoadBeanFromFile(ThumbnailGenerator.ResolveFullPath(Module1.gl<string>(1141045565u))))
			{
				return;
			}
		}
		else if (link == ApplyLink)
		{
			if (!presetSettings.LoadBeanFromFile(ThumbnailGenerator.ResolveFullPath(Module1.gl<string>(3774312725u))))
			{
				return;
			}
		}
		else if (link == ResetLink)
		{
			if (!presetSettings.LoadBeanFromFile(ThumbnailGenerator.ResolveFullPath(Module1.gl<string>(169478541u))))
			{
				return;
			}
		}
		else if (link == DefaultLink)
		{
			if (!presetSettings.LoadBeanFromFile(ThumbnailGenerator.ResolveFullPath(Module1.gl<string>(2802745701u))))
			{
				return;
			}
		}
		presetSettings.SetGlobalsFromBean();
		Bitmap bitmap = null;
		// Picks the sample image by the preset's background. If every channel is 220 or below, the
		// source image is used, otherwise the result image; a background of (230, 40, 40) has R
		// above 220 and so takes the result image.
		if (presetSettings.bgColor.R <= 220 && presetSettings.bgColor.G <= 220 && presetSettings.bgColor.B <= 220)
		{
			bitmap = (Bitmap)SourceImageBox.Image;
		}
		else
		{
			bitmap = (Bitmap)ResultImageBox.Image;
		}
		Bitmap image = null;
		// Rendering errors are swallowed and leave image null, which skips the preview below; the
		// globals are still restored first.
		try
		{
			image = (PlaybackState2.SimpleMatrixOrTemplate ? ThumbnailGenerator.TileImage(bitmap, 630.0) : ThumbnailGenerator.CreateThumbnailSheet(bitmap, 630.0));
		}
		catch
		{
		}
		savedSettings.SetGlobalsFromBean();
		savedSettings = null;
		presetSettings = null;
		if (image == null)
		{
			return;
		}
		// The previous preview's bitmap, picture box and panel are disposed before new ones
		// replace the fields.
		if (PreviewImage != null)
		{
			if (PreviewImage.Image != null)
			{
				PreviewImage.Image.Dispose();
			}
			PreviewImage.Dispose();
		}
		if (PreviewPanel2 != null)
		{
			PreviewPanel2.Dispose();
		}
		GC.Collect();
		float scaleX = 1f;
		float scaleY = 1f;
		// The preview must fit inside the dialog's extra options panel, less 3 pixels of width.
		// Each scale stays 1 unless that dimension is too large, so small images are never
		// enlarged.
		int maxWidth = MainForm.ActiveDialog.ExtraOptionsPanel.Width - 3;
		int maxHeight = MainForm.ActiveDialog.ExtraOptionsPanel.Height;
		if (image.Width > maxWidth)
		{
			scaleX = (float)maxWidth / (float)image.Width;
		}
		if (image.Height > maxHeight)
		{
			scaleY = (float)maxHeight / (float)image.Height;
		}
		// Both new controls start hidden and disabled.
		PreviewPanel2 = new Panel();
		PreviewPanel2.Enabled = false;
		PreviewPanel2.Visible = false;
		PreviewPanel2.BringToFront();
		PreviewPanel2.Paint += OnFramePanelPaint;
		PreviewImage = new PictureBox();
		PreviewImage.Click += OnPreviewClick;
		PreviewImage.Cursor = Cursors.Hand;
		PreviewImage.Enabled = false;
		PreviewImage.Visible = false;
		// The smaller scale is applied to both sides to keep the aspect ratio. For a 600x400 image
		// in a 300x400 area, scaleX is 0.5 and scaleY is 1, so the image becomes 300x200 and the
		// panel 304x204.
		if (scaleX < scaleY)
		{
			// The panel is 4 pixels larger than the image in each direction, which leaves a
			// 2-pixel frame on every side for OnFramePanelPaint. This matches the image offset of
			// 2 pixels.
			PreviewPanel2.Width = (int)(image.Width * scaleX) + 4;
			PreviewPanel2.Height = (int)(image.Height * scaleX) + 4;
		}
		else
		{
			PreviewPanel2.Width = (int)(image.Width * scaleY) + 4;
			PreviewPanel2.Height = (int)(image.Height * scaleY) + 4;
		}
		// Placed over the extra options panel, 14 pixels down, in the same container as the
		// dialog's options panel.
		PreviewPanel2.Left = OptionsPanel.Left + ExtraOptionsPanel.Left;
		PreviewPanel2.Top = OptionsPanel.Top + ExtraOptionsPanel.Top + 14;
		PreviewPanel2.Parent = MainForm.ActiveDialog.OptionsPanel.Parent;
		PreviewPanel2.Name = Module1.gn<string>(1448367184u);
		PreviewImage.Left = 2;
		PreviewImage.Top = 2;
		PreviewImage.BringToFront();
		PreviewImage.SizeMode = PictureBoxSizeMode.StretchImage;
		PreviewImage.Name = Module1.gn<string>(1043631654u);
		if (scaleX < scaleY)
		{
			PreviewImage.Width = (int)(image.Width * scaleX);
			PreviewImage.Height = (int)(image.Height * scaleX);
		}
		else
		{
			PreviewImage.Width = (int)(image.Width * scaleY);
			PreviewImage.Height = (int)(image.Height * scaleY);
		}
		PreviewImage.Image = image;
		PreviewImage.Parent = PreviewPanel2;
	}

	/// <summary>
	/// Clicking the preview closes it by disposing its bitmap, picture box and panel; the fields
	/// keep their references to the disposed objects.
	/// </summary>
	private void OnPreviewClick(object sender, EventArgs e)
	{
		if (PreviewImage != null)
		{
			if (GetPictureBoxImage(PreviewImage) != null)
			{
				DisposeImage(GetPictureBoxImage(PreviewImage));
			}
			DisposeComponent(PreviewImage);
		}
		if (PreviewPanel2 != null)
		{
			DisposeComponent(PreviewPanel2);
		}
		CollectGarbage();
	}

	/// <summary>
	/// Hides and disposes the preview. ExtraOptionsPanel is refreshed only when RefreshTimer is
	/// already stopped, which repaints the area beneath the preview; the timer is then stopped in
	/// either case.
	/// </summary>
	private void RefreshPreviewControls(object sender, EventArgs e)
	{
		if (PreviewImage != null)
		{
			SetControlVisible(PreviewImage, false);
			if (PreviewPanel2 != null)
			{
				SetControlVisible(PreviewPanel2, false);
			}
			if (!IsTimerEnabled(RefreshTimer))
			{
				RefreshControl(ExtraOptionsPanel);
			}
			StopTimer(RefreshTimer);
			if (GetPictureBoxImage(PreviewImage) != null)
			{
				DisposeImage(GetPictureBoxImage(PreviewImage));
			}
			DisposeComponent(PreviewImage);
		}
		if (PreviewPanel2 != null)
		{
			DisposeComponent(PreviewPanel2);
		}
		CollectGarbage();
	}

	/// <summary>
	/// Each link handler passes its own link, which selects one of the five preset files.
	/// </summary>
	private void OnLoadLinkClicked(object sender, EventArgs e)
	{
		LoadSettingsForLink(LoadLink);
	}

	private void OnSaveLinkClicked(object sender, EventArgs e)
	{
		LoadSettingsForLink(SaveLink);
	}

	private void OnApplyLinkClicked(object sender, EventArgs e)
	{
		LoadSettingsForLink(ApplyLink);
	}

	private void OnResetLinkClicked(object sender, EventArgs e)
	{
		LoadSettingsForLink(ResetLink);
	}

	private void OnDefaultLinkClicked(object sender, EventArgs e)
	{
		LoadSettingsForLink(DefaultLink);
	}

	/// <summary>
	/// These five load, in order, the same preset files as the Load, Save, Apply, Reset and Default
	/// links.
	/// </summary>
	private void LoadPresetOne(object sender, EventArgs e)
	{
		LoadPreset(Module1.gn<string>(4179155887u));
	}

	private void LoadPresetTwo(object sender, EventArgs e)
	{
		LoadPreset(Module1.gl<string>(1141045565u));
	}

	private void LoadPresetThree(object sender, EventArgs e)
	{
		LoadPreset(Module1.gl<string>(3774312725u));
	}

	private void LoadPresetFour(object sender, EventArgs e)
	{
		LoadPreset(Module1.gl<string>(169478541u));
	}

	private void LoadPresetFive(object sender, EventArgs e)
	{
		LoadPreset(Module1.gl<string>(2802745701u));
	}

	/// <summary>
	/// Shows one of the five preset files (the ones LoadSettingsForLink previews) on the panel. The
	/// globals are put back afterwards, so the preset takes effect only when the panel is saved. A
	/// preset that does not load changes nothing.
	/// </summary>
	private void LoadPreset(string fileName)
	{
		SettingsBean savedSettings = new SettingsBean();
		savedSettings.SetBeanFromGlobals();
		SettingsBean presetSettings = new SettingsBean();
		if (presetSettings.LoadBeanFromFile(ThumbnailGenerator.ResolveFullPath(fileName)))
		{
			ApplySettings2(presetSettings);
			savedSettings.SetGlobalsFromBean();
		}
	}

	/// <summary>
	/// Left-button events on the two images load presets: down and up on the source image load
	/// presets one and two, and down and up on the result image load three and four.
	/// </summary>
	private void OnSourceMouseDown(object sender, MouseEventArgs e)
	{
		if (GetMouseButton(e) == MouseButtons.Left)
		{
			LoadPresetOne(null, null);
		}
	}

	private void OnSourceMouseUp(object sender, MouseEventArgs e)
	{
		if (GetMouseButton(e) == MouseButtons.Left)
		{
			LoadPresetTwo(null, null);
		}
	}

	private void OnResultMouseDown(object sender, MouseEventArgs e)
	{
		if (GetMouseButton(e) == MouseButtons.Left)
		{
			LoadPresetThree(null, null);
		}
	}

	private void OnResultMouseUp(object sender, MouseEventArgs e)
	{
		if (GetMouseButton(e) == MouseButtons.Left)
		{
			LoadPresetFour(null, null);
		}
	}

	/// <summary>
	/// MouseMove fires for every movement, so dragging with the left button held reloads preset
	/// five repeatedly.
	/// </summary>
	private void OnResultMouseMove(object sender, MouseEventArgs e)
	{
		if (GetMouseButton(e) == MouseButtons.Left)
		{
			LoadPresetFive(null, null);
		}
	}

	private void OnSecondRadioMouseDown(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(ClassicStyle, true);
	}

	private void OnFirstRadioMouseDown(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(AutoRadio, true);
	}

	/// <summary>
	/// Checks AutoRadio and then passes the same event on to OnDesignerMouseDown.
	/// </summary>
	private void OnFirstRadioMouseDownAndRun(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(AutoRadio, true);
		OnDesignerMouseDown(sender, e);
	}

	/// <summary>
	/// When a tooltip pops up, every other active tooltip that has a control is hidden and its tag
	/// cleared, so only one shows at a time.
	/// </summary>
	private void OnToolTipPopup(object sender, PopupEventArgs e)
	{
		foreach (ToolTip toolTip in ToolTips)
		{
			if (IsToolTipActive(toolTip) && (ToolTip)sender != toolTip && GetControlForTooltip(toolTip) != null)
			{
				HideToolTip(toolTip, GetControlForTooltip(toolTip));
				SetToolTipTag(toolTip, false);
			}
		}
	}

	public void ResetToolTips()
	{
		// The cleanup timer is replaced by a fresh one only when one already exists; a null timer
		// stays null.
		if (CleanupTimer != null)
		{
			DisposeComponent(CleanupTimer);
			CleanupTimer = CreateTimer();
		}
		// Every tooltip with a control is hidden, untagged and given an auto-pop delay of 32766.
		foreach (ToolTip toolTip in ToolTips)
		{
			if (GetControlForTooltip(toolTip) != null)
			{
				HideToolTip(toolTip, GetControlForTooltip(toolTip));
				SetToolTipTag(toolTip, false);
				SetToolTipAutoPopDelay(toolTip, 32766);
			}
		}
	}
}
