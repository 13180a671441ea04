using System.Windows.Forms;

/// <summary>
/// [en] Options panel class. [/en]
/// [ru] Класс панели параметров. [/ru]
/// </summary>
public partial class SettingsPanel : UserControl
{
    /// <summary>
    /// Reads every option from this panel's controls and from the owning form's choice buttons into
    /// the shared PlaybackState2 settings, then saves them once at the end. Nothing is saved if any
    /// read before the save throws.
    /// </summary>
    public void CollectSettings()
    {
        PlaybackState2.FrameWidth = (int)GetNumericUpDownValue(StepUpDown);
        PlaybackState2.FrameHeight = (int)GetNumericUpDownValue(ColumnsInput);
        PlaybackState2.BitRate = (int)GetNumericUpDownValue(HeightUpDown);
        PlaybackState2.Volume = (int)GetNumericUpDownValue(GridSpacing);
        PlaybackState2.IsFullscreen = IsCheckBoxChecked(AutoHeightCheckBox);
        PlaybackState2.IsTopmost = IsCheckBoxChecked(AutoFitCheck);
        PlaybackState2.IsDragging = IsCheckBoxChecked(AsOriginalCheckBox);
        PlaybackState2.Brightness = (int)GetNumericUpDownValue(GapWidthUpDown);
        PlaybackState2.Contrast = (int)GetNumericUpDownValue(GapHeightUpDown);
        PlaybackState2.IsLooping = IsCheckBoxChecked(EnableCache);
        PlaybackState2.Saturation = (int)GetNumericUpDownValue(MarginUpDown);
        PlaybackState2.Sharpness = (int)GetNumericUpDownValue(MaxSizeInput);
        PlaybackState2.IsGridVisible = IsCheckBoxChecked(CaptureCheck);
        PlaybackState2.Padding = (int)GetNumericUpDownValue(NotifyDelayInput);
        PlaybackState2.MarginLeft = (int)GetNumericUpDownValue(AnimatedTileNumUpDown);
        PlaybackState2.IsAutoPlay = IsRadioButtonChecked(ClassicStyle);

        // IsRepeat stays false while Hue and ThumbnailGrid are being set and turns true right
        // after. Anything that reads PlaybackState2 during this stretch sees it as false, so the
        // two assignments must keep bracketing these steps.
        PlaybackState2.IsRepeat = false;
        // The first checked choice wins, in order from Choice1 to Choice30, and Hue takes that
        // choice's number. If none of the thirty is checked, Hue keeps whatever value it already
        // had.
        if (IsRadioButtonChecked(Callbacks.Choice1))
            PlaybackState2.Hue = 1;
        else if (IsRadioButtonChecked(Callbacks.Choice2))
            PlaybackState2.Hue = 2;
        else if (IsRadioButtonChecked(Callbacks.Choice3))
            PlaybackState2.Hue = 3;
        else if (IsRadioButtonChecked(Callbacks.Choice4))
            PlaybackState2.Hue = 4;
        else if (IsRadioButtonChecked(Callbacks.Choice5))
            PlaybackState2.Hue = 5;
        else if (IsRadioButtonChecked(Callbacks.Choice6))
            PlaybackState2.Hue = 6;
        else if (IsRadioButtonChecked(Callbacks.Choice7))
            PlaybackState2.Hue = 7;
        else if (IsRadioButtonChecked(Callbacks.Choice8))
            PlaybackState2.Hue = 8;
        else if (IsRadioButtonChecked(Callbacks.Choice9))
            PlaybackState2.Hue = 9;
        else if (IsRadioButtonChecked(Callbacks.Choice10))
            PlaybackState2.Hue = 10;
        else if (IsRadioButtonChecked(Callbacks.Choice11))
            PlaybackState2.Hue = 11;
        else if (IsRadioButtonChecked(Callbacks.Choice12))
            PlaybackState2.Hue = 12;
        else if (IsRadioButtonChecked(Callbacks.Choice13))
            PlaybackState2.Hue = 13;
        else if (IsRadioButtonChecked(Callbacks.Choice14))
            PlaybackState2.Hue = 14;
        else if (IsRadioButtonChecked(Callbacks.Choice15))
            PlaybackState2.Hue = 15;
        else if (IsRadioButtonChecked(Callbacks.Choice16))
            PlaybackState2.Hue = 16;
        else if (IsRadioButtonChecked(Callbacks.Choice17))
            PlaybackState2.Hue = 17;
        else if (IsRadioButtonChecked(Callbacks.Choice18))
            PlaybackState2.Hue = 18;
        else if (IsRadioButtonChecked(Callbacks.Choice19))
            PlaybackState2.Hue = 19;
        else if (IsRadioButtonChecked(Callbacks.Choice20))
            PlaybackState2.Hue = 20;
        else if (IsRadioButtonChecked(Callbacks.Choice21))
            PlaybackState2.Hue = 21;
        else if (IsRadioButtonChecked(Callbacks.Choice22))
            PlaybackState2.Hue = 22;
        else if (IsRadioButtonChecked(Callbacks.Choice23))
            PlaybackState2.Hue = 23;
        else if (IsRadioButtonChecked(Callbacks.Choice24))
            PlaybackState2.Hue = 24;
        else if (IsRadioButtonChecked(Callbacks.Choice25))
            PlaybackState2.Hue = 25;
        else if (IsRadioButtonChecked(Callbacks.Choice26))
            PlaybackState2.Hue = 26;
        else if (IsRadioButtonChecked(Callbacks.Choice27))
            PlaybackState2.Hue = 27;
        else if (IsRadioButtonChecked(Callbacks.Choice28))
            PlaybackState2.Hue = 28;
        else if (IsRadioButtonChecked(Callbacks.Choice29))
            PlaybackState2.Hue = 29;
        else if (IsRadioButtonChecked(Callbacks.Choice30))
            PlaybackState2.Hue = 30;

        // The cell grid is rebuilt from the owning form on every call instead of being kept from
        // an earlier call.
        PlaybackState2.ThumbnailGrid = Callbacks.BuildCellStateGrid();
        PlaybackState2.IsRepeat = true;

        // GridColumns is zero-based here: Radio33 gives 0, Radio34 gives 1 and Radio35 gives 2. If
        // none of the three is checked, the earlier value stays.
        if (IsRadioButtonChecked(Callbacks.Radio33))
            PlaybackState2.GridColumns = 0;
        else if (IsRadioButtonChecked(Callbacks.Radio34))
            PlaybackState2.GridColumns = 1;
        else if (IsRadioButtonChecked(Callbacks.Radio35))
            PlaybackState2.GridColumns = 2;

        PlaybackState2.IsSmoothing = IsCheckBoxChecked(CropCheck);
        // The selected combo box items are turned into integers, so each item list must hold only
        // text that converts to a whole number.
        PlaybackState2.Delay = ConvertToInt(GetComboBoxSelectedItem(FormatCombo));
        PlaybackState2.MarginTop = ConvertToInt(GetComboBoxSelectedItem(AnimatedDurationComboBox));

        // Colours, fonts and file names are read from the dialogs' last state, not from a new
        // prompt. A dialog that was never confirmed still supplies its current value.
        PlaybackState2.BackColor = GetColorDialogColor(BackColorDialog);
        PlaybackState2.IsBorderVisible = IsCheckBoxChecked(CustomBGCheckBox);
        PlaybackState2.FontName = GetFileDialogFileName(CustomBGFileDialog);
        PlaybackState2.IsBold = IsCheckBoxChecked(AutoStart);
        PlaybackState2.TitleFont = GetFontDialogFont(TextFontDialog);
        PlaybackState2.TitleColor = GetColorDialogColor(AccentColorDialog);
        PlaybackState2.IsTitleVisible = IsCheckBoxChecked(CompactMode);
        PlaybackState2.ShadowColor = GetColorDialogColor(GlowColorDialog);
        // The tag on this preview box, like the tags on the other preview controls read below, is
        // cast straight to int. A tag that is missing or not a boxed int makes the cast throw, and
        // the save is skipped.
        PlaybackState2.ShadowOffsetX = (int)GetControlTag(IconPreviewBox);
        PlaybackState2.ShadowOffsetY = GetTrackBarValue(TimeOpacityTrackBar);
        PlaybackState2.OutlineWidth = (int)GetControlTag(IconPreview);
        PlaybackState2.IsOutlined = IsCheckBoxChecked(GrayScaleCheckBox);
        PlaybackState2.IsShadowed = IsCheckBoxChecked(AnimatedPNGCheckBox);
        PlaybackState2.IsMarginFixed = IsCheckBoxChecked(DropShadowCheckBox);
        PlaybackState2.TextColor = GetColorDialogColor(ShadowColorDialog);
        PlaybackState2.IsTextBold = IsCheckBoxChecked(ShadowContourCheckBox);
        PlaybackState2.HighlightColor = GetColorDialogColor(ShadowContourColorDialog);
        PlaybackState2.MarginRight = GetTrackBarValue(BrightnessSlider);
        PlaybackState2.MarginBottom = (int)GetNumericUpDownValue(ShadowOffsetUpDown);
        PlaybackState2.IsCaptionVisible = IsCheckBoxChecked(ShowBorder);
        // The chosen image path is passed through ThumbnailGenerator.CanonicalizePath before it is
        // stored, while the path from the other file dialog above is stored as read.
        PlaybackState2.CaptionFormat = ThumbnailGenerator.CanonicalizePath(GetFileDialogFileName(ImageFileDialog));
        PlaybackState2.ProgressColor = GetColorDialogColor(colorDialogHighlight);
        PlaybackState2.ProgressHeight = GetTrackBarValue(WaterMarkOpacityTrackBar);
        PlaybackState2.ProgressWidth = (int)GetControlTag(LogoPreview);
        PlaybackState2.IsProgressVisible = IsCheckBoxChecked(EnableSounds);
        PlaybackState2.LabelFont = GetFontDialogFont(fontDialogTitle);
        PlaybackState2.LabelColor = GetColorDialogColor(DetailsColorDialog);
        PlaybackState2.LabelSpacing = (int)GetControlTag(BannerPreview);
        PlaybackState2.IsLabelVisible = IsCheckBoxChecked(DetailsFileNameCheckBox);
        PlaybackState2.IsTimestampVisible = IsCheckBoxChecked(checkBoxReset);
        PlaybackState2.IsGridLines = IsCheckBoxChecked(DetailsFileSizeCheckBox);
        PlaybackState2.IsFrameBorder = IsCheckBoxChecked(ConfirmExit);
        PlaybackState2.IsShowName = IsCheckBoxChecked(DetailsResolutionCheckBox);
        PlaybackState2.IsShowSize = IsCheckBoxChecked(DetailsDurationCheckBox);
        PlaybackState2.IsShowDuration = IsCheckBoxChecked(AutoComplete);
        PlaybackState2.IsShowCodec = IsCheckBoxChecked(DetailsAudioCheckBox);
        PlaybackState2.IsShowBitrate = IsCheckBoxChecked(CustomTextCheck);
        PlaybackState2.OutputFormat = GetControlText(DetailsCommentTextBox);
        PlaybackState2.IsOverwrite = IsCheckBoxChecked(ConfirmDelete);
        PlaybackState2.IsSkipShort = IsCheckBoxChecked(CutEdgesCheckBox);
        PlaybackState2.MinimumDuration = (int)GetControlTag(CursorPreview);
        PlaybackState2.IsSkipBlack = IsCheckBoxChecked(AllowResize);
        PlaybackState2.BorderColor = GetColorDialogColor(HighlightColorDialog);
        PlaybackState2.IsBorderEnabled = IsCheckBoxChecked(ShowGridLines);
        PlaybackState2.GridColor = GetColorDialogColor(BorderColorDialog);

        // Saving comes last so the store receives all the values gathered above, including the
        // grid and the choice numbers.
        SettingsStore.Save();
    }
}
