/*
 * Copies the values held in ConversionSettingsCache into the panel's check boxes, combo boxes,
 * radio buttons, folder dialog and text box, then reapplies the rules that tie controls to one
 * another. LoadOptionState does the copying and ends with UpdateWarningColor, which calls the
 * controls' own change handlers with null arguments so enabled states and colors follow the loaded
 * values. The navigation handlers pass fixed step numbers to ApplyStepImages, and the browse
 * handler stores the dialog result on MainForm for other code to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class OptionsPanel : UserControl
{
	/// <summary>
	/// Fills the controls from the cache in one pass; step images, engine boxes and dependent
	/// enabled states are applied last, once all values are in place.
	/// </summary>
	private void LoadOptionState(object sender, LinkLabelLinkClickedEventArgs e)
	{
		SetChecked(LayoutSource.Option1, ConversionSettingsCache.FileExt1Enabled);
		SetChecked(LayoutSource.Option2, ConversionSettingsCache.FileExt2Enabled);
		SetChecked(LayoutSource.Option3, ConversionSettingsCache.FileExt3Enabled);
		SetChecked(LayoutSource.Option4, ConversionSettingsCache.FileExt4Enabled);
		SetChecked(LayoutSource.Option5, ConversionSettingsCache.FileExt5Enabled);
		SetChecked(LayoutSource.Option6, ConversionSettingsCache.FileExt6Enabled);
		SetChecked(LayoutSource.Option7, ConversionSettingsCache.FileExt7Enabled);
		SetChecked(LayoutSource.Option8, ConversionSettingsCache.FileExt8Enabled);
		SetChecked(LayoutSource.Option9, ConversionSettingsCache.FileExt9Enabled);
		SetChecked(LayoutSource.Option10, ConversionSettingsCache.FileExt10Enabled);
		SetChecked(LayoutSource.Option11, ConversionSettingsCache.FileExt11Enabled);
		SetChecked(LayoutSource.Option12, ConversionSettingsCache.FileExt12Enabled);
		SetChecked(LayoutSource.Option13, ConversionSettingsCache.FileExt13Enabled);
		SetChecked(LayoutSource.Option14, ConversionSettingsCache.FileExt14Enabled);
		SetChecked(LayoutSource.Option15, ConversionSettingsCache.FileExt15Enabled);
		SetChecked(LayoutSource.Option16, ConversionSettingsCache.FileExt16Enabled);
		SetChecked(LayoutSource.Option17, ConversionSettingsCache.FileExt17Enabled);
		SetChecked(LayoutSource.Option18, ConversionSettingsCache.FileExt18Enabled);
		SetChecked(LayoutSource.Option19, ConversionSettingsCache.FileExt19Enabled);
		SetChecked(LayoutSource.Option20, ConversionSettingsCache.FileExt20Enabled);
		// From here the option numbers stop following the flag numbers: FileExt21Enabled sets
		// Option24, FileExt22Enabled sets Option21, and FileExt27 to FileExt35 go to Option108 to
		// Option113 and Option135 to Option137.
		SetChecked(LayoutSource.Option24, ConversionSettingsCache.FileExt21Enabled);
		SetChecked(LayoutSource.Option21, ConversionSettingsCache.FileExt22Enabled);
		SetChecked(LayoutSource.Option23, ConversionSettingsCache.FileExt23Enabled);
		SetChecked(LayoutSource.Option22, ConversionSettingsCache.FileExt24Enabled);
		SetChecked(LayoutSource.Option25, ConversionSettingsCache.FileExt25Enabled);
		SetChecked(LayoutSource.Option26, ConversionSettingsCache.FileExt26Enabled);
		SetChecked(LayoutSource.Option108, ConversionSettingsCache.FileExt27Enabled);
		SetChecked(LayoutSource.Option109, ConversionSettingsCache.FileExt28Enabled);
		SetChecked(LayoutSource.Option110, ConversionSettingsCache.FileExt29Enabled);
		SetChecked(LayoutSource.Option111, ConversionSettingsCache.FileExt30Enabled);
		SetChecked(LayoutSource.Option112, ConversionSettingsCache.FileExt31Enabled);
		SetChecked(LayoutSource.Option113, ConversionSettingsCache.FileExt32Enabled);
		SetChecked(LayoutSource.Option135, ConversionSettingsCache.FileExt33Enabled);
		SetChecked(LayoutSource.Option136, ConversionSettingsCache.FileExt34Enabled);
		SetChecked(LayoutSource.Option137, ConversionSettingsCache.FileExt35Enabled);
		// With logging enabled the two link labels and the right panel are hidden and
		// DetailsLinkLabel2 is shown; otherwise the four visibilities are reversed.
		if (Logger.IsLogEnabled())
		{
			SetVisible(DetailsLinkLabel, false);
			SetVisible(HelpLinkLabel2, false);
			SetVisible(PanelRight, false);
			SetVisible(DetailsLinkLabel2, true);
		}
		else
		{
			SetVisible(DetailsLinkLabel, true);
			SetVisible(HelpLinkLabel2, true);
			SetVisible(PanelRight, true);
			SetVisible(DetailsLinkLabel2, false);
		}
		SetChecked(CheckBox22, ConversionSettingsCache.SeparateTiles);
		SetChecked(CheckBox23, ConversionSettingsCache.ApplyEffects);
		SetChecked(CheckBox24, ConversionSettingsCache.ApplyWatermark);
		SetChecked(CheckBox25, ConversionSettingsCache.KeepOriginalSize);
		SetChecked(CheckBox33, ConversionSettingsCache.AddTime);
		SetChecked(CheckBox50, ConversionSettingsCache.AnimateGif);
		// Delay is used directly as an index, while FormatId is one-based, so a FormatId of 1
		// selects the first entry of LanguageCombo2.
		SetSelectedIndex(LanguageCombo, ConversionSettingsCache.Delay);
		SetSelectedIndex(LanguageCombo2, ConversionSettingsCache.FormatId - 1);
		// Only ids 1, 2 and 3 pick a radio button; any other id leaves the radio buttons as they
		// were.
		if (ConversionSettingsCache.AnimationFormatId == 1)
		{
			SetRadioChecked(ActualSizeRadio, true);
		}
		else if (ConversionSettingsCache.AnimationFormatId == 2)
		{
			SetRadioChecked(DualModeRadio, true);
		}
		else if (ConversionSettingsCache.AnimationFormatId == 3)
		{
			SetRadioChecked(DefaultModeRadio, true);
		}
		// This step only disables the delay combo when animation is off; with animation on its
		// enabled state is left untouched here.
		if (!ConversionSettingsCache.AnimateGif)
		{
			SetEnabled(LanguageCombo, false);
		}
		SetChecked(AutoUpdateCheck, ConversionSettingsCache.CombineInOne);
		SetChecked(AutoSaveCheck, ConversionSettingsCache.Horizontally);
		SetSelectedIndex(ThemeCombo, ConversionSettingsCache.CombineParam);
		SetChecked(AutoUpdateCheck2, ConversionSettingsCache.SubstBlackFrames);
		SetChecked(AutoStartCheck, ConversionSettingsCache.OutputToYourFolder);
		SetSelectedPath(OutputFolderDialog, ConversionSettingsCache.OutputPath);
		SetChecked(CheckBox28, ConversionSettingsCache.PreserveFS);
		SetTrackValue(OpacityTrack, ConversionSettingsCache.JpegQuality);
		SetChecked(AccentBox, ConversionSettingsCache.VtxExtEnabled);
		SetChecked(CheckBox42, ConversionSettingsCache.RemoveVideoExt);
		SetChecked(CheckBox41, ConversionSettingsCache.ClassicOutput);
		SetChecked(CheckBox43, ConversionSettingsCache.FixedMatrix);
		SetChecked(AnimateBox, ConversionSettingsCache.EconomyMode);
		SetChecked(BorderStyleBox, ConversionSettingsCache.VtmXml);
		SetChecked(BorderWidthBox, ConversionSettingsCache.VtmTxt);
		SetChecked(CheckBox47, ConversionSettingsCache.VtmCombinedXml);
		SetChecked(CheckBox48, ConversionSettingsCache.VtmCombinedTxt);
		SetChecked(CheckBox49, ConversionSettingsCache.SkipExisting);
		SetChecked(CheckBox52, ConversionSettingsCache.ItsOwnFolder);
		SetChecked(CheckBox54, ConversionSettingsCache.RestorePosition);
		SetChecked(AllowRoamingCheck, ConversionSettingsCache.VtmVtt);
		SetText(CaptionTextBox, ConversionSettingsCache.VtmVttString);
		SetChecked(CheckBox55, ConversionSettingsCache.IncrementalFilenames);
		// Restores the navigation step images for the saved language id, the same routine the six
		// navigation items call with 1 to 6, and the boxes of the two saved engines.
		ApplyStepImages(ConversionSettingsCache.LangId);
		SetPreviewImages(ConversionSettingsCache.SelectedEngineId);
		HandleModeChange(ConversionSettingsCache.SecondaryEngineId);
		// Must come after the check boxes above are set, because the handlers it runs read their
		// checked states.
		UpdateWarningColor();
	}

	/// <summary>
	/// SyncEpgChildren and SyncPosterOptions ignore their sender and arguments, so null is passed.
	/// Afterwards the skip-existing box is drawn in red (200, 20, 20) when checked and dim gray
	/// otherwise.
	/// </summary>
	private void UpdateWarningColor()
	{
		SyncEpgChildren(null, null);
		SyncPosterOptions(null, null);
		UpdateEnabledState(null, null);
		OnToggleCheckedChanged(null, null);
		if (IsChecked(CheckBox49))
		{
			SetForeColor(CheckBox49, Color.FromArgb(200, 20, 20));
			return;
		}
		SetForeColor(CheckBox49, Color.DimGray);
	}

	/// <summary>
	/// Each navigation item passes its own fixed step number, 1 to 6, to ApplyStepImages.
	/// </summary>
	private void OnNavItem1Click(object sender, MouseEventArgs e)
	{
		ApplyStepImages(1);
	}

	private void OnNavItem2Click(object sender, MouseEventArgs e)
	{
		ApplyStepImages(2);
	}

	private void OnNavItem3Click(object sender, MouseEventArgs e)
	{
		ApplyStepImages(3);
	}

	private void OnNavItem4Click(object sender, MouseEventArgs e)
	{
		ApplyStepImages(4);
	}

	private void OnNavItem5Click(object sender, MouseEventArgs e)
	{
		ApplyStepImages(5);
	}

	private void OnNavItem6Click(object sender, MouseEventArgs e)
	{
		ApplyStepImages(6);
	}

	/// <summary>
	/// CheckBox22 checked enables all four dependent boxes. Unchecked, CheckBox33 is disabled.
	/// CheckBox23 to CheckBox25 are disabled only when CheckBox50 is also unchecked; with
	/// CheckBox50 checked they keep whatever enabled state they had.
	/// </summary>
	private void SyncEpgChildren(object sender, EventArgs e)
	{
		if (GetCheckState(CheckBox22) == CheckState.Checked)
		{
			SetEnabled(CheckBox23, true);
			SetEnabled(CheckBox24, true);
			SetEnabled(CheckBox25, true);
			SetEnabled(CheckBox33, true);
			return;
		}
		SetEnabled(CheckBox33, false);
		if (GetCheckState(CheckBox50) != CheckState.Checked)
		{
			SetEnabled(CheckBox23, false);
			SetEnabled(CheckBox24, false);
			SetEnabled(CheckBox25, false);
		}
	}

	/// <summary>
	/// With output to the user's folder on, CheckBox28 is enabled. With it off, CheckBox28 is
	/// disabled, the path label goes back to the default output text and both arrows are hidden,
	/// undoing what an OK in OnBrowseClick shows.
	/// </summary>
	private void SyncPosterOptions(object sender, EventArgs e)
	{
		if (GetCheckState(AutoStartCheck) == CheckState.Checked)
		{
			SetEnabled(CheckBox28, true);
			return;
		}
		SetEnabled(CheckBox28, false);
		SetText(Label06, ConfigInitializer.DefaultOutputText);
		SetVisible(ArrowLeftPicture, false);
		SetVisible(ArrowRightPicture, false);
	}

	/// <summary>
	/// Shows the output folder dialog and leaves its result in MainForm.LastDialogResult, which
	/// HandleCheckedClick reads; an OK shows the chosen path and the two arrows.
	/// </summary>
	private void OnBrowseClick(object sender, EventArgs e)
	{
		MainForm.LastDialogResult = ShowDialogResult(OutputFolderDialog);
		// A cancelled dialog leaves the label and arrows as they were, though the stored result
		// still records the cancel.
		if (MainForm.LastDialogResult == DialogResult.OK)
		{
			SetText(Label06, GetSelectedPath(OutputFolderDialog));
			SetVisible(ArrowLeftPicture, true);
			SetVisible(ArrowRightPicture, true);
		}
	}

	/// <summary>
	/// Mirrors the track bar position as plain text, so a value of 85 shows as 85.
	/// </summary>
	private void ShowTrackValue(object sender, EventArgs e)
	{
		LinkLabel04.Text = GetTrackValue(OpacityTrack).ToString();
	}
}
