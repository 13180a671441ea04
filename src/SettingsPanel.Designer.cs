using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The view of the sheet-design panel, laid out plainly. ResetPanel is the root that MainForm
/// hosts; it holds the preset links, OptionsPanel with the grid and style settings, and
/// ExtraOptionsPanel with one framed group per sheet element. Captions and tooltips are set later
/// by ApplyLayout; the links it gives no caption show their member's name, as the missing UI texts
/// do.
/// </summary>
public partial class SettingsPanel : UserControl
{
	// The time stamp's font link, enabled with the other time stamp controls.
	private LinkLabel FontLabel;

	private void InitializeComponent()
	{
		components = CreateContainer();
		BackColorDialog = CreateColorDialog();
		AccentColorDialog = CreateColorDialog();
		HighlightColorDialog = CreateColorDialog();
		BorderColorDialog = CreateColorDialog();
		DetailsColorDialog = CreateColorDialog();
		ShadowColorDialog = CreateColorDialog();
		colorDialogHighlight = CreateColorDialog();
		GlowColorDialog = CreateColorDialog();
		ShadowContourColorDialog = CreateColorDialog();
		TextFontDialog = CreateFontDialog();
		fontDialogTitle = CreateFontDialog();
		ImageFileDialog = CreateOpenFileDialog();
		CustomBGFileDialog = CreateOpenFileDialog();
		openFolderDialog = CreateOpenFileDialog();
		saveImageDialog = CreateSaveFileDialog();

		// Placeholder art: blank images, as many as the code indexes.
		gridImages = CreateBlankImages(5);
		sextImages = CreateBlankImages(6);
		IconImages = CreateBlankImages(3);
		quadMenu = CreateMenu(quadItemOne = CreateToolStripMenuItem(), quadItemTwo = CreateToolStripMenuItem(), quadItemThree = CreateToolStripMenuItem(), quadItemFour = CreateToolStripMenuItem());
		quintMenu = CreateMenu(quintItemOne = CreateToolStripMenuItem(), quintItemTwo = CreateToolStripMenuItem(), quintItemThree = CreateToolStripMenuItem(), quintItemFour = CreateToolStripMenuItem(), quintItemFive = CreateToolStripMenuItem());
		quadSecondMenu = CreateMenu(quadSecondItemOne = CreateToolStripMenuItem(), quadSecondItemTwo = CreateToolStripMenuItem(), quadSecondItemThree = CreateToolStripMenuItem(), quadSecondItemFour = CreateToolStripMenuItem());
		sextMenu = CreateMenu(sextItemOne = CreateToolStripMenuItem(), sextItemTwo = CreateToolStripMenuItem(), sextItemThree = CreateToolStripMenuItem(), sextItemFour = CreateToolStripMenuItem(), sextItemFive = CreateToolStripMenuItem(), sextItemSix = CreateToolStripMenuItem());
		LinkContextMenu = CreateMenu(trayItemOne = CreateToolStripMenuItem(), trayItemTwo = CreateToolStripMenuItem(), trayItemThree = CreateToolStripMenuItem());

		ResetPanel = CreatePanel();
		ResetPanel.Location = new Point(198, 14);
		ResetPanel.Size = new Size(705, 663);
		ResetPanel.BackColor = Color.White;
		SuspendControlLayout(ResetPanel);

		// Top row: the five preset links and the three general links.
		LoadLink = Put(ResetPanel, CreateLinkLabel(), 8, 4);
		SaveLink = Put(ResetPanel, CreateLinkLabel(), 82, 4);
		ApplyLink = Put(ResetPanel, CreateLinkLabel(), 156, 4);
		ResetLink = Put(ResetPanel, CreateLinkLabel(), 231, 4);
		DefaultLink = Put(ResetPanel, CreateLinkLabel(), 306, 4);
		linkOpenFilter = Put(ResetPanel, CreateLinkLabel(), 420, 4);
		linkOpenSource = Put(ResetPanel, CreateLinkLabel(), 500, 4);
		linkTrayE = Put(ResetPanel, CreateLinkLabel(), 590, 4);

		OptionsPanel = Put(ResetPanel, CreatePanel(), 0, 24, 705, 639);

		// Grid settings: the style choice (x 0-72), the tile grid (x 84-254) and the time range
		// (x 266-429), the three boxes OnFramePanelPaint draws.
		linkResetDefaults = Put(OptionsPanel, CreateLinkLabel(), 10, 0);
		linkFormat = Put(OptionsPanel, CreateLinkLabel(), 96, 0);
		linkFilename = Put(OptionsPanel, CreateLinkLabel(), 278, 0);
		ThumbnailPanel = Put(OptionsPanel, CreatePanel(), 4, 16, 430, 146);
		panelResetE = Put(ThumbnailPanel, CreatePanel(), 4, 10, 64, 60);
		ClassicStyle = Put(panelResetE, CreateRadioButton(), 24, 22);
		panelResetF = Put(ThumbnailPanel, CreatePanel(), 4, 76, 64, 60);
		AutoRadio = Put(panelResetF, CreateRadioButton(), 24, 22);
		labelColumns = Put(ThumbnailPanel, CreateLabel(), 88, 30);
		StepUpDown = Put(ThumbnailPanel, CreateNumericUpDown(), 120, 28, 45);
		labelWidth = Put(ThumbnailPanel, CreateLabel(), 170, 30);
		HeightUpDown = Put(ThumbnailPanel, CreateNumericUpDown(), 200, 28, 50);
		labelRows = Put(ThumbnailPanel, CreateLabel(), 88, 53);
		ColumnsInput = Put(ThumbnailPanel, CreateNumericUpDown(), 120, 51, 45);
		labelHeight = Put(ThumbnailPanel, CreateLabel(), 170, 53);
		GridSpacing = Put(ThumbnailPanel, CreateNumericUpDown(), 200, 51, 50);
		labelQuality = Put(ThumbnailPanel, CreateLabel(), 88, 78);
		GapWidthUpDown = Put(ThumbnailPanel, CreateNumericUpDown(), 120, 76, 45);
		labelInterval = Put(ThumbnailPanel, CreateLabel(), 170, 78);
		GapHeightUpDown = Put(ThumbnailPanel, CreateNumericUpDown(), 200, 76, 50);
		AutoHeightCheckBox = Put(ThumbnailPanel, CreateCheckBox(), 88, 100);
		AutoFitCheck = Put(ThumbnailPanel, CreateCheckBox(), 170, 100);
		AsOriginalCheckBox = Put(ThumbnailPanel, CreateCheckBox(), 88, 120);
		EnableCache = Put(ThumbnailPanel, CreateCheckBox(), 272, 8);
		labelResetA = Put(ThumbnailPanel, CreateLabel(), 272, 30);
		MarginUpDown = Put(ThumbnailPanel, CreateNumericUpDown(), 300, 28, 50);
		labelResetB = Put(ThumbnailPanel, CreateLabel(), 355, 10);
		MaxSizeInput = Put(ThumbnailPanel, CreateNumericUpDown(), 365, 28, 55);
		CaptureCheck = Put(ThumbnailPanel, CreateCheckBox(), 272, 53);
		NotifyDelayInput = Put(ThumbnailPanel, CreateNumericUpDown(), 365, 51, 55);
		labelTrayB = Put(ThumbnailPanel, CreateLabel(), 272, 78);

		// The chosen layout's picture, the tile designer link, and the border and format options.
		containerPanel = Put(OptionsPanel, CreatePanel(), 440, 16, 130, 100);
		OverlayPictureBox = Put(containerPanel, CreatePictureBox(), 33, 18, 64, 64);
		OverlayPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		// RefreshPreview disposes the shown picture before it sets the next one.
		OverlayPictureBox.Image = new Bitmap(64, 64);
		ExportImage = Put(containerPanel, CreatePictureBox(), 2, 2, 16, 16);
		ExportImageB = Put(containerPanel, CreatePictureBox(), 112, 2, 16, 16);
		BadgePictureBox = Put(containerPanel, CreatePictureBox(), 57, 82, 16, 16);
		ScaleLayout = Put(OptionsPanel, new HoverLinkLabel(), 440, 118, 130, 22);
		panelReset = Put(OptionsPanel, CreatePanel(), 440, 142, 130, 20);
		linkReset = Put(panelReset, CreateLinkLabel(), 40, 2);
		CropCheck = Put(OptionsPanel, CreateCheckBox(), 580, 16);
		FormatCombo = Put(OptionsPanel, CreateComboBox(), 596, 38, 50);
		labelRadioB = Put(OptionsPanel, CreateLabel(), 650, 41);
		GrayScaleCheckBox = Put(OptionsPanel, CreateCheckBox(), 580, 66);
		linkResetB = Put(OptionsPanel, CreateLinkLabel(), 580, 96);
		labelResetC = Put(OptionsPanel, CreateLabel(), 580, 118);

		// The sheet elements, one framed group each, in two columns. LoadSettingsForLink shows the
		// preset previews over this area.
		ExtraOptionsPanel = Put(OptionsPanel, CreatePanel(), 0, 168, 705, 471);
		Panel background = Group(4, 0, 46);
		labelTitle = Put(background, CreateLabel(), 8, 5);
		panelGroupI = Swatch(background, 100, 5, panelDuration = CreatePanel());
		linkDuration = Put(background, CreateLinkLabel(), 113, 4);
		CustomBGCheckBox = Put(background, CreateCheckBox(), 8, 24);
		linkHeight = Put(background, CreateLinkLabel(), 180, 26);

		Panel timeStamp = Group(4, 50, 160);
		AutoStart = Put(timeStamp, CreateCheckBox(), 8, 4);
		panelGroupD = Swatch(timeStamp, 42, 27, panelSpacing = CreatePanel());
		linkFont = Put(timeStamp, CreateLinkLabel(), 58, 26);
		FontLabel = Put(timeStamp, CreateLinkLabel(), 180, 26);
		IconPreview = Put(timeStamp, CreatePictureBox(), 42, 46, 16, 16);
		linkAccent = Put(timeStamp, CreateLinkLabel(), 61, 48);
		labelFontSize = Put(timeStamp, CreateLabel(), 180, 48);
		CompactMode = Put(timeStamp, CreateCheckBox(), 42, 65);
		panelBorder = Swatch(timeStamp, 58, 89, panelFontSize = CreatePanel());
		linkFontSizeAlt = Put(timeStamp, CreateLinkLabel(), 73, 88);
		IconPreviewBox = Put(timeStamp, CreatePictureBox(), 58, 106, 16, 16);
		linkLabelFlicker = Put(timeStamp, CreateLinkLabel(), 76, 108);
		linkOutline = Put(timeStamp, CreateLinkLabel(), 8, 134);
		TimeOpacityTrackBar = Put(timeStamp, CreateTrackBar(), 60, 128, 180, 26);
		linkBackground = Put(timeStamp, CreateLinkLabel(), 250, 134);
		linkTime = Put(timeStamp, CreateLinkLabel(), 250, 4);

		Panel waterMark = Group(4, 214, 125);
		ShowBorder = Put(waterMark, CreateCheckBox(), 8, 4);
		linkLabelPadding = Put(waterMark, CreateLinkLabel(), 8, 26);
		panelGlow = Swatch(waterMark, 42, 49, panelQuality = CreatePanel());
		linkLabelTitle = Put(waterMark, CreateLinkLabel(), 59, 48);
		LogoPreview = Put(waterMark, CreatePictureBox(), 42, 68, 16, 16);
		linkLabelAlpha = Put(waterMark, CreateLinkLabel(), 60, 70);
		linkQuality = Put(waterMark, CreateLinkLabel(), 8, 98);
		WaterMarkOpacityTrackBar = Put(waterMark, CreateTrackBar(), 60, 92, 180, 26);
		linkFolder = Put(waterMark, CreateLinkLabel(), 250, 98);
		linkTimeFormat = Put(waterMark, CreateLinkLabel(), 250, 4);

		Panel cutEdges = Group(4, 343, 26);
		CutEdgesCheckBox = Put(cutEdges, CreateCheckBox(), 8, 4);
		CursorPreview = Put(cutEdges, CreatePictureBox(), 180, 5, 16, 16);
		linkLabelCounter = Put(cutEdges, CreateLinkLabel(), 197, 6);

		Panel strokeInside = Group(4, 373, 26);
		AllowResize = Put(strokeInside, CreateCheckBox(), 8, 4);
		panelGroupH = Swatch(strokeInside, 180, 7, panelSmoothingB = CreatePanel());
		linkSmoothingD = Put(strokeInside, CreateLinkLabel(), 197, 6);

		Panel shadow = Group(356, 0, 135);
		DropShadowCheckBox = Put(shadow, CreateCheckBox(), 8, 4);
		panelGroupA = Swatch(shadow, 180, 27, panelMargin = CreatePanel());
		linkSpacing = Put(shadow, CreateLinkLabel(), 197, 26);
		linkMargin = Put(shadow, CreateLinkLabel(), 8, 30);
		ShadowOffsetUpDown = Put(shadow, CreateNumericUpDown(), 100, 28, 50);
		linkSmoothing = Put(shadow, CreateLinkLabel(), 8, 62);
		BrightnessSlider = Put(shadow, CreateTrackBar(), 60, 56, 110, 26);
		linkForeground = Put(shadow, CreateLinkLabel(), 60, 84);
		ShadowContourCheckBox = Put(shadow, CreateCheckBox(), 181, 88);
		panelDetails = Swatch(shadow, 197, 111, panelAccent = CreatePanel());
		linkFontAlt = Put(shadow, CreateLinkLabel(), 212, 110);

		Panel details = Group(356, 139, 175);
		EnableSounds = Put(details, CreateCheckBox(), 8, 4);
		linkOutput = Put(details, CreateLinkLabel(), 250, 4);
		panelGroupE = Swatch(details, 42, 27, panelCompression = CreatePanel());
		linkCompressionC = Put(details, CreateLinkLabel(), 58, 26);
		linkCompressionB = Put(details, CreateLinkLabel(), 180, 26);
		labelCompression = Put(details, CreateLabel(), 250, 26);
		BannerPreview = Put(details, CreatePictureBox(), 42, 46, 16, 16);
		linkCompression = Put(details, CreateLinkLabel(), 61, 48);
		DetailsFileNameCheckBox = Put(details, CreateCheckBox(), 8, 70);
		checkBoxReset = Put(details, CreateCheckBox(), 121, 70);
		ConfirmExit = Put(details, CreateCheckBox(), 210, 70);
		DetailsFileSizeCheckBox = Put(details, CreateCheckBox(), 8, 90);
		DetailsResolutionCheckBox = Put(details, CreateCheckBox(), 125, 90);
		linkResetC = Put(details, CreateLinkLabel(), 190, 92);
		ConfirmDelete = Put(details, CreateCheckBox(), 210, 90);
		DetailsDurationCheckBox = Put(details, CreateCheckBox(), 8, 110);
		AutoComplete = Put(details, CreateCheckBox(), 121, 110);
		DetailsAudioCheckBox = Put(details, CreateCheckBox(), 210, 110);
		CustomTextCheck = Put(details, CreateCheckBox(), 8, 130);
		DetailsCommentTextBox = Put(details, CreateTextBox(), 30, 128, 220);
		PrevLink = Put(details, CreateLinkLabel(), 30, 152);
		NextLink = Put(details, CreateLinkLabel(), 75, 152);
		ColorLink = Put(details, CreateLinkLabel(), 120, 152);
		BorderLink = Put(details, CreateLinkLabel(), 165, 152);
		FontLink = Put(details, CreateLinkLabel(), 210, 152);

		Panel strokeOutside = Group(356, 318, 46);
		ShowGridLines = Put(strokeOutside, CreateCheckBox(), 8, 4);
		panelGroupG = Swatch(strokeOutside, 40, 27, panelSmoothingC = CreatePanel());
		linkSmoothingC = Put(strokeOutside, CreateLinkLabel(), 57, 26);

		Panel animated = Group(356, 368, 95);
		AnimatedPNGCheckBox = Put(animated, CreateCheckBox(), 8, 4);
		ImportImage = Put(animated, CreatePictureBox(), 180, 4, 16, 16);
		ImportImageB = Put(animated, CreatePictureBox(), 200, 4, 16, 16);
		ImportImageB.Image = new Bitmap(16, 16);
		labelLanguageC = Put(animated, CreateLabel(), 8, 32);
		AnimatedTileNumUpDown = Put(animated, CreateNumericUpDown(), 180, 30, 50);
		labelLanguageB = Put(animated, CreateLabel(), 8, 60);
		AnimatedDurationComboBox = Put(animated, CreateComboBox(), 180, 58, 50);

		// The two sample frames the previews are rendered from, dark and light; never shown.
		SourceImageBox = Put(ResetPanel, CreatePictureBox(), 0, 0, 16, 16);
		SourceImageBox.Image = CreateSampleFrame(Color.DimGray);
		SourceImageBox.Visible = false;
		ResultImageBox = Put(ResetPanel, CreatePictureBox(), 0, 0, 16, 16);
		ResultImageBox.Image = CreateSampleFrame(Color.Gainsboro);
		ResultImageBox.Visible = false;

		foreach (ComboBox combo in new ComboBox[] { FormatCombo, AnimatedDurationComboBox })
		{
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
		}
		// The items are whole numbers, as CollectSettings converts the selected one to int.
		for (int i = 1; i <= 20; i++)
		{
			FormatCombo.Items.Add(i.ToString());
		}
		for (int i = 1; i <= 10; i++)
		{
			AnimatedDurationComboBox.Items.Add(i.ToString());
		}
		foreach (TrackBar trackBar in new TrackBar[] { TimeOpacityTrackBar, BrightnessSlider, WaterMarkOpacityTrackBar })
		{
			trackBar.AutoSize = false;
			trackBar.TickStyle = TickStyle.None;
		}
		foreach (PictureBox preview in new PictureBox[] { IconPreview, IconPreviewBox, LogoPreview, BannerPreview, CursorPreview, ImportImage, ImportImageB, OverlayPictureBox })
		{
			preview.Cursor = Cursors.Hand;
		}

		FontLabel.Text = nameof(FontLabel);
		linkResetC.Text = nameof(linkResetC);
		PrevLink.Text = nameof(PrevLink);
		NextLink.Text = nameof(NextLink);
		ColorLink.Text = nameof(ColorLink);
		BorderLink.Text = nameof(BorderLink);
		FontLink.Text = nameof(FontLink);

		// Event wiring.
		AutoHeightCheckBox.CheckedChanged += new EventHandler(OnSecondCheckChanged);
		AutoFitCheck.CheckedChanged += new EventHandler(OnMainCheckChanged);
		AsOriginalCheckBox.CheckedChanged += new EventHandler(OnSimpleModeCheckChanged);
		EnableCache.CheckedChanged += new EventHandler(OnLimitCheckChanged);
		CaptureCheck.CheckedChanged += new EventHandler(UpdateLimitState);
		ClassicStyle.CheckedChanged += new EventHandler(OnModeRadioCheckedChanged);
		AutoRadio.CheckedChanged += new EventHandler(OnModeRadioCheckedChanged);
		panelResetE.MouseDown += new MouseEventHandler(OnSecondRadioMouseDown);
		panelResetF.MouseDown += new MouseEventHandler(OnFirstRadioMouseDown);
		OverlayPictureBox.MouseDown += new MouseEventHandler(OnFirstRadioMouseDownAndRun);
		containerPanel.MouseDown += new MouseEventHandler(OnDesignerMouseDown);
		ScaleLayout.Click += new EventHandler(OnDesignerClick);
		CropCheck.CheckedChanged += new EventHandler(OnFormatCheckChanged);
		FormatCombo.SelectionChangeCommitted += new EventHandler(OnItemActivated);
		AnimatedPNGCheckBox.CheckedChanged += new EventHandler(UpdatePageCacheState);
		ImportImage.MouseDown += new MouseEventHandler(OnHeaderMouseDown);
		ImportImageB.MouseUp += new MouseEventHandler(OnHeaderMouseUp);
		AutoStart.CheckedChanged += new EventHandler(OnThumbnailCheckChanged);
		CompactMode.CheckedChanged += new EventHandler(ApplyBorderState);
		DropShadowCheckBox.CheckedChanged += new EventHandler(OnAgiCheckChanged);
		ShadowContourCheckBox.CheckedChanged += new EventHandler(ApplyAutoHideState);
		AllowResize.CheckedChanged += new EventHandler(OnAinCheckChanged);
		ShowGridLines.CheckedChanged += new EventHandler(OnAipCheckChanged);
		ShowBorder.CheckedChanged += new EventHandler(ApplyGlowState);
		CustomBGCheckBox.CheckedChanged += new EventHandler(ApplyShadowState);
		EnableSounds.CheckedChanged += new EventHandler(ApplyDetailsState);
		CutEdgesCheckBox.CheckedChanged += new EventHandler(ApplyTimerState);
		DetailsResolutionCheckBox.CheckedChanged += new EventHandler(UpdateRefreshState);
		CustomTextCheck.CheckedChanged += new EventHandler(OnCustomTextCheckChanged);
		DetailsCommentTextBox.TextChanged += new EventHandler(OnNoteChanged);
		DetailsCommentTextBox.Enter += new EventHandler(OnBoxEntered);
		DetailsCommentTextBox.Leave += new EventHandler(OnBoxLeft);
		TimeOpacityTrackBar.ValueChanged += new EventHandler(ShowOpacityValue);
		BrightnessSlider.ValueChanged += new EventHandler(ShowSpacingValue);
		WaterMarkOpacityTrackBar.ValueChanged += new EventHandler(ShowSizeValue);
		linkDuration.LinkClicked += new LinkLabelLinkClickedEventHandler(PickPrimaryColor);
		linkHeight.LinkClicked += new LinkLabelLinkClickedEventHandler(LoadIconFile);
		FontLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(PickBodyFont);
		linkFont.LinkClicked += new LinkLabelLinkClickedEventHandler(PickSecondaryColor);
		linkFontSizeAlt.LinkClicked += new LinkLabelLinkClickedEventHandler(PickShadowColor);
		linkLabelFlicker.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInsertMenuLinkClicked);
		linkLabelPadding.LinkClicked += new LinkLabelLinkClickedEventHandler(LoadLogoFile);
		linkLabelTitle.LinkClicked += new LinkLabelLinkClickedEventHandler(PickHighlightColor);
		linkSmoothingD.LinkClicked += new LinkLabelLinkClickedEventHandler(PickHeaderColor);
		linkSpacing.LinkClicked += new LinkLabelLinkClickedEventHandler(PickBorderColor);
		linkFontAlt.LinkClicked += new LinkLabelLinkClickedEventHandler(PickTextColor);
		linkCompressionC.LinkClicked += new LinkLabelLinkClickedEventHandler(PickBackgroundColor);
		linkCompressionB.LinkClicked += new LinkLabelLinkClickedEventHandler(PickTitleFont);
		linkSmoothingC.LinkClicked += new LinkLabelLinkClickedEventHandler(PickFooterColor);
		PrevLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInsertFirstTokenLinkClicked);
		NextLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInsertSecondTokenLinkClicked);
		ColorLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInsertThirdTokenLinkClicked);
		BorderLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInsertFourthTokenLinkClicked);
		FontLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnClearTextLinkClicked);
		linkOpenFilter.LinkClicked += new LinkLabelLinkClickedEventHandler(OnShowPreviewLinkClicked);
		linkOpenSource.LinkClicked += new LinkLabelLinkClickedEventHandler(OnHelpLinkClicked);
		trayItemOne.Click += new EventHandler(OnFirstStyleClick);
		trayItemTwo.Click += new EventHandler(OnSecondStyleClick);
		trayItemThree.Click += new EventHandler(OnThirdStyleClick);
		WirePositionMenu(linkAccent, quadMenu, IconPreview, gridImages);
		WirePositionMenu(linkLabelAlpha, quintMenu, LogoPreview, gridImages);
		WirePositionMenu(linkCompression, quadSecondMenu, BannerPreview, gridImages);
		WirePositionMenu(linkLabelCounter, sextMenu, CursorPreview, sextImages);
		// A preset link previews its preset while the pointer is on it and applies it on a click.
		LinkLabel[] presetLinks = new LinkLabel[] { LoadLink, SaveLink, ApplyLink, ResetLink, DefaultLink };
		EventHandler[] presetPreviews = new EventHandler[] { OnLoadLinkClicked, OnSaveLinkClicked, OnApplyLinkClicked, OnResetLinkClicked, OnDefaultLinkClicked };
		MouseEventHandler[] presetLoads = new MouseEventHandler[] { OnSourceMouseDown, OnSourceMouseUp, OnResultMouseDown, OnResultMouseUp, OnResultMouseMove };
		for (int i = 0; i < presetLinks.Length; i++)
		{
			presetLinks[i].MouseEnter += presetPreviews[i];
			presetLinks[i].MouseLeave += new EventHandler(RefreshPreviewControls);
			presetLinks[i].MouseDown += presetLoads[i];
		}
		ResetPanel.Resize += new EventHandler(OnPanelResized);
		foreach (Panel container in new Panel[] { ResetPanel, OptionsPanel, ThumbnailPanel, ExtraOptionsPanel })
		{
			container.MouseMove += new MouseEventHandler(UpdateTooltipUnderCursor);
		}
		ThumbnailPanel.Paint += new PaintEventHandler(OnFramePanelPaint);
		containerPanel.Paint += new PaintEventHandler(OnFramePanelPaint);
		ResetPanel.ResumeLayout(false);
		ResetPanel.PerformLayout();
	}

	/// <summary>
	/// Adds the control to the parent at the given place; a width or height of 0 keeps the default
	/// size, and then labels, links, check boxes and radio buttons size themselves to their text.
	/// </summary>
	private static T Put<T>(Control parent, T control, int left, int top, int width = 0, int height = 0) where T : Control
	{
		control.Location = new Point(left, top);
		if (width > 0)
		{
			control.Width = width;
		}
		if (height > 0)
		{
			control.Height = height;
		}
		if ((control is Label || control is ButtonBase) && width == 0)
		{
			control.AutoSize = true;
			// Mono's RadioButton keeps its default 104 by 24 despite AutoSize.
			control.Size = control.PreferredSize;
		}
		parent.Controls.Add(control);
		return control;
	}

	/// <summary>
	/// A framed group of ExtraOptionsPanel, 345 wide, in the left (x 4) or right (x 356) column.
	/// </summary>
	private Panel Group(int left, int top, int height)
	{
		Panel group = Put(ExtraOptionsPanel, CreatePanel(), left, top, 345, height);
		group.Paint += new PaintEventHandler(OnFramePanelPaint);
		group.MouseMove += new MouseEventHandler(UpdateTooltipUnderCursor);
		return group;
	}

	/// <summary>
	/// A 12-pixel frame holding a colour swatch panel; returns the frame.
	/// </summary>
	private Panel Swatch(Panel group, int left, int top, Panel swatch)
	{
		Panel frame = Put(group, CreatePanel(), left, top, 12, 12);
		frame.BackColor = Color.DarkGray;
		Put(frame, swatch, 1, 1, 10, 10);
		return frame;
	}

	private ImageList CreateBlankImages(int count)
	{
		ImageList images = CreateImageList(components);
		images.ImageSize = new Size(16, 16);
		for (int i = 0; i < count; i++)
		{
			images.Images.Add(new Bitmap(16, 16));
		}
		return images;
	}

	private ContextMenuStrip CreateMenu(params ToolStripMenuItem[] items)
	{
		ContextMenuStrip menu = CreateContextMenuStrip(components);
		menu.Items.AddRange(items);
		return menu;
	}

	private static Bitmap CreateSampleFrame(Color color)
	{
		Bitmap frame = new Bitmap(320, 180);
		using (Graphics graphics = Graphics.FromImage(frame))
		{
			graphics.Clear(color);
		}
		return frame;
	}

	/// <summary>
	/// The link opens the menu; item n shows image n of the list in the preview and keeps n in
	/// its Tag, which CollectSettings reads as the chosen position or style.
	/// </summary>
	private static void WirePositionMenu(LinkLabel link, ContextMenuStrip menu, PictureBox preview, ImageList images)
	{
		link.LinkClicked += delegate { menu.Show(link, new Point(0, link.Height)); };
		for (int i = 0; i < menu.Items.Count; i++)
		{
			int index = i;
			menu.Items[i].Click += delegate
			{
				preview.Image = images.Images[index];
				preview.Tag = index;
			};
		}
	}
}
