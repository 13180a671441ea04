/*
 * Copies the current state of the options panel's controls into the shared PlaybackState2 settings
 * and then saves them through SettingsStore. CollectSettings reads each value through small
 * helpers that take a control and return its value, checked state, selected item, text, tag, or
 * the color, font or file name held by a dialog. Many values are stored whether or not the
 * checkbox that enables them is on, so the saved settings keep sizes, colors and text ready for
 * when the feature is switched on again. SettingsStore.Save runs last, so one call saves every
 * value gathered here.
 */
using System.Windows.Forms;

/// <summary>
/// [en] Options panel class. [/en]
/// [ru] Класс панели параметров. [/ru]
/// </summary>
public partial class SettingsPanel : UserControl
{
    /// <summary>
    /// Works as a one-way snapshot from the controls to PlaybackState2. Nothing here checks values
    /// against each other or reads PlaybackState2 back, so a caller that wants the panel and the
    /// saved settings to agree must call this after the user's last edit.
    /// </summary>
    public void CollectSettings()
    {
        // Each numeric reading is cast to int, so the settings hold whole numbers only. XTiles
        // comes from StepUpDown and YTiles from ColumnsInput, and the next two lines follow the
        // same pattern with their own controls.
        PlaybackState2.XTiles = (int)GetNumericUpDownValue(StepUpDown);
        PlaybackState2.YTiles = (int)GetNumericUpDownValue(ColumnsInput);
        PlaybackState2.TileWidth = (int)GetNumericUpDownValue(HeightUpDown);
        PlaybackState2.TileHeight = (int)GetNumericUpDownValue(GridSpacing);
        // AutoHeight, FitScreen and AsOriginal are read from three separate checkboxes. Nothing in
        // this method makes them exclusive, so more than one can be stored as true.
        PlaybackState2.AutoHeight = IsCheckBoxChecked(AutoHeightCheckBox);
        PlaybackState2.FitScreen = IsCheckBoxChecked(AutoFitCheck);
        PlaybackState2.AsOriginal = IsCheckBoxChecked(AsOriginalCheckBox);
        PlaybackState2.GapWidth = (int)GetNumericUpDownValue(GapWidthUpDown);
        PlaybackState2.GapHeight = (int)GetNumericUpDownValue(GapHeightUpDown);
        // SpecificTime only records the checkbox. The step and start values on the next lines are
        // stored whether it is checked or not.
        PlaybackState2.SpecificTime = IsCheckBoxChecked(EnableCache);
        PlaybackState2.SpecificStep = (int)GetNumericUpDownValue(MarginUpDown);
        PlaybackState2.SpecificBeg = (int)GetNumericUpDownValue(MaxSizeInput);
        // SpecificEndIsSet and SpecificEnd are kept separately, so an end value typed in while the
        // box is unchecked is still saved and comes back when the box is checked again.
        PlaybackState2.SpecificEndIsSet = IsCheckBoxChecked(CaptureCheck);
        PlaybackState2.SpecificEnd = (int)GetNumericUpDownValue(NotifyDelayInput);
        PlaybackState2.AnimatedTileNum = (int)GetNumericUpDownValue(AnimatedTileNumUpDown);
        // The template number and the custom grid below are both gathered whatever this radio
        // button says, so switching styles later does not lose either one.
        PlaybackState2.SimpleMatrixOrTemplate = IsRadioButtonChecked(ClassicStyle);

        // FullyCustomMatrix stays false while TemplateNumber and PresenceArray are being set and turns true right
        // after. Anything that reads PlaybackState2 during this stretch sees it as false, so the
        // two assignments must keep bracketing these steps.
        PlaybackState2.FullyCustomMatrix = false;
        // The first checked choice wins, in order from Choice1 to Choice30, and TemplateNumber takes that
        // choice's number. If none of the thirty is checked, TemplateNumber keeps whatever value it already
        // had.
        if (IsRadioButtonChecked(Callbacks.Choice1))
            PlaybackState2.TemplateNumber = 1;
        else if (IsRadioButtonChecked(Callbacks.Choice2))
            PlaybackState2.TemplateNumber = 2;
        else if (IsRadioButtonChecked(Callbacks.Choice3))
            PlaybackState2.TemplateNumber = 3;
        else if (IsRadioButtonChecked(Callbacks.Choice4))
            PlaybackState2.TemplateNumber = 4;
        else if (IsRadioButtonChecked(Callbacks.Choice5))
            PlaybackState2.TemplateNumber = 5;
        else if (IsRadioButtonChecked(Callbacks.Choice6))
            PlaybackState2.TemplateNumber = 6;
        else if (IsRadioButtonChecked(Callbacks.Choice7))
            PlaybackState2.TemplateNumber = 7;
        else if (IsRadioButtonChecked(Callbacks.Choice8))
            PlaybackState2.TemplateNumber = 8;
        else if (IsRadioButtonChecked(Callbacks.Choice9))
            PlaybackState2.TemplateNumber = 9;
        else if (IsRadioButtonChecked(Callbacks.Choice10))
            PlaybackState2.TemplateNumber = 10;
        else if (IsRadioButtonChecked(Callbacks.Choice11))
            PlaybackState2.TemplateNumber = 11;
        else if (IsRadioButtonChecked(Callbacks.Choice12))
            PlaybackState2.TemplateNumber = 12;
        else if (IsRadioButtonChecked(Callbacks.Choice13))
            PlaybackState2.TemplateNumber = 13;
        else if (IsRadioButtonChecked(Callbacks.Choice14))
            PlaybackState2.TemplateNumber = 14;
        else if (IsRadioButtonChecked(Callbacks.Choice15))
            PlaybackState2.TemplateNumber = 15;
        else if (IsRadioButtonChecked(Callbacks.Choice16))
            PlaybackState2.TemplateNumber = 16;
        else if (IsRadioButtonChecked(Callbacks.Choice17))
            PlaybackState2.TemplateNumber = 17;
        else if (IsRadioButtonChecked(Callbacks.Choice18))
            PlaybackState2.TemplateNumber = 18;
        else if (IsRadioButtonChecked(Callbacks.Choice19))
            PlaybackState2.TemplateNumber = 19;
        else if (IsRadioButtonChecked(Callbacks.Choice20))
            PlaybackState2.TemplateNumber = 20;
        else if (IsRadioButtonChecked(Callbacks.Choice21))
            PlaybackState2.TemplateNumber = 21;
        else if (IsRadioButtonChecked(Callbacks.Choice22))
            PlaybackState2.TemplateNumber = 22;
        else if (IsRadioButtonChecked(Callbacks.Choice23))
            PlaybackState2.TemplateNumber = 23;
        else if (IsRadioButtonChecked(Callbacks.Choice24))
            PlaybackState2.TemplateNumber = 24;
        else if (IsRadioButtonChecked(Callbacks.Choice25))
            PlaybackState2.TemplateNumber = 25;
        else if (IsRadioButtonChecked(Callbacks.Choice26))
            PlaybackState2.TemplateNumber = 26;
        else if (IsRadioButtonChecked(Callbacks.Choice27))
            PlaybackState2.TemplateNumber = 27;
        else if (IsRadioButtonChecked(Callbacks.Choice28))
            PlaybackState2.TemplateNumber = 28;
        else if (IsRadioButtonChecked(Callbacks.Choice29))
            PlaybackState2.TemplateNumber = 29;
        else if (IsRadioButtonChecked(Callbacks.Choice30))
            PlaybackState2.TemplateNumber = 30;

        // BuildCellStateGrid is called on each run and its result replaces the previous
        // PresenceArray outright. No cells are merged with the old grid.
        PlaybackState2.PresenceArray = Callbacks.BuildCellStateGrid();
        PlaybackState2.FullyCustomMatrix = true;

        // TimelineDirection is zero-based here: Radio33 gives 0, Radio34 gives 1 and Radio35 gives 2. If
        // none of the three is checked, the earlier value stays.
        if (IsRadioButtonChecked(Callbacks.Radio33))
            PlaybackState2.TimelineDirection = 0;
        else if (IsRadioButtonChecked(Callbacks.Radio34))
            PlaybackState2.TimelineDirection = 1;
        else if (IsRadioButtonChecked(Callbacks.Radio35))
            PlaybackState2.TimelineDirection = 2;

        // The border size is stored even when CropCheck is off.
        PlaybackState2.WhiteBorders = IsCheckBoxChecked(CropCheck);
        // ConvertToInt turns the combo box's selected item into the stored size. The item is
        // whatever object the combo holds, so its format must suit ConvertToInt.
        PlaybackState2.WhiteBordersSize = ConvertToInt(GetComboBoxSelectedItem(FormatCombo));
        // Uses the same conversion as the border size, applied to the selected duration item.
        PlaybackState2.AnimatedDuration = ConvertToInt(GetComboBoxSelectedItem(AnimatedDurationComboBox));

        // Colors are read from the ColorDialog objects, not from anything on the panel. Each
        // dialog keeps the last color chosen in it, so it acts as the store for that choice
        // between openings.
        PlaybackState2.BgColor = GetColorDialogColor(BackColorDialog);
        PlaybackState2.CustomBG = IsCheckBoxChecked(CustomBGCheckBox);
        // The background path is stored exactly as the file dialog returns it, unlike the
        // watermark path below, which is passed through CanonicalizePath first.
        PlaybackState2.CustomBGPath = GetFileDialogFileName(CustomBGFileDialog);
        PlaybackState2.TimeStamp = IsCheckBoxChecked(AutoStart);
        // The font is likewise the one last picked in TextFontDialog.
        PlaybackState2.TimeFont = GetFontDialogFont(TextFontDialog);
        PlaybackState2.TimeColor = GetColorDialogColor(AccentColorDialog);
        PlaybackState2.TimeContour = IsCheckBoxChecked(CompactMode);
        PlaybackState2.TimeContourColor = GetColorDialogColor(GlowColorDialog);
        // The contour type is read from the Tag of IconPreviewBox and cast to int. Whatever code
        // handles that control must leave a number in its Tag for this cast to work.
        PlaybackState2.TimeContourType = (int)GetControlTag(IconPreviewBox);
        // The track bar value is stored without a cast, unlike the numeric boxes above.
        PlaybackState2.TimeOpacity = GetTrackBarValue(TimeOpacityTrackBar);
        // The position number comes from the Tag of IconPreview, in the same way as the contour
        // type.
        PlaybackState2.TimePosition = (int)GetControlTag(IconPreview);
        PlaybackState2.GrayScale = IsCheckBoxChecked(GrayScaleCheckBox);
        PlaybackState2.AnimatedPNG = IsCheckBoxChecked(AnimatedPNGCheckBox);
        PlaybackState2.DropShadow = IsCheckBoxChecked(DropShadowCheckBox);
        PlaybackState2.ShadowColor = GetColorDialogColor(ShadowColorDialog);
        PlaybackState2.ShadowContour = IsCheckBoxChecked(ShadowContourCheckBox);
        PlaybackState2.ShadowContourColor = GetColorDialogColor(ShadowContourColorDialog);
        // The shadow opacity is read from BrightnessSlider.
        PlaybackState2.ShadowOpacity = GetTrackBarValue(BrightnessSlider);
        PlaybackState2.ShadowOffset = (int)GetNumericUpDownValue(ShadowOffsetUpDown);
        PlaybackState2.WaterMark = IsCheckBoxChecked(ShowBorder);
        // The watermark file name is canonicalized before it is stored, so PlaybackState2 holds
        // the form CanonicalizePath returns rather than the raw dialog text.
        PlaybackState2.WaterMarkPath = ThumbnailGenerator.CanonicalizePath(GetFileDialogFileName(ImageFileDialog));
        PlaybackState2.WaterMarkColor = GetColorDialogColor(colorDialogHighlight);
        PlaybackState2.WaterMarkOpacity = GetTrackBarValue(WaterMarkOpacityTrackBar);
        // The watermark position is held in the Tag of LogoPreview.
        PlaybackState2.WaterMarkPosition = (int)GetControlTag(LogoPreview);
        PlaybackState2.FileDetails = IsCheckBoxChecked(EnableSounds);
        PlaybackState2.DetailsFont = GetFontDialogFont(fontDialogTitle);
        PlaybackState2.DetailsColor = GetColorDialogColor(DetailsColorDialog);
        // The details position is held in the Tag of BannerPreview.
        PlaybackState2.DetailsPosition = (int)GetControlTag(BannerPreview);
        PlaybackState2.DetailsFileName = IsCheckBoxChecked(DetailsFileNameCheckBox);
        // The three file size flags on this line and the next two are independent checkboxes, so
        // any mix of them can be saved.
        PlaybackState2.DetailsFileSizeGB = IsCheckBoxChecked(checkBoxReset);
        PlaybackState2.DetailsFileSize = IsCheckBoxChecked(DetailsFileSizeCheckBox);
        PlaybackState2.DetailsFileSizeBytes = IsCheckBoxChecked(ConfirmExit);
        PlaybackState2.DetailsResolution = IsCheckBoxChecked(DetailsResolutionCheckBox);
        PlaybackState2.DetailsDuration = IsCheckBoxChecked(DetailsDurationCheckBox);
        PlaybackState2.DetailsVideo = IsCheckBoxChecked(AutoComplete);
        PlaybackState2.DetailsAudio = IsCheckBoxChecked(DetailsAudioCheckBox);
        PlaybackState2.DetailsComment = IsCheckBoxChecked(CustomTextCheck);
        // The comment text is stored even when CustomTextCheck is off.
        PlaybackState2.DetailsCommentString = GetControlText(DetailsCommentTextBox);
        PlaybackState2.DetailsSeparateFPS = IsCheckBoxChecked(ConfirmDelete);
        PlaybackState2.CutEdges = IsCheckBoxChecked(CutEdgesCheckBox);
        // The cut style number comes from the Tag of CursorPreview.
        PlaybackState2.CutStyle = (int)GetControlTag(CursorPreview);
        PlaybackState2.StrokeInside = IsCheckBoxChecked(AllowResize);
        PlaybackState2.StrokeInsideColor = GetColorDialogColor(HighlightColorDialog);
        PlaybackState2.StrokeOutside = IsCheckBoxChecked(ShowGridLines);
        PlaybackState2.StrokeOutsideColor = GetColorDialogColor(BorderColorDialog);

        // Save comes after every assignment. A value assigned after this call would not be
        // included in this save.
        SettingsStore.Save();
    }
}
