/*
 * Loads a settings set into this panel in three stages. ApplySettings picks the source of the
 * static PlaybackState2 globals: the given bean, the stored settings, or defaults followed by a
 * second load. ApplyGlobals then copies every global into the controls, dialogs and preview
 * images. RunSetupSteps then calls the panel's change handlers with null arguments, so that
 * enabled, visible and position states follow the freshly set check boxes. The order matters
 * because each later stage reads only what the previous one wrote: controls are filled from the
 * globals, and dependent states and swatch colours are derived from the controls.
 */
using VideoThumbnailsMaker.Beans;

public partial class SettingsPanel : System.Windows.Forms.UserControl
{
    public void ApplySettings(SettingsBean bean)
    {
        // The bean is used only when IsMuted is true and the bean is non-null. In every other case
        // a non-null bean is ignored and the globals come from SettingsStore instead.
        if (PlaybackState2.IsMuted && bean != null)
        {
            bean.SetGlobalsFromBean();
        }
        else if (!SettingsStore.TryLoad())
        {
            // Runs only when the first load reports failure. LoadDefaults is called and then
            // TryLoad is retried, but the retry's result is not checked, so ApplyGlobals runs
            // whatever it returns.
            SettingsStore.LoadDefaults();
            SettingsStore.TryLoad();
        }
        // Reached by every path, so the controls always reflect whatever is in PlaybackState2
        // after the branch above.
        ApplyGlobals();
    }

    /// <summary>
    /// Shows the given settings on the panel whatever PlaybackState2.IsMuted holds: the bean is
    /// made the global settings and the controls are filled from them.
    /// </summary>
    public void ApplySettings2(SettingsBean bean)
    {
        bean.SetGlobalsFromBean();
        ApplyGlobals();
    }

    /// <summary>
    /// Fills every control from the global settings in PlaybackState2.
    /// </summary>
    private void ApplyGlobals()
    {
        // The pairing of swatch panels to colours is fixed here, and the panel names do not
        // describe the colours they show. RunSetupSteps sets the same panels again from the colour
        // dialogs filled further down with the same globals, so both passes end on the same
        // colours.
        SetControlBackColor(panelDuration, PlaybackState2.BgColor);
        SetControlBackColor(panelSpacing, PlaybackState2.TimeColor);
        SetControlBackColor(panelSmoothingB, PlaybackState2.StrokeInsideColor);
        SetControlBackColor(panelSmoothingC, PlaybackState2.StrokeOutsideColor);
        SetControlBackColor(panelCompression, PlaybackState2.DetailsColor);
        SetControlBackColor(panelMargin, PlaybackState2.ShadowColor);
        SetControlBackColor(panelQuality, PlaybackState2.WaterMarkColor);
        SetControlBackColor(panelFontSize, PlaybackState2.TimeContourColor);
        SetControlBackColor(panelAccent, PlaybackState2.ShadowContourColor);

        // Each global is cast to decimal because the helper takes a decimal value. The pairing
        // follows these lines, not the control names; for example, XTiles goes to StepUpDown and
        // TileWidth goes to HeightUpDown.
        SetNumericUpDownValue(StepUpDown, (decimal)PlaybackState2.XTiles);
        SetNumericUpDownValue(ColumnsInput, (decimal)PlaybackState2.YTiles);
        SetNumericUpDownValue(HeightUpDown, (decimal)PlaybackState2.TileWidth);
        SetNumericUpDownValue(GridSpacing, (decimal)PlaybackState2.TileHeight);
        SetCheckBoxChecked(AutoHeightCheckBox, PlaybackState2.AutoHeight);
        SetCheckBoxChecked(AutoFitCheck, PlaybackState2.FitScreen);
        SetCheckBoxChecked(AsOriginalCheckBox, PlaybackState2.AsOriginal);
        SetNumericUpDownValue(GapWidthUpDown, (decimal)PlaybackState2.GapWidth);
        SetNumericUpDownValue(GapHeightUpDown, (decimal)PlaybackState2.GapHeight);
        SetCheckBoxChecked(EnableCache, PlaybackState2.SpecificTime);
        SetNumericUpDownValue(MarginUpDown, (decimal)PlaybackState2.SpecificStep);
        SetNumericUpDownValue(MaxSizeInput, (decimal)PlaybackState2.SpecificBeg);
        SetCheckBoxChecked(CaptureCheck, PlaybackState2.SpecificEndIsSet);
        SetNumericUpDownValue(NotifyDelayInput, (decimal)PlaybackState2.SpecificEnd);
        SetNumericUpDownValue(AnimatedTileNumUpDown, (decimal)PlaybackState2.AnimatedTileNum);

        // Picks one of two radio controls. A true SimpleMatrixOrTemplate selects ClassicStyle and
        // false selects AutoRadio.
        if (PlaybackState2.SimpleMatrixOrTemplate)
            SelectControl(ClassicStyle);
        else
            SelectControl(AutoRadio);

        // A fully custom matrix is drawn straight from PresenceArray, and none of the template
        // radios Choice1 to Choice30 is touched on this path.
        if (PlaybackState2.FullyCustomMatrix)
        {
            Callbacks.RenderBoard(PlaybackState2.PresenceArray);
        }
        else
        {
            // TemplateNumber N from 1 to 30 checks ChoiceN. For example, 7 checks Choice7 and then
            // renders ComputeOffset(7); any other number checks nothing but still renders.
            switch (PlaybackState2.TemplateNumber)
            {
                case 1:
                    SetRadioButtonChecked(Callbacks.Choice1, true);
                    break;
                case 2:
                    SetRadioButtonChecked(Callbacks.Choice2, true);
                    break;
                case 3:
                    SetRadioButtonChecked(Callbacks.Choice3, true);
                    break;
                case 4:
                    SetRadioButtonChecked(Callbacks.Choice4, true);
                    break;
                case 5:
                    SetRadioButtonChecked(Callbacks.Choice5, true);
                    break;
                case 6:
                    SetRadioButtonChecked(Callbacks.Choice6, true);
                    break;
                case 7:
                    SetRadioButtonChecked(Callbacks.Choice7, true);
                    break;
                case 8:
                    SetRadioButtonChecked(Callbacks.Choice8, true);
                    break;
                case 9:
                    SetRadioButtonChecked(Callbacks.Choice9, true);
                    break;
                case 10:
                    SetRadioButtonChecked(Callbacks.Choice10, true);
                    break;
                case 11:
                    SetRadioButtonChecked(Callbacks.Choice11, true);
                    break;
                case 12:
                    SetRadioButtonChecked(Callbacks.Choice12, true);
                    break;
                case 13:
                    SetRadioButtonChecked(Callbacks.Choice13, true);
                    break;
                case 14:
                    SetRadioButtonChecked(Callbacks.Choice14, true);
                    break;
                case 15:
                    SetRadioButtonChecked(Callbacks.Choice15, true);
                    break;
                case 16:
                    SetRadioButtonChecked(Callbacks.Choice16, true);
                    break;
                case 17:
                    SetRadioButtonChecked(Callbacks.Choice17, true);
                    break;
                case 18:
                    SetRadioButtonChecked(Callbacks.Choice18, true);
                    break;
                case 19:
                    SetRadioButtonChecked(Callbacks.Choice19, true);
                    break;
                case 20:
                    SetRadioButtonChecked(Callbacks.Choice20, true);
                    break;
                case 21:
                    SetRadioButtonChecked(Callbacks.Choice21, true);
                    break;
                case 22:
                    SetRadioButtonChecked(Callbacks.Choice22, true);
                    break;
                case 23:
                    SetRadioButtonChecked(Callbacks.Choice23, true);
                    break;
                case 24:
                    SetRadioButtonChecked(Callbacks.Choice24, true);
                    break;
                case 25:
                    SetRadioButtonChecked(Callbacks.Choice25, true);
                    break;
                case 26:
                    SetRadioButtonChecked(Callbacks.Choice26, true);
                    break;
                case 27:
                    SetRadioButtonChecked(Callbacks.Choice27, true);
                    break;
                case 28:
                    SetRadioButtonChecked(Callbacks.Choice28, true);
                    break;
                case 29:
                    SetRadioButtonChecked(Callbacks.Choice29, true);
                    break;
                case 30:
                    SetRadioButtonChecked(Callbacks.Choice30, true);
                    break;
            }
            // The layout is applied through ComputeOffset of TemplateNumber even when TemplateNumber is outside 1 to 30
            // and no layout radio was checked above.
            Callbacks.RenderBoard(ThumbnailLayout.ComputeOffset(PlaybackState2.TemplateNumber));
        }
        // LoadLevel runs after either branch has applied a layout, so it always sees the layout
        // just chosen.
        Callbacks.LoadLevel();

        // Only the values 0, 1 and 2 are mapped, to Radio33, Radio34 and Radio35 in that order.
        // Any other value leaves all three radios as they were.
        switch (PlaybackState2.TimelineDirection)
        {
            case 0:
                SetRadioButtonChecked(Callbacks.Radio33, true);
                break;
            case 1:
                SetRadioButtonChecked(Callbacks.Radio34, true);
                break;
            case 2:
                SetRadioButtonChecked(Callbacks.Radio35, true);
                break;
        }

        SetCheckBoxChecked(CropCheck, PlaybackState2.WhiteBorders);
        // The numbers are selected by their string form, so an entry is chosen only when the
        // combo's items hold that exact text; for example, a size of 5 needs an item equal to "5".
        FormatCombo.SelectedItem = PlaybackState2.WhiteBordersSize.ToString();
        AnimatedDurationComboBox.SelectedItem = PlaybackState2.AnimatedDuration.ToString();
        // AnimationFormatID 1 disables the duration combo and 2 or 3 enables it. Any other value
        // leaves its Enabled state unchanged from before this call.
        if (FeatureFlags.AnimationFormatID == 1)
            AnimatedDurationComboBox.Enabled = false;
        else if (FeatureFlags.AnimationFormatID == 2 || FeatureFlags.AnimationFormatID == 3)
            AnimatedDurationComboBox.Enabled = true;

        // From here on, dialogs, check boxes and previews are filled directly rather than through
        // the Set helpers. RunSetupSteps later reads these check boxes and dialog colours, so
        // everything it relies on must be assigned in this block first.
        BackColorDialog.Color = PlaybackState2.BgColor;
        CustomBGCheckBox.Checked = PlaybackState2.CustomBG;
        CustomBGFileDialog.FileName = PlaybackState2.CustomBGPath;
        AutoStart.Checked = PlaybackState2.TimeStamp;
        TextFontDialog.Font = PlaybackState2.TimeFont;
        AccentColorDialog.Color = PlaybackState2.TimeColor;
        CompactMode.Checked = PlaybackState2.TimeContour;
        GlowColorDialog.Color = PlaybackState2.TimeContourColor;
        IconPreviewBox.Tag = PlaybackState2.TimeContourType;
        // Opacity values are assigned straight to Value. They therefore must already lie within
        // the control's Minimum to Maximum range.
        TimeOpacityTrackBar.Value = PlaybackState2.TimeOpacity;
        IconPreview.Tag = PlaybackState2.TimePosition;
        // TimePosition is stored as the Tag and also used as an index into gridImages. The stored
        // position must therefore be a valid index into that image list, and the same applies to
        // the watermark and details positions below.
        IconPreview.Image = gridImages.Images[PlaybackState2.TimePosition];
        IconPreviewBox.Image = IconImages.Images[PlaybackState2.TimeContourType];
        GrayScaleCheckBox.Checked = PlaybackState2.GrayScale;
        AnimatedPNGCheckBox.Checked = PlaybackState2.AnimatedPNG;
        DropShadowCheckBox.Checked = PlaybackState2.DropShadow;
        ShadowColorDialog.Color = PlaybackState2.ShadowColor;
        ShadowContourCheckBox.Checked = PlaybackState2.ShadowContour;
        ShadowContourColorDialog.Color = PlaybackState2.ShadowContourColor;
        BrightnessSlider.Value = PlaybackState2.ShadowOpacity;
        // The offset is cast to decimal for a direct Value assignment. If this is a NumericUpDown,
        // a value outside its Minimum to Maximum range throws ArgumentOutOfRangeException.
        ShadowOffsetUpDown.Value = (decimal)PlaybackState2.ShadowOffset;
        ShowBorder.Checked = PlaybackState2.WaterMark;
        // The watermark path goes through ResolveFullPath before it reaches the dialog.
        // CustomBGPath above is passed to its dialog exactly as stored.
        ImageFileDialog.FileName = ThumbnailGenerator.ResolveFullPath(PlaybackState2.WaterMarkPath);
        colorDialogHighlight.Color = PlaybackState2.WaterMarkColor;
        WaterMarkOpacityTrackBar.Value = PlaybackState2.WaterMarkOpacity;
        LogoPreview.Tag = PlaybackState2.WaterMarkPosition;
        LogoPreview.Image = gridImages.Images[PlaybackState2.WaterMarkPosition];
        EnableSounds.Checked = PlaybackState2.FileDetails;
        fontDialogTitle.Font = PlaybackState2.DetailsFont;
        DetailsColorDialog.Color = PlaybackState2.DetailsColor;
        BannerPreview.Tag = PlaybackState2.DetailsPosition;
        BannerPreview.Image = gridImages.Images[PlaybackState2.DetailsPosition];
        DetailsFileNameCheckBox.Checked = PlaybackState2.DetailsFileName;
        checkBoxReset.Checked = PlaybackState2.DetailsFileSizeGB;
        DetailsFileSizeCheckBox.Checked = PlaybackState2.DetailsFileSize;
        ConfirmExit.Checked = PlaybackState2.DetailsFileSizeBytes;
        DetailsResolutionCheckBox.Checked = PlaybackState2.DetailsResolution;
        DetailsDurationCheckBox.Checked = PlaybackState2.DetailsDuration;
        AutoComplete.Checked = PlaybackState2.DetailsVideo;
        DetailsAudioCheckBox.Checked = PlaybackState2.DetailsAudio;
        CustomTextCheck.Checked = PlaybackState2.DetailsComment;
        DetailsCommentTextBox.Text = PlaybackState2.DetailsCommentString;
        ConfirmDelete.Checked = PlaybackState2.DetailsSeparateFPS;
        CutEdgesCheckBox.Checked = PlaybackState2.CutEdges;
        CursorPreview.Tag = PlaybackState2.CutStyle;
        // CutStyle indexes sextImages, a different image list from the position previews, so it
        // must be valid for that list.
        CursorPreview.Image = sextImages.Images[PlaybackState2.CutStyle];
        AllowResize.Checked = PlaybackState2.StrokeInside;
        HighlightColorDialog.Color = PlaybackState2.StrokeInsideColor;
        ShowGridLines.Checked = PlaybackState2.StrokeOutside;
        BorderColorDialog.Color = PlaybackState2.StrokeOutsideColor;

        // Must come last, because the handlers it calls read the check states and dialog colours
        // set above.
        RunSetupSteps();
    }

    /// <summary>
    /// Each handler here is called with a null sender and null event arguments, so any handler
    /// added to this list must not read either one. The handlers shown read only check-box states
    /// and PlaybackState2.ScaleX.
    /// </summary>
    private void RunSetupSteps()
    {
        // RefreshPreview runs before any dependent state is recalculated.
        RefreshPreview();
        OnFormatCheckChanged(null, null);
        ShowOpacityValue(null, null);
        ShowSpacingValue(null, null);
        ShowSizeValue(null, null);
        OnSecondCheckChanged(null, null);
        OnMainCheckChanged(null, null);
        OnThumbnailCheckChanged(null, null);
        OnAgiCheckChanged(null, null);
        OnAinCheckChanged(null, null);
        OnAipCheckChanged(null, null);
        ApplyGlowState(null, null);
        ApplyShadowState(null, null);
        ApplyDetailsState(null, null);
        ApplyTimerState(null, null);
        OnCustomTextCheckChanged(null, null);
        OnSimpleModeCheckChanged(null, null);
        OnLimitCheckChanged(null, null);
        UpdateLimitState(null, null);
        UpdateRefreshState(null, null);
        UpdatePageCacheState(null, null);
        OnModeRadioCheckedChanged(null, null);

        // The swatch panels are recoloured from the dialogs rather than from PlaybackState2. On
        // this path both sources hold the same colours, but this pass keeps the swatches matched
        // to the dialogs.
        SetControlBackColor(panelDuration, GetColorDialogColor(BackColorDialog));
        SetControlBackColor(panelSpacing, GetColorDialogColor(AccentColorDialog));
        SetControlBackColor(panelMargin, GetColorDialogColor(ShadowColorDialog));
        SetControlBackColor(panelQuality, GetColorDialogColor(colorDialogHighlight));
        SetControlBackColor(panelFontSize, GetColorDialogColor(GlowColorDialog));
        SetControlBackColor(panelAccent, GetColorDialogColor(ShadowContourColorDialog));
        SetControlBackColor(panelSmoothingB, GetColorDialogColor(HighlightColorDialog));
        SetControlBackColor(panelSmoothingC, GetColorDialogColor(BorderColorDialog));
        SetControlBackColor(panelCompression, GetColorDialogColor(DetailsColorDialog));
    }

    /// <summary>
    /// Only CheckState.Checked counts as on, so an Indeterminate AutoStart takes the disabled path.
    /// Link positions are design offsets scaled by ScaleX and truncated by the int cast. For
    /// example, at ScaleX 1.5 linkAccent goes to 91 when checked (61 × 1.5 = 91.5) and to 61 when
    /// unchecked (41 × 1.5 = 61.5).
    /// </summary>
    private void OnThumbnailCheckChanged(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(AutoStart) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlVisible(panelGroupD, true);
            SetControlEnabled(FontLabel, true);
            SetControlEnabled(linkFont, true);
            SetControlEnabled(TimeOpacityTrackBar, true);
            SetControlVisible(IconPreview, true);
            SetControlEnabled(linkAccent, true);
            SetControlLeft(linkAccent, (int)(61f * PlaybackState2.ScaleX));
            SetControlLeft(linkFont, (int)(58f * PlaybackState2.ScaleX));
            SetControlEnabled(CompactMode, true);
            // ApplyBorderState is called only when AutoStart is checked and the dependent controls
            // have just been enabled; the unchecked branch does not call it. The early return
            // keeps the disabling steps below from running.
            ApplyBorderState(null, null);

            return;
        }
        SetControlVisible(panelGroupD, false);
        SetControlEnabled(FontLabel, false);
        SetControlEnabled(linkFont, false);
        SetControlEnabled(TimeOpacityTrackBar, false);
        SetControlVisible(IconPreview, false);
        SetControlEnabled(linkAccent, false);
        SetControlLeft(linkAccent, (int)(41f * PlaybackState2.ScaleX));
        SetControlEnabled(CompactMode, false);
        SetControlLeft(linkFont, (int)(41f * PlaybackState2.ScaleX));
    }

    /// <summary>
    /// Follows the same pattern for DropShadowCheckBox. linkSpacing sits at 197 scaled when checked
    /// and at 180 scaled when not, and ApplyAutoHideState runs only on the checked path.
    /// </summary>
    private void OnAgiCheckChanged(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(DropShadowCheckBox) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlEnabled(ShadowOffsetUpDown, true);
            SetControlEnabled(ShadowContourCheckBox, true);
            SetControlLeft(linkSpacing, (int)(197f * PlaybackState2.ScaleX));
            SetControlEnabled(linkSpacing, true);
            SetControlVisible(panelGroupA, true);
            SetControlEnabled(BrightnessSlider, true);
            ApplyAutoHideState(null, null);

            return;
        }
        SetControlEnabled(ShadowOffsetUpDown, false);
        SetControlEnabled(ShadowContourCheckBox, false);
        SetControlEnabled(linkSpacing, false);
        SetControlLeft(linkSpacing, (int)(180f * PlaybackState2.ScaleX));
        SetControlVisible(panelGroupA, false);
        SetControlEnabled(BrightnessSlider, false);
    }

    /// <summary>
    /// The test is inverted compared with the other handlers: anything other than Checked,
    /// Indeterminate included, hides panelGroupH. linkSmoothingD moves between 180 scaled when off
    /// and 197 scaled when on.
    /// </summary>
    private void OnAinCheckChanged(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(AllowResize) != System.Windows.Forms.CheckState.Checked)
        {
            SetControlVisible(panelGroupH, false);
            SetControlEnabled(linkSmoothingD, false);
            SetControlLeft(linkSmoothingD, (int)(180f * PlaybackState2.ScaleX));
        }
        else
        {
            SetControlVisible(panelGroupH, true);
            SetControlEnabled(linkSmoothingD, true);
            SetControlLeft(linkSmoothingD, (int)(197f * PlaybackState2.ScaleX));
        }
    }

    /// <summary>
    /// ShowGridLines controls panelGroupG and linkSmoothingC. The link sits at 57 scaled when
    /// checked and at 40 scaled otherwise; for example, at ScaleX 2 that gives 114 or 80.
    /// </summary>
    private void OnAipCheckChanged(object sender, System.EventArgs e)
    {
        if (GetCheckBoxState(ShowGridLines) == System.Windows.Forms.CheckState.Checked)
        {
            SetControlVisible(panelGroupG, true);
            SetControlEnabled(linkSmoothingC, true);
            SetControlLeft(linkSmoothingC, (int)(57f * PlaybackState2.ScaleX));
            return;
        }
        SetControlVisible(panelGroupG, false);
        SetControlEnabled(linkSmoothingC, false);
        SetControlLeft(linkSmoothingC, (int)(40f * PlaybackState2.ScaleX));
    }
}
