public partial class SettingsPanel : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Only the Checked state of ShowBorder counts, so Indeterminate takes the else branch. Checked
    /// enables and shows the group and moves three links right. Each left offset is a design-time
    /// value times PlaybackState2.ScaleX, and the int cast drops the fraction: with ScaleX 1.25, 59
    /// becomes 73.75 and is stored as 73.
    /// </summary>
    private void ApplyGlowState(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(ShowBorder) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlEnabled(linkLabelPadding, true);
            SetControlVisible(panelGlow, true);
            // linkLabelAlpha sits at 60 when checked and 40 when unchecked, so a ScaleX of 1.5
            // moves it between 90 and 60.
            SetControlLeft(linkLabelAlpha, (int)(60f * PlaybackState2.ScaleX));
            SetControlEnabled(linkLabelTitle, true);
            SetControlLeft(linkLabelTitle, (int)(59f * PlaybackState2.ScaleX));
            SetControlEnabled(WaterMarkOpacityTrackBar, true);
            // LogoPreview gets the same offset of 42 in both branches, so toggling changes only
            // its visibility.
            SetControlLeft(LogoPreview, (int)(42f * PlaybackState2.ScaleX));
            SetControlEnabled(linkLabelAlpha, true);
            SetControlVisible(LogoPreview, true);
        }
        else
        {
            // This branch undoes each call of the checked branch for the same controls. A control
            // added to one branch needs a matching call here, or it keeps its last state.
            SetControlEnabled(linkLabelPadding, false);
            SetControlVisible(panelGlow, false);
            SetControlEnabled(linkLabelTitle, false);
            SetControlLeft(linkLabelTitle, (int)(42f * PlaybackState2.ScaleX));
            SetControlEnabled(WaterMarkOpacityTrackBar, false);
            SetControlLeft(LogoPreview, (int)(42f * PlaybackState2.ScaleX));
            SetControlVisible(LogoPreview, false);
            SetControlEnabled(linkLabelAlpha, false);
            SetControlLeft(linkLabelAlpha, (int)(40f * PlaybackState2.ScaleX));
        }
    }
    /// <summary>
    /// The state of linkHeight follows CustomBGCheckBox directly: enabled only when it is Checked,
    /// disabled for Unchecked or Indeterminate.
    /// </summary>
    private void ApplyShadowState(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(CustomBGCheckBox) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlEnabled(linkHeight, true);
        }
        else
        {
            SetControlEnabled(linkHeight, false);
        }
    }

    /// <summary>
    /// EnableSounds switches one large group as a unit. Both branches touch the same controls in a
    /// different order; each call is independent, so the order does not matter.
    /// </summary>
    private void ApplyDetailsState(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(EnableSounds) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlEnabled(linkCompression, true);
            SetControlVisible(BannerPreview, true);
            // linkCompression moves between 61 and 41 scaled units, and linkCompressionC moves
            // between 58 and 41. With ScaleX 2 these are 122/82 and 116/82.
            SetControlLeft(linkCompression, (int)(61f * PlaybackState2.ScaleX));
            SetControlEnabled(DetailsFileNameCheckBox, true);
            SetControlEnabled(ColorLink, true);
            SetControlEnabled(linkCompressionC, true);
            SetControlEnabled(linkCompressionB, true);
            SetControlEnabled(ConfirmDelete, true);
            SetControlVisible(panelGroupE, true);
            SetControlLeft(linkCompressionC, (int)(58f * PlaybackState2.ScaleX));
            SetControlEnabled(DetailsResolutionCheckBox, true);
            SetControlEnabled(DetailsDurationCheckBox, true);
            SetControlEnabled(AutoComplete, true);
            SetControlEnabled(DetailsAudioCheckBox, true);
            SetControlEnabled(CustomTextCheck, true);
            SetControlEnabled(DetailsFileSizeCheckBox, true);
            SetControlEnabled(ConfirmExit, true);
            SetControlEnabled(DetailsCommentTextBox, true);
            SetControlEnabled(PrevLink, true);
            SetControlEnabled(NextLink, true);
            SetControlEnabled(BorderLink, true);
            SetControlEnabled(FontLink, true);
            SetControlEnabled(checkBoxReset, true);
        }
        else
        {
            // Mirror of the checked branch. Keep the two lists in step when adding or removing
            // controls from this group.
            SetControlEnabled(linkCompressionC, false);
            SetControlEnabled(linkCompressionB, false);
            SetControlVisible(BannerPreview, false);
            SetControlLeft(linkCompression, (int)(41f * PlaybackState2.ScaleX));
            SetControlEnabled(DetailsFileNameCheckBox, false);
            SetControlEnabled(ColorLink, false);
            SetControlEnabled(linkCompression, false);
            SetControlEnabled(ConfirmDelete, false);
            SetControlVisible(panelGroupE, false);
            SetControlLeft(linkCompressionC, (int)(41f * PlaybackState2.ScaleX));
            SetControlEnabled(DetailsResolutionCheckBox, false);
            SetControlEnabled(DetailsDurationCheckBox, false);
            SetControlEnabled(AutoComplete, false);
            SetControlEnabled(DetailsAudioCheckBox, false);
            SetControlEnabled(CustomTextCheck, false);
            SetControlEnabled(DetailsFileSizeCheckBox, false);
            SetControlEnabled(ConfirmExit, false);
            SetControlEnabled(DetailsCommentTextBox, false);
            SetControlEnabled(PrevLink, false);
            SetControlEnabled(NextLink, false);
            SetControlEnabled(BorderLink, false);
            SetControlEnabled(FontLink, false);
            SetControlEnabled(checkBoxReset, false);
        }
    }
    /// <summary>
    /// The position of linkLabelCounter is relative to ConfigInitializer.BaseLimit, not an absolute
    /// offset. Only the added part is scaled, 17 when checked and 1 when not, so with ScaleX 2 the
    /// label moves by 32 pixels.
    /// </summary>
    private void ApplyTimerState(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(CutEdgesCheckBox) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlVisible(CursorPreview, true);
            SetControlEnabled(linkLabelCounter, true);
            SetControlLeft(linkLabelCounter, ConfigInitializer.BaseLimit + (int)(17f * PlaybackState2.ScaleX));
        }
        else
        {
            SetControlVisible(CursorPreview, false);
            SetControlEnabled(linkLabelCounter, false);
            SetControlLeft(linkLabelCounter, ConfigInitializer.BaseLimit + (int)(1f * PlaybackState2.ScaleX));
        }
    }
/// <summary>
/// The dialog result is discarded, so RunSetupSteps runs after both OK and Cancel. Each color
/// picker here follows this show-then-setup pattern.
/// </summary>
private void PickPrimaryColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
 {
ShowCommonDialog(BackColorDialog);
RunSetupSteps();
}
/// <summary>
/// Unlike the color pickers, the font pickers do not call RunSetupSteps afterwards.
/// </summary>
private void PickBodyFont(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
 {
ShowCommonDialog(TextFontDialog);
}
private void PickSecondaryColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
ShowCommonDialog(AccentColorDialog);
RunSetupSteps();
}
private void PickHeaderColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
ShowCommonDialog(HighlightColorDialog);
RunSetupSteps();
}
private void PickFooterColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
ShowCommonDialog(BorderColorDialog);
RunSetupSteps();
}
/// <summary>
/// The dialog opens in the folder stored under "activeVideoDefaultPath". If the stored value is
/// empty, no starting folder is given.
/// </summary>
private void LoadLogoFile(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
{
    SetFileDialogInitialDirectory(ImageFileDialog, SettingsStore.GetValueOrEmpty("activeVideoDefaultPath"));
    try
    {
        // On OK, the folder of the chosen file is written back under the same key. LoadIconFile
        // shares that key, so each dialog opens where either one last saved.
        if (ShowCommonDialog(ImageFileDialog) == System.Windows.Forms.DialogResult.OK)
        {
            SettingsStore.SetValue("activeVideoDefaultPath", GetDirectoryPath(GetFileDialogFileName(ImageFileDialog)));
        }
    }
    catch
    {
        // If showing the dialog throws, the file name is cleared and the dialog is shown once
        // more. That second attempt is outside any try, so a second exception propagates to the
        // caller.
        SetFileDialogFileName(ImageFileDialog, "");
        if (ShowCommonDialog(ImageFileDialog) == System.Windows.Forms.DialogResult.OK)
        {
            SettingsStore.SetValue("activeVideoDefaultPath", GetDirectoryPath(GetFileDialogFileName(ImageFileDialog)));
        }
    }
}
/// <summary>
/// Same flow as LoadLogoFile, but with CustomBGFileDialog and the same shared
/// "activeVideoDefaultPath" key.
/// </summary>
private void LoadIconFile(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
 {
    SetFileDialogInitialDirectory(CustomBGFileDialog, SettingsStore.GetValueOrEmpty("activeVideoDefaultPath"));
    try
    {
        if (ShowCommonDialog(CustomBGFileDialog) == System.Windows.Forms.DialogResult.OK)
        {
            SettingsStore.SetValue("activeVideoDefaultPath", GetDirectoryPath(GetFileDialogFileName(CustomBGFileDialog)));
        }
    }
    catch
    {
        // The retry after an exception clears the file name first, then shows the dialog again
        // unguarded.
        SetFileDialogFileName(CustomBGFileDialog, "");
        if (ShowCommonDialog(CustomBGFileDialog) == System.Windows.Forms.DialogResult.OK)
        {
            SettingsStore.SetValue("activeVideoDefaultPath", GetDirectoryPath(GetFileDialogFileName(CustomBGFileDialog)));
        }
    }
}
/// <summary>
/// Title font choice, like PickBodyFont, skips RunSetupSteps.
/// </summary>
private void PickTitleFont(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
ShowCommonDialog(fontDialogTitle);
}
private void PickBackgroundColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
 {
    ShowCommonDialog(DetailsColorDialog);
    RunSetupSteps();
}
private void PickBorderColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
{
    ShowCommonDialog(ShadowColorDialog);
    RunSetupSteps();
}

private void PickHighlightColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
{
    ShowCommonDialog(colorDialogHighlight);
    RunSetupSteps();
}
/// <summary>
/// Copies the current integer value of TimeOpacityTrackBar into the text of linkBackground, so the
/// link shows the slider's number.
/// </summary>
private void ShowOpacityValue(object sender, System.EventArgs e)
 {
linkBackground.Text = GetTrackBarValue(TimeOpacityTrackBar).ToString();
}
/// <summary>
/// linkForeground displays the value of BrightnessSlider as text.
/// </summary>
private void ShowSpacingValue(object sender, System.EventArgs e)
 {
linkForeground.Text = GetTrackBarValue(BrightnessSlider).ToString();
}
/// <summary>
/// linkFolder shows WaterMarkOpacityTrackBar's value. That trackbar is enabled or disabled by
/// ApplyGlowState.
/// </summary>
private void ShowSizeValue(object sender, System.EventArgs e)
 {
linkFolder.Text = GetTrackBarValue(WaterMarkOpacityTrackBar).ToString();
}
private void PickShadowColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
 {
    ShowCommonDialog(GlowColorDialog);
    RunSetupSteps();
}
/// <summary>
/// panelBorder and its links are shown only when both CompactMode and AutoStart are Checked. If
/// either is unchecked or Indeterminate, they are hidden.
/// </summary>
private void ApplyBorderState(object sender, System.EventArgs e)
 {
    if (GetCheckBoxState(CompactMode) == System.Windows.Forms.CheckState.Checked
        && GetCheckBoxState(AutoStart) == System.Windows.Forms.CheckState.Checked)
    {
        SetControlVisible(panelBorder, true);
        SetControlVisible(IconPreviewBox, true);
        SetControlEnabled(linkLabelFlicker, true);
        SetControlEnabled(linkFontSizeAlt, true);
        // When shown, linkFontSizeAlt sits at 73 and linkLabelFlicker at 76. When hidden, both go
        // to 58, so with ScaleX 1 they shift by 15 and 18.
        SetControlLeft(linkFontSizeAlt, (int)(73f * PlaybackState2.ScaleX));
        SetControlLeft(linkLabelFlicker, (int)(76f * PlaybackState2.ScaleX));
    }
    else
    {
        SetControlVisible(panelBorder, false);
        SetControlEnabled(linkFontSizeAlt, false);
        SetControlLeft(linkFontSizeAlt, (int)(58f * PlaybackState2.ScaleX));
        SetControlVisible(IconPreviewBox, false);
        SetControlEnabled(linkLabelFlicker, false);
        SetControlLeft(linkLabelFlicker, (int)(58f * PlaybackState2.ScaleX));
    }
}
private void PickTextColor(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
{
    ShowCommonDialog(ShadowContourColorDialog);
    RunSetupSteps();
}
/// <summary>
/// Requires both ShadowContourCheckBox and DropShadowCheckBox to be Checked. The early return
/// replaces an else, so the hide steps below run for every other combination.
/// </summary>
private void ApplyAutoHideState(object sender, System.EventArgs e)
{
    if (GetCheckBoxState(ShadowContourCheckBox) == System.Windows.Forms.CheckState.Checked
        && GetCheckBoxState(DropShadowCheckBox) == System.Windows.Forms.CheckState.Checked)
    {
        SetControlVisible(panelDetails, true);
        SetControlEnabled(linkFontAlt, true);
        // linkFontAlt moves between 212 and 197 scaled units, a gap of 15 at ScaleX 1 or 30 at
        // ScaleX 2.
        SetControlLeft(linkFontAlt, (int)(212f * PlaybackState2.ScaleX));
        return;
    }
    SetControlVisible(panelDetails, false);
    SetControlEnabled(linkFontAlt, false);
    SetControlLeft(linkFontAlt, (int)(197f * PlaybackState2.ScaleX));
}

}
