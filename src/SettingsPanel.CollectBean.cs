/*
 * Copies the current state of the panel's controls into the caller's SettingsBean in one pass.
 * Numeric inputs, check boxes, radio groups, the colors, fonts and file names held by dialogs,
 * track bars and control Tag values each become one bean field. Nothing is kept between calls:
 * each call reads the controls afresh. The radio groups that pick a template and a timeline
 * direction come from the Callbacks object, which also builds the custom cell grid when no
 * template is picked.
 */
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public partial class SettingsPanel : UserControl {
	/// <summary>
	/// Writes straight into the caller's bean through the ref parameter, so any field this method
	/// skips keeps whatever value it held before the call.
	/// </summary>
	public void CollectSettings(ref SettingsBean setBean) {
		// Each field takes its value from the control named on the same line. The control's name
		// can differ from the field's, so a UI change must follow this mapping rather than the
		// names.
		setBean.xTiles = (int)GetNumericUpDownValue(StepUpDown);
		setBean.yTiles = (int)GetNumericUpDownValue(ColumnsInput);
		setBean.tileWidth = (int)GetNumericUpDownValue(HeightUpDown);
		setBean.tileHeight = (int)GetNumericUpDownValue(GridSpacing);
		setBean.autoHeight = IsCheckBoxChecked(AutoHeightCheckBox);
		setBean.fitScreen = IsCheckBoxChecked(AutoFitCheck);
		setBean.asOriginal = IsCheckBoxChecked(AsOriginalCheckBox);
		setBean.gapWidth = (int)GetNumericUpDownValue(GapWidthUpDown);
		setBean.gapHeight = (int)GetNumericUpDownValue(GapHeightUpDown);
		setBean.specificTime = IsCheckBoxChecked(EnableCache);
		setBean.specificStep = (int)GetNumericUpDownValue(MarginUpDown);
		setBean.specificBeg = (int)GetNumericUpDownValue(MaxSizeInput);
		setBean.specificEndIsSet = IsCheckBoxChecked(CaptureCheck);
		setBean.specificEnd = (int)GetNumericUpDownValue(NotifyDelayInput);
		setBean.animatedTileNum = (int)GetNumericUpDownValue(AnimatedTileNumUpDown);

		// This flag comes only from ClassicStyle, and the template chain below runs whichever way
		// it is set. Both the flag and the template number are therefore always written, and the
		// consumer decides which one applies.
		if (IsRadioButtonChecked(ClassicStyle)) {
			setBean.simpleMatrixOrTemplate = true;
		} else {
			setBean.simpleMatrixOrTemplate = false;
		}

		// Cleared first so that a true left over from an earlier call cannot survive. Only the
		// final else branch sets it back to true.
		setBean.fullyCustomMatrix = false;
		// The first checked radio from Choice1 to Choice30 sets templateNumber to its own index,
		// so a checked Choice7 gives 7. If two were ever checked, the lower index would win.
		if (IsRadioButtonChecked(Callbacks.Choice1)) {
			setBean.templateNumber = 1;
		} else if (IsRadioButtonChecked(Callbacks.Choice2)) {
			setBean.templateNumber = 2;
		} else if (IsRadioButtonChecked(Callbacks.Choice3)) {
			setBean.templateNumber = 3;
		} else if (IsRadioButtonChecked(Callbacks.Choice4)) {
			setBean.templateNumber = 4;
		} else if (IsRadioButtonChecked(Callbacks.Choice5)) {
			setBean.templateNumber = 5;
		} else if (IsRadioButtonChecked(Callbacks.Choice6)) {
			setBean.templateNumber = 6;
		} else if (IsRadioButtonChecked(Callbacks.Choice7)) {
			setBean.templateNumber = 7;
		} else if (IsRadioButtonChecked(Callbacks.Choice8)) {
			setBean.templateNumber = 8;
		} else if (IsRadioButtonChecked(Callbacks.Choice9)) {
			setBean.templateNumber = 9;
		} else if (IsRadioButtonChecked(Callbacks.Choice10)) {
			setBean.templateNumber = 10;
		} else if (IsRadioButtonChecked(Callbacks.Choice11)) {
			setBean.templateNumber = 11;
		} else if (IsRadioButtonChecked(Callbacks.Choice12)) {
			setBean.templateNumber = 12;
		} else if (IsRadioButtonChecked(Callbacks.Choice13)) {
			setBean.templateNumber = 13;
		} else if (IsRadioButtonChecked(Callbacks.Choice14)) {
			setBean.templateNumber = 14;
		} else if (IsRadioButtonChecked(Callbacks.Choice15)) {
			setBean.templateNumber = 15;
		} else if (IsRadioButtonChecked(Callbacks.Choice16)) {
			setBean.templateNumber = 16;
		} else if (IsRadioButtonChecked(Callbacks.Choice17)) {
			setBean.templateNumber = 17;
		} else if (IsRadioButtonChecked(Callbacks.Choice18)) {
			setBean.templateNumber = 18;
		} else if (IsRadioButtonChecked(Callbacks.Choice19)) {
			setBean.templateNumber = 19;
		} else if (IsRadioButtonChecked(Callbacks.Choice20)) {
			setBean.templateNumber = 20;
		} else if (IsRadioButtonChecked(Callbacks.Choice21)) {
			setBean.templateNumber = 21;
		} else if (IsRadioButtonChecked(Callbacks.Choice22)) {
			setBean.templateNumber = 22;
		} else if (IsRadioButtonChecked(Callbacks.Choice23)) {
			setBean.templateNumber = 23;
		} else if (IsRadioButtonChecked(Callbacks.Choice24)) {
			setBean.templateNumber = 24;
		} else if (IsRadioButtonChecked(Callbacks.Choice25)) {
			setBean.templateNumber = 25;
		} else if (IsRadioButtonChecked(Callbacks.Choice26)) {
			setBean.templateNumber = 26;
		} else if (IsRadioButtonChecked(Callbacks.Choice27)) {
			setBean.templateNumber = 27;
		} else if (IsRadioButtonChecked(Callbacks.Choice28)) {
			setBean.templateNumber = 28;
		} else if (IsRadioButtonChecked(Callbacks.Choice29)) {
			setBean.templateNumber = 29;
		} else if (IsRadioButtonChecked(Callbacks.Choice30)) {
			setBean.templateNumber = 30;
		} else {
			// Reached only when no template radio is checked. Here templateNumber keeps its
			// previous value, and the cell grid built by Callbacks is stored in its place.
			setBean.presenceArray = Callbacks.BuildCellStateGrid();
			setBean.fullyCustomMatrix = true;
		}

		// Radio33, Radio34 and Radio35 map to directions 0, 1 and 2. There is no else branch, so
		// if none is checked, timelineDirection is left as it was.
		if (IsRadioButtonChecked(Callbacks.Radio33)) {
			setBean.timelineDirection = 0;
		} else if (IsRadioButtonChecked(Callbacks.Radio34)) {
			setBean.timelineDirection = 1;
		} else if (IsRadioButtonChecked(Callbacks.Radio35)) {
			setBean.timelineDirection = 2;
		}

		setBean.whiteBorders = IsCheckBoxChecked(CropCheck);
		// Both values are read from the combo box's selected item through ConvertToInt rather than
		// from a numeric control, so they can only be among the listed items.
		setBean.whiteBordersSize = ConvertToInt(GetComboBoxSelectedItem(FormatCombo));
		setBean.animatedDuration = ConvertToInt(GetComboBoxSelectedItem(AnimatedDurationComboBox));
		// The colors, fonts and file names are taken from the dialogs' stored results. They
		// reflect the last choice made in each dialog, not what a visible control shows.
		setBean.bgColor = GetColorDialogColor(BackColorDialog);
		setBean.customBG = IsCheckBoxChecked(CustomBGCheckBox);
		setBean.customBGPath = GetFileDialogFileName(CustomBGFileDialog);
		setBean.timeStamp = IsCheckBoxChecked(AutoStart);
		setBean.timeFont = GetFontDialogFont(TextFontDialog);
		setBean.timeColor = GetColorDialogColor(AccentColorDialog);
		setBean.timeContour = IsCheckBoxChecked(CompactMode);
		setBean.timeContourColor = GetColorDialogColor(GlowColorDialog);
		// The style and position choices are kept in the Tag of preview controls and are read here
		// as ints. Whatever sets those tags must store int values for these casts to hold.
		setBean.timeContourType = (int)GetControlTag(IconPreviewBox);
		setBean.timeOpacity = GetTrackBarValue(TimeOpacityTrackBar);
		setBean.timePosition = (int)GetControlTag(IconPreview);
		setBean.grayScale = IsCheckBoxChecked(GrayScaleCheckBox);
		setBean.animatedPNG = IsCheckBoxChecked(AnimatedPNGCheckBox);
		setBean.dropShadow = IsCheckBoxChecked(DropShadowCheckBox);
		setBean.shadowColor = GetColorDialogColor(ShadowColorDialog);
		setBean.shadowContour = IsCheckBoxChecked(ShadowContourCheckBox);
		setBean.shadowContourColor = GetColorDialogColor(ShadowContourColorDialog);
		setBean.shadowOpacity = GetTrackBarValue(BrightnessSlider);
		setBean.shadowOffset = (int)GetNumericUpDownValue(ShadowOffsetUpDown);
		setBean.waterMark = IsCheckBoxChecked(ShowBorder);
		// Only the watermark path passes through ThumbnailGenerator.CanonicalizePath. The custom
		// background path is stored exactly as the dialog returned it.
		setBean.waterMarkPath = ThumbnailGenerator.CanonicalizePath(GetFileDialogFileName(ImageFileDialog));
		setBean.waterMarkColor = GetColorDialogColor(colorDialogHighlight);
		setBean.waterMarkOpacity = GetTrackBarValue(WaterMarkOpacityTrackBar);
		setBean.waterMarkPosition = (int)GetControlTag(LogoPreview);
		setBean.fileDetails = IsCheckBoxChecked(EnableSounds);
		setBean.detailsFont = GetFontDialogFont(fontDialogTitle);
		setBean.detailsColor = GetColorDialogColor(DetailsColorDialog);
		setBean.detailsPosition = (int)GetControlTag(BannerPreview);
		setBean.detailsFileName = IsCheckBoxChecked(DetailsFileNameCheckBox);
		setBean.detailsFileSizeGB = IsCheckBoxChecked(checkBoxReset);
		setBean.detailsFileSize = IsCheckBoxChecked(DetailsFileSizeCheckBox);
		setBean.detailsFileSizeBytes = IsCheckBoxChecked(ConfirmExit);
		setBean.detailsResolution = IsCheckBoxChecked(DetailsResolutionCheckBox);
		setBean.detailsDuration = IsCheckBoxChecked(DetailsDurationCheckBox);
		setBean.detailsVideo = IsCheckBoxChecked(AutoComplete);
		setBean.detailsAudio = IsCheckBoxChecked(DetailsAudioCheckBox);
		setBean.detailsComment = IsCheckBoxChecked(CustomTextCheck);
		// This is the raw text of the text box, and it is copied whether or not the comment check
		// box is set.
		setBean.detailsCommentString = GetControlText(DetailsCommentTextBox);
		setBean.detailsSeparateFPS = IsCheckBoxChecked(ConfirmDelete);
		setBean.cutEdges = IsCheckBoxChecked(CutEdgesCheckBox);
		setBean.cutStyle = (int)GetControlTag(CursorPreview);
		setBean.strokeInside = IsCheckBoxChecked(AllowResize);
		setBean.strokeInsideColor = GetColorDialogColor(HighlightColorDialog);
		setBean.strokeOutside = IsCheckBoxChecked(ShowGridLines);
		// The stroke colors are also copied whether or not their check boxes are set, so a color
		// survives while its stroke is turned off.
		setBean.strokeOutsideColor = GetColorDialogColor(BorderColorDialog);
	}
}
