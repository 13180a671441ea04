/*
 * Creates the form's controls, nests them in panels, and wires their event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm: Form
{
	/// <summary>
	/// Layout is suspended before setup and resumed at the end, so controls are laid out once
	/// rather than after each property change.
	/// </summary>
	private void InitializeComponent()
	{
		Components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
		FolderPicker = new FolderBrowserDialog();
		FilePicker = new OpenFileDialog();
		OpenSourceLink = new LinkLabel();
		HelpLink = new LinkLabel();
		ContentPanel = new Panel();
		RateLink = new LinkLabel();
		LicenseLink = new LinkLabel();
		SupportLink = new LinkLabel();
		LeftPanel = new Panel();
		HelpLink2 = new LinkLabel();
		DetailsLink = new LinkLabel();
		AccentPicture = new PictureBox();
		BottomPicture = new PictureBox();
		GlowPicture = new PictureBox();
		HomeLink = new LinkLabel();
		RightPanel = new Panel();
		FormatComboBox = new ComboBox();
		NotifyCheck = new CheckBox();
		CompactModeCheck = new CheckBox();
		ArchiveCheck = new CheckBox();
		CursorPicture = new PictureBox();
		ArrowPicture = new PictureBox();
		ExportCheck = new CheckBox();
		ModeLink = new LinkLabel();
		StatusLabel2 = new Label();
		AutoInstallBox = new CheckBox();
		HintLabel = new Label();
		AutoStartCheck = new CheckBox();
		MinimizeToTrayCheck = new CheckBox();
		ResultsPanel = new Panel();
		PathTextBox = new EllipsisTextBox();
		ProgressLabel = new Label();
		NoteLabel = new Label();
		ExitLink = new LinkLabel();
		ThumbnailBox = new PictureBox();
		IconPicture2 = new PictureBox();
		OptionPicture2 = new PictureBox();
		ToggleOnPicture = new PictureBox();
		BrowseLink = new LinkLabel();
		SiteLink = new LinkLabel();
		OptionPicture4 = new PictureBox();
		BorderPicture = new PictureBox();
		EdgePicture = new PictureBox();
		DividerPicture = new PictureBox();
		HighlightPicture = new PictureBox();
		ContactLink = new LinkLabel();
		ResetPicture = new PictureBox();
		DockPicture = new PictureBox();
		OverlayPanel = new Panel();
		BannerPicture = new PictureBox();
		FillerPicture = new PictureBox();
		BottomPanel = new Panel();
		Grid = new RowTrackingGrid();
		GridContextMenu = new ContextMenuStrip(Components);
		TrayShowItem = new ToolStripMenuItem();
		TrayHideItem = new ToolStripMenuItem();
		TrayDivider = new ToolStripSeparator();
		TrayRestoreItem = new ToolStripMenuItem();
		MenuSeparatorC = new ToolStripSeparator();
		MenuAboutItem = new ToolStripMenuItem();
		MenuSettingsItem = new ToolStripMenuItem();
		MenuSeparator = new ToolStripSeparator();
		FileMenuItem = new ToolStripMenuItem();
		MenuOpenItem = new ToolStripMenuItem();
		MenuSaveItem = new ToolStripMenuItem();
		MenuCloseItem = new ToolStripMenuItem();
		CloseMenuItem = new ToolStripMenuItem();
		MenuRedoItem = new ToolStripMenuItem();
		MenuCopyItem = new ToolStripMenuItem();
		MenuPasteItem = new ToolStripMenuItem();
		MenuDeleteItem = new ToolStripMenuItem();
		MenuSeparatorB = new ToolStripSeparator();
		MenuHelpItem = new ToolStripMenuItem();
		MenuSeparatorA = new ToolStripSeparator();
		SaveMenuItem = new ToolStripMenuItem();
		OpenMenuItem = new ToolStripMenuItem();
		CheckPicture = new PictureBox();
		RefreshLink = new LinkLabel();
		ErrorPicture = new PictureBox();
		LogoBadge = new PictureBox();
		FooterPanel = new Panel();
		ToggleLink = new LinkLabel();
		CancelLink = new LinkLabel();
		ShowStartLink = new LinkLabel();
		BackLink = new LinkLabel();
		SettingsLink = new LinkLabel();
		ExportLink = new LinkLabel();
		ExitLink2 = new LinkLabel();
		RefreshTimer2 = new System.Windows.Forms.Timer(Components);
		FolderDialog = new FolderBrowserDialog();
		TitleLabel = new Label();
		SubtitleLabel = new Label();
		CloseButtonPicture = new PictureBox();
		MinimizeButtonPicture = new PictureBox();
		IconPicture = new PictureBox();
		VersionLink = new LinkLabel();
		ButtonImageList = new ImageList(Components);
		ImportFileDialog = new OpenFileDialog();
		FadeTimer = new System.Windows.Forms.Timer(Components);
		SpinnerPicture = new PictureBox();
		PrimaryButton = new Button();
		SecondaryButton = new Button();
		ActionButton = new Button();
		ActionImages = new ImageList(Components);
		CountLabel = new Label();
		SizeLabel = new Label();
		TrayImages = new ImageList(Components);
		ToolImagesA = new ImageList(Components);
		ToolImagesB = new ImageList(Components);
		PathLabel = new Label();
		NameLabel = new Label();
		RetryLink = new LinkLabel();
		LoadingPicture = new PictureBox();
		DetailLabel = new Label();
		BuildLabel = new Label();
		ThumbnailPicture = new PictureBox();
		PreviewPicture = new PictureBox();
		GridImages = new ImageList(Components);
		NavImagesA = new ImageList(Components);
		NavImagesB = new ImageList(Components);
		IconImages = new ImageList(Components);
		HelpTooltip = new ToolTip(Components);
		AboutLink = new PictureBox();
		HelpLink3 = new LinkLabel();
		BadgePicture = new PictureBox();
		HeaderPicture = new PictureBox();
		OverlayImages = new ImageList(Components);
		HeaderBox = new PictureBox();
		FooterBox = new PictureBox();
		ContentPanel.SuspendLayout();
		LeftPanel.SuspendLayout();
		((ISupportInitialize)AccentPicture).BeginInit();
		((ISupportInitialize)BottomPicture).BeginInit();
		((ISupportInitialize)GlowPicture).BeginInit();
		RightPanel.SuspendLayout();
		((ISupportInitialize)CursorPicture).BeginInit();
		((ISupportInitialize)ArrowPicture).BeginInit();
		ResultsPanel.SuspendLayout();
		((ISupportInitialize)ThumbnailBox).BeginInit();
		((ISupportInitialize)IconPicture2).BeginInit();
		((ISupportInitialize)OptionPicture2).BeginInit();
		((ISupportInitialize)ToggleOnPicture).BeginInit();
		((ISupportInitialize)OptionPicture4).BeginInit();
		((ISupportInitialize)BorderPicture).BeginInit();
		((ISupportInitialize)EdgePicture).BeginInit();
		((ISupportInitialize)DividerPicture).BeginInit();
		((ISupportInitialize)HighlightPicture).BeginInit();
		((ISupportInitialize)ResetPicture).BeginInit();
		((ISupportInitialize)DockPicture).BeginInit();
		OverlayPanel.SuspendLayout();
		((ISupportInitialize)BannerPicture).BeginInit();
		((ISupportInitialize)FillerPicture).BeginInit();
		BottomPanel.SuspendLayout();
		((ISupportInitialize)Grid).BeginInit();
		GridContextMenu.SuspendLayout();
		((ISupportInitialize)CheckPicture).BeginInit();
		((ISupportInitialize)ErrorPicture).BeginInit();
		((ISupportInitialize)LogoBadge).BeginInit();
		FooterPanel.SuspendLayout();
		((ISupportInitialize)CloseButtonPicture).BeginInit();
		((ISupportInitialize)MinimizeButtonPicture).BeginInit();
		((ISupportInitialize)IconPicture).BeginInit();
		((ISupportInitialize)SpinnerPicture).BeginInit();
		((ISupportInitialize)LoadingPicture).BeginInit();
		((ISupportInitialize)ThumbnailPicture).BeginInit();
		((ISupportInitialize)PreviewPicture).BeginInit();
		((ISupportInitialize)AboutLink).BeginInit();
		((ISupportInitialize)BadgePicture).BeginInit();
		((ISupportInitialize)HeaderPicture).BeginInit();
		((ISupportInitialize)HeaderBox).BeginInit();
		((ISupportInitialize)FooterBox).BeginInit();
		this.SuspendLayout();

		FolderPicker.ShowNewFolderButton = false;

		FilePicker.Multiselect = true;
		FilePicker.RestoreDirectory = true;

		OpenSourceLink.BackColor = Color.Transparent;
		OpenSourceLink.Font = new Font(Module1.gk<string>(2525027277u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		OpenSourceLink.LinkBehavior = LinkBehavior.HoverUnderline;
		OpenSourceLink.LinkColor = Color.FromArgb(14, 121, 196);
		OpenSourceLink.Location = new Point(88, 206);
		OpenSourceLink.Name = Module1.gj<string>(2116711373u);
		OpenSourceLink.Size = new Size(90, 13);
		OpenSourceLink.TabIndex = 10;
		OpenSourceLink.TabStop = true;
		OpenSourceLink.Text = Module1.gm<string>(2776419264u);
		OpenSourceLink.TextAlign = ContentAlignment.MiddleRight;
		OpenSourceLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleStartLinkClicked);

		HelpLink.BackColor = Color.Transparent;
		HelpLink.Font = new Font(Module1.gm<string>(862396914u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		HelpLink.LinkBehavior = LinkBehavior.HoverUnderline;
		HelpLink.LinkColor = Color.FromArgb(14, 121, 196);
		HelpLink.Location = new Point(88, 224);
		HelpLink.Name = Module1.gn<string>(3311650702u);
		HelpLink.Size = new Size(89, 13);
		HelpLink.TabIndex = 11;
		HelpLink.TabStop = true;
		HelpLink.Text = Module1.gj<string>(2837885753u);
		HelpLink.TextAlign = ContentAlignment.MiddleRight;
		HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleSettingsLinkClicked);

		ContentPanel.BackColor = Color.White;
		ContentPanel.Controls.Add(RateLink);
		ContentPanel.Controls.Add(LicenseLink);
		ContentPanel.Controls.Add(SupportLink);
		ContentPanel.Controls.Add(LeftPanel);
		ContentPanel.Location = new Point(198, 22);
		ContentPanel.Name = Module1.gl<string>(3691146224u);
		ContentPanel.Size = new Size(699, 654);
		ContentPanel.TabIndex = 14;

		RateLink.AutoSize = true;
		RateLink.Font = new Font(Module1.gl<string>(4190381404u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		RateLink.LinkBehavior = LinkBehavior.HoverUnderline;
		RateLink.LinkColor = Color.FromArgb(14, 121, 196);
		RateLink.Location = new Point(175, -1);
		RateLink.Name = Module1.gl<string>(3546685485u);
		RateLink.Size = new Size(140, 13);
		RateLink.TabIndex = 13;
		RateLink.TabStop = true;
		RateLink.Text = Module1.gm<string>(4011983251u);
		RateLink.LinkClicked += new LinkLabelLinkClickedEventHandler(RestoreStoppedBatch);

		LicenseLink.AutoSize = true;
		LicenseLink.Font = new Font(Module1.gl<string>(4190381404u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		LicenseLink.LinkBehavior = LinkBehavior.HoverUnderline;
		LicenseLink.LinkColor = Color.FromArgb(14, 121, 196);
		LicenseLink.Location = new Point(99, -1);
		LicenseLink.Name = Module1.gn<string>(2566462465u);
		LicenseLink.Size = new Size(59, 13);
		LicenseLink.TabIndex = 2;
		LicenseLink.TabStop = true;
		LicenseLink.Text = Module1.gj<string>(2828720329u);
		LicenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(BrowseFiles);

		SupportLink.AutoSize = true;
		SupportLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		SupportLink.LinkBehavior = LinkBehavior.HoverUnderline;
		SupportLink.LinkColor = Color.FromArgb(14, 121, 196);
		SupportLink.Location = new Point(13, -1);
		SupportLink.Name = Module1.gl<string>(2952591774u);
		SupportLink.Size = new Size(74, 13);
		SupportLink.TabIndex = 0;
		SupportLink.TabStop = true;
		SupportLink.Text = Module1.gj<string>(3363872724u);
		SupportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(BrowseFolder);

		LeftPanel.Controls.Add(HelpLink2);
		LeftPanel.Controls.Add(DetailsLink);
		LeftPanel.Controls.Add(AccentPicture);
		LeftPanel.Controls.Add(BottomPicture);
		LeftPanel.Controls.Add(GlowPicture);
		LeftPanel.Controls.Add(HomeLink);
		LeftPanel.Controls.Add(RightPanel);
		LeftPanel.Controls.Add(ResultsPanel);
		LeftPanel.Controls.Add(NoteLabel);
		LeftPanel.Controls.Add(ExitLink);
		LeftPanel.Controls.Add(ThumbnailBox);
		LeftPanel.Controls.Add(IconPicture2);
		LeftPanel.Controls.Add(OptionPicture2);
		LeftPanel.Controls.Add(ToggleOnPicture);
		LeftPanel.Controls.Add(BrowseLink);
		LeftPanel.Controls.Add(SiteLink);
		LeftPanel.Controls.Add(OptionPicture4);
		LeftPanel.Controls.Add(BorderPicture);
		LeftPanel.Controls.Add(EdgePicture);
		LeftPanel.Controls.Add(DividerPicture);
		LeftPanel.Controls.Add(HighlightPicture);
		LeftPanel.Controls.Add(ContactLink);
		LeftPanel.Controls.Add(ResetPicture);
		LeftPanel.Controls.Add(DockPicture);
		LeftPanel.Controls.Add(OverlayPanel);
		LeftPanel.Controls.Add(FillerPicture);
		LeftPanel.Controls.Add(BottomPanel);
		LeftPanel.Controls.Add(CheckPicture);
		LeftPanel.Controls.Add(RefreshLink);
		LeftPanel.Controls.Add(ErrorPicture);
		LeftPanel.Controls.Add(LogoBadge);
		LeftPanel.Controls.Add(FooterPanel);
		LeftPanel.Location = new Point(0, 6);
		LeftPanel.Name = Module1.gj<string>(2347052493u);
		LeftPanel.Size = new Size(698, 644);
		LeftPanel.TabIndex = 0;
		LeftPanel.Paint += new PaintEventHandler(OnPanelPaint);
		LeftPanel.MouseMove += new MouseEventHandler(HandleHoverTooltip);

		HelpLink2.AutoSize = true;
		HelpLink2.BackColor = Color.White;
		HelpLink2.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		HelpLink2.ForeColor = Color.DimGray;
		HelpLink2.LinkArea = new LinkArea(16, 0);
		HelpLink2.Location = new Point(22, 14);
		HelpLink2.Name = Module1.gl<string>(431850944u);
		HelpLink2.Size = new Size(37, 18);
		HelpLink2.TabIndex = 12;
		HelpLink2.Text = Module1.gn<string>(1211708384u);
		HelpLink2.UseCompatibleTextRendering = true;

		DetailsLink.AutoSize = true;
		DetailsLink.BackColor = Color.White;
		DetailsLink.Font = new Font(Module1.gm<string>(2397270549u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		DetailsLink.ForeColor = Color.FromArgb(182, 77, 234);
		DetailsLink.LinkArea = new LinkArea(16, 0);
		DetailsLink.Location = new Point(67, 14);
		DetailsLink.Name = Module1.gl<string>(588476061u);
		DetailsLink.Size = new Size(24, 18);
		DetailsLink.TabIndex = 172;
		DetailsLink.Text = Module1.gl<string>(745101178u);
		DetailsLink.UseCompatibleTextRendering = true;

		AccentPicture.Cursor = Cursors.Hand;
		AccentPicture.Image = (Image)resources.GetObject(Module1.gl<string>(1244336358u));
		AccentPicture.Location = new Point(611, 88);
		AccentPicture.Name = Module1.gm<string>(3791182228u);
		AccentPicture.Size = new Size(36, 7);
		AccentPicture.TabIndex = 164;
		AccentPicture.TabStop = false;
		AccentPicture.MouseDown += new MouseEventHandler(OnSecondOptionClick);

		BottomPicture.Cursor = Cursors.Hand;
		BottomPicture.Image = (Image)resources.GetObject(Module1.gj<string>(2442928223u));
		BottomPicture.Location = new Point(397, 56);
		BottomPicture.Name = Module1.gn<string>(2333074263u);
		BottomPicture.Size = new Size(108, 25);
		BottomPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		BottomPicture.TabIndex = 27;
		BottomPicture.TabStop = false;
		BottomPicture.Visible = false;
		BottomPicture.MouseDown += new MouseEventHandler(HandleCancelClick);
		BottomPicture.MouseEnter += new EventHandler(SetHelpLinkAlwaysUnderline);
		BottomPicture.MouseLeave += new EventHandler(SetHelpLinkHoverUnderline);

		GlowPicture.Cursor = Cursors.Hand;
		GlowPicture.Image = (Image)resources.GetObject(Module1.gn<string>(3897252856u));
		GlowPicture.Location = new Point(584, 55);
		GlowPicture.Name = Module1.gk<string>(2416108764u);
		GlowPicture.Size = new Size(26, 26);
		GlowPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		GlowPicture.TabIndex = 162;
		GlowPicture.TabStop = false;
		GlowPicture.MouseDown += new MouseEventHandler(OnFirstOptionClick);

		HomeLink.AutoSize = true;
		HomeLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		HomeLink.LinkBehavior = LinkBehavior.HoverUnderline;
		HomeLink.LinkColor = Color.FromArgb(137, 196, 0);
		HomeLink.Location = new Point(330, 62);
		HomeLink.Name = Module1.gm<string>(1215422030u);
		HomeLink.Size = new Size(34, 13);
		HomeLink.TabIndex = 5;
		HomeLink.TabStop = true;
		HomeLink.Text = Module1.gn<string>(678407208u);
		HomeLink.Visible = false;
		HomeLink.MouseDown += new MouseEventHandler(StartUpdate);

		RightPanel.Controls.Add(FormatComboBox);
		RightPanel.Controls.Add(NotifyCheck);
		RightPanel.Controls.Add(CompactModeCheck);
		RightPanel.Controls.Add(ArchiveCheck);
		RightPanel.Controls.Add(CursorPicture);
		RightPanel.Controls.Add(ArrowPicture);
		RightPanel.Controls.Add(ExportCheck);
		RightPanel.Controls.Add(ModeLink);
		RightPanel.Controls.Add(StatusLabel2);
		RightPanel.Controls.Add(AutoInstallBox);
		RightPanel.Controls.Add(HintLabel);
		RightPanel.Controls.Add(AutoStartCheck);
		RightPanel.Controls.Add(MinimizeToTrayCheck);
		RightPanel.Location = new Point(15, 516);
		RightPanel.Name = Module1.gl<string>(2156711376u);
		RightPanel.Size = new Size(568, 106);
		RightPanel.TabIndex = 0;
		RightPanel.Paint += new PaintEventHandler(OnPanelPaint);
		RightPanel.MouseMove += new MouseEventHandler(HandleHoverTooltip);

		FormatComboBox.Cursor = Cursors.Hand;
		FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		FormatComboBox.Font = new Font(Module1.gk<string>(2525027277u), 8.25f);
		FormatComboBox.ForeColor = Color.DimGray;
		FormatComboBox.FormattingEnabled = true;
		FormatComboBox.Items.AddRange(new object[] {
			Module1.gk<string>(3657896305u),
			Module1.gn<string>(67517764u),
			Module1.gn<string>(3488731177u),
			Module1.gl<string>(825338838u),
			Module1.gk<string>(309157476u),
			Module1.gj<string>(2294773454u),
			Module1.gj<string>(1936477620u),
			Module1.gl<string>(2342578235u)});
		FormatComboBox.Location = new Point(512, 43);
		FormatComboBox.Name = Module1.gk<string>(948480819u);
		FormatComboBox.Size = new Size(46, 21);
		FormatComboBox.TabIndex = 78;
		FormatComboBox.SelectedIndexChanged += new EventHandler(ApplyModeSelection);

		NotifyCheck.AutoSize = true;
		NotifyCheck.Cursor = Cursors.Hand;
		NotifyCheck.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		NotifyCheck.ForeColor = Color.DimGray;
		NotifyCheck.Location = new Point(29, 30);
		NotifyCheck.Name = Module1.gn<string>(1869678757u);
		NotifyCheck.Size = new Size(152, 17);
		NotifyCheck.TabIndex = 23;
		NotifyCheck.Text = Module1.gk<string>(3588009260u);
		NotifyCheck.UseVisualStyleBackColor = true;
		NotifyCheck.CheckStateChanged += new EventHandler(OnVerifyChanged);

		CompactModeCheck.AutoSize = true;
		CompactModeCheck.Cursor = Cursors.Hand;
		CompactModeCheck.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		CompactModeCheck.ForeColor = Color.DimGray;
		CompactModeCheck.Location = new Point(201, 47);
		CompactModeCheck.Name = Module1.gn<string>(1538745346u);
		CompactModeCheck.Size = new Size(133, 17);
		CompactModeCheck.TabIndex = 22;
		CompactModeCheck.Text = Module1.gm<string>(1066363513u);
		CompactModeCheck.UseVisualStyleBackColor = true;
		CompactModeCheck.CheckStateChanged += new EventHandler(OnCompactModeChanged);

		ArchiveCheck.AutoSize = true;
		ArchiveCheck.Cursor = Cursors.Hand;
		ArchiveCheck.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		ArchiveCheck.ForeColor = Color.DimGray;
		ArchiveCheck.Location = new Point(11, 65);
		ArchiveCheck.Name = Module1.gm<string>(509120061u);
		ArchiveCheck.Size = new Size(210, 17);
		ArchiveCheck.TabIndex = 179;
		ArchiveCheck.Text = Module1.gj<string>(3984227440u);
		ArchiveCheck.UseVisualStyleBackColor = true;
		ArchiveCheck.CheckStateChanged += new EventHandler(OnAutoInstallChanged);

		CursorPicture.Cursor = Cursors.Hand;
		CursorPicture.Image = (Image)resources.GetObject(Module1.gk<string>(1386150543u));
		CursorPicture.Location = new Point(491, 12);
		CursorPicture.Name = Module1.gn<string>(4201980628u);
		CursorPicture.Size = new Size(24, 16);
		CursorPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		CursorPicture.TabIndex = 171;
		CursorPicture.TabStop = false;
		CursorPicture.Click += new EventHandler(OnBrowseClick);

		ArrowPicture.Cursor = Cursors.Hand;
		ArrowPicture.Image = (Image)resources.GetObject(Module1.gl<string>(2881589651u));
		ArrowPicture.Location = new Point(463, 12);
		ArrowPicture.Name = Module1.gn<string>(1999788603u);
		ArrowPicture.Size = new Size(22, 16);
		ArrowPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		ArrowPicture.TabIndex = 170;
		ArrowPicture.TabStop = false;
		ArrowPicture.Click += new EventHandler(OnLoadSettings);

		ExportCheck.AutoSize = true;
		ExportCheck.Cursor = Cursors.Hand;
		ExportCheck.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		ExportCheck.ForeColor = Color.DimGray;
		ExportCheck.Location = new Point(11, 83);
		ExportCheck.Name = Module1.gn<string>(2914890268u);
		ExportCheck.Size = new Size(218, 17);
		ExportCheck.TabIndex = 111;
		ExportCheck.Text = Module1.gk<string>(1941744132u);
		ExportCheck.UseVisualStyleBackColor = true;
		ExportCheck.CheckStateChanged += new EventHandler(OnWarningCheckedChanged);

		ModeLink.AutoSize = true;
		ModeLink.BackColor = Color.White;
		ModeLink.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		ModeLink.ForeColor = Color.DimGray;
		ModeLink.LinkArea = new LinkArea(16, 0);
		ModeLink.Location = new Point(513, 27);
		ModeLink.Name = Module1.gn<string>(2072046522u);
		ModeLink.Size = new Size(44, 18);
		ModeLink.TabIndex = 79;
		ModeLink.Text = Module1.gn<string>(4216314722u);
		ModeLink.UseCompatibleTextRendering = true;

		StatusLabel2.AutoEllipsis = true;
		StatusLabel2.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		StatusLabel2.ForeColor = Color.FromArgb(182, 77, 234);
		StatusLabel2.Location = new Point(109, 14);
		StatusLabel2.Name = Module1.gl<string>(3803672554u);
		StatusLabel2.Size = new Size(362, 15);
		StatusLabel2.TabIndex = 16;

		AutoInstallBox.AutoSize = true;
		AutoInstallBox.Cursor = Cursors.Hand;
		AutoInstallBox.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		AutoInstallBox.ForeColor = Color.DimGray;
		AutoInstallBox.Location = new Point(261, 65);
		AutoInstallBox.Name = Module1.gk<string>(70973186u);
		AutoInstallBox.Size = new Size(195, 17);
		AutoInstallBox.TabIndex = 180;
		AutoInstallBox.Text = Module1.gk<string>(3242076806u);
		AutoInstallBox.UseVisualStyleBackColor = true;
		AutoInstallBox.CheckStateChanged += new EventHandler(OnAutoCheckChanged);

		HintLabel.AutoSize = true;
		HintLabel.Font = new Font(Module1.gl<string>(3218814380u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		HintLabel.ForeColor = Color.DimGray;
		HintLabel.Location = new Point(13, 31);
		HintLabel.Name = Module1.gm<string>(2034704521u);
		HintLabel.Size = new Size(13, 13);
		HintLabel.TabIndex = 77;
		HintLabel.Text = Module1.gm<string>(3318937864u);

		AutoStartCheck.AutoSize = true;
		AutoStartCheck.Cursor = Cursors.Hand;
		AutoStartCheck.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		AutoStartCheck.ForeColor = Color.DimGray;
		AutoStartCheck.Location = new Point(11, 13);
		AutoStartCheck.Name = Module1.gl<string>(857155160u);
		AutoStartCheck.Size = new Size(94, 17);
		AutoStartCheck.TabIndex = 20;
		AutoStartCheck.Text = Module1.gm<string>(3662811633u);
		AutoStartCheck.UseVisualStyleBackColor = true;
		AutoStartCheck.CheckStateChanged += new EventHandler(OnSyncCheckChanged);
		AutoStartCheck.MouseClick += new MouseEventHandler(OnSyncCheckMouseUp);

		MinimizeToTrayCheck.AutoSize = true;
		MinimizeToTrayCheck.Cursor = Cursors.Hand;
		MinimizeToTrayCheck.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		MinimizeToTrayCheck.ForeColor = Color.DimGray;
		MinimizeToTrayCheck.Location = new Point(11, 47);
		MinimizeToTrayCheck.Name = Module1.gn<string>(3212561293u);
		MinimizeToTrayCheck.Size = new Size(133, 17);
		MinimizeToTrayCheck.TabIndex = 21;
		MinimizeToTrayCheck.Text = Module1.gn<string>(1456968131u);
		MinimizeToTrayCheck.UseVisualStyleBackColor = true;
		MinimizeToTrayCheck.CheckStateChanged += new EventHandler(OnShowHiddenChanged);

		ResultsPanel.Controls.Add(PathTextBox);
		ResultsPanel.Controls.Add(ProgressLabel);
		ResultsPanel.Location = new Point(15, 21);
		ResultsPanel.Name = Module1.gm<string>(880034387u);
		ResultsPanel.Size = new Size(554, 48);
		ResultsPanel.TabIndex = 2;
		ResultsPanel.Paint += new PaintEventHandler(OnPanelPaint);

		PathTextBox.BackColor = Color.White;
		PathTextBox.BorderStyle = BorderStyle.None;
		PathTextBox.Enabled = false;
		PathTextBox.Font = new Font(Module1.gm<string>(2397270549u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		PathTextBox.ForeColor = Color.Black;
		PathTextBox.Location = new Point(8, 14);
		PathTextBox.Name = Module1.gk<string>(3499774761u);
		PathTextBox.ReadOnly = true;
		PathTextBox.Size = new Size(538, 15);
		PathTextBox.TabIndex = 9;
		PathTextBox.WordWrap = false;

		ProgressLabel.AutoEllipsis = true;
		ProgressLabel.Font = new Font(Module1.gm<string>(1161706562u), 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ProgressLabel.ForeColor = Color.DimGray;
		ProgressLabel.Location = new Point(47, 54);
		ProgressLabel.MaximumSize = new Size(556, 16);
		ProgressLabel.Name = Module1.gk<string>(3256921489u);
		ProgressLabel.Size = new Size(540, 12);
		ProgressLabel.TabIndex = 10;

		NoteLabel.Font = new Font(Module1.gk<string>(2525027277u), 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		NoteLabel.ForeColor = Color.Gray;
		NoteLabel.Location = new Point(572, 36);
		NoteLabel.Name = Module1.gn<string>(1600675920u);
		NoteLabel.Size = new Size(44, 10);
		NoteLabel.TabIndex = 168;
		NoteLabel.Text = Module1.gj<string>(745816798u);
		NoteLabel.Visible = false;

		ExitLink.AutoSize = true;
		ExitLink.Font = new Font(Module1.gm<string>(862396914u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		ExitLink.LinkBehavior = LinkBehavior.HoverUnderline;
		ExitLink.LinkColor = Color.FromArgb(200, 20, 20);
		ExitLink.Location = new Point(453, 62);
		ExitLink.Name = Module1.gn<string>(2268791440u);
		ExitLink.Size = new Size(33, 13);
		ExitLink.TabIndex = 7;
		ExitLink.TabStop = true;
		ExitLink.Text = Module1.gk<string>(882096545u);
		ExitLink.Visible = false;
		ExitLink.MouseDown += new MouseEventHandler(CancelDownload);

		ThumbnailBox.Image = (Image)resources.GetObject(Module1.gk<string>(2467648355u));
		ThumbnailBox.Location = new Point(616, 25);
		ThumbnailBox.Name = Module1.gm<string>(1118083318u);
		ThumbnailBox.Size = new Size(51, 40);
		ThumbnailBox.TabIndex = 158;
		ThumbnailBox.TabStop = false;
		ThumbnailBox.Tag = Module1.gj<string>(3000994178u);
		ThumbnailBox.Visible = false;
		ThumbnailBox.VisibleChanged += new EventHandler(UpdateLabels);

		IconPicture2.Cursor = Cursors.Hand;
		IconPicture2.Image = (Image)resources.GetObject(Module1.gn<string>(861736381u));
		IconPicture2.Location = new Point(612, 88);
		IconPicture2.Name = Module1.gj<string>(3164102603u);
		IconPicture2.Size = new Size(35, 7);
		IconPicture2.SizeMode = PictureBoxSizeMode.AutoSize;
		IconPicture2.TabIndex = 167;
		IconPicture2.TabStop = false;
		IconPicture2.MouseDown += new MouseEventHandler(OnSecondOptionClick);

		OptionPicture2.Image = (Image)resources.GetObject(Module1.gn<string>(2971197995u));
		OptionPicture2.Location = new Point(645, 32);
		OptionPicture2.Name = Module1.gk<string>(3576667348u);
		OptionPicture2.Size = new Size(15, 7);
		OptionPicture2.SizeMode = PictureBoxSizeMode.AutoSize;
		OptionPicture2.TabIndex = 171;
		OptionPicture2.TabStop = false;
		OptionPicture2.Tag = Module1.gl<string>(194515819u);

		ToggleOnPicture.Image = (Image)resources.GetObject(Module1.gk<string>(359695093u));
		ToggleOnPicture.Location = new Point(569, 38);
		ToggleOnPicture.Name = Module1.gl<string>(4129677601u);
		ToggleOnPicture.Size = new Size(47, 17);
		ToggleOnPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		ToggleOnPicture.TabIndex = 170;
		ToggleOnPicture.TabStop = false;
		ToggleOnPicture.Tag = Module1.gn<string>(414219169u);
		ToggleOnPicture.Visible = false;

		BrowseLink.AutoSize = true;
		BrowseLink.BackColor = Color.White;
		BrowseLink.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		BrowseLink.ForeColor = Color.DimGray;
		BrowseLink.LinkArea = new LinkArea(16, 0);
		BrowseLink.Location = new Point(22, 509);
		BrowseLink.Name = Module1.gl<string>(942778154u);
		BrowseLink.Size = new Size(81, 18);
		BrowseLink.TabIndex = 12;
		BrowseLink.Text = Module1.gk<string>(3563990850u);
		BrowseLink.UseCompatibleTextRendering = true;

		SiteLink.AutoSize = true;
		SiteLink.BackColor = Color.White;
		SiteLink.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		SiteLink.ForeColor = Color.DimGray;
		SiteLink.LinkArea = new LinkArea(16, 0);
		SiteLink.Location = new Point(22, 84);
		SiteLink.Name = Module1.gn<string>(2785406273u);
		SiteLink.Size = new Size(50, 18);
		SiteLink.TabIndex = 9;
		SiteLink.Text = Module1.gj<string>(3662593302u);
		SiteLink.UseCompatibleTextRendering = true;

		OptionPicture4.Cursor = Cursors.Hand;
		OptionPicture4.Image = (Image)resources.GetObject(Module1.gn<string>(3835432582u));
		OptionPicture4.Location = new Point(538, 509);
		OptionPicture4.Name = Module1.gn<string>(1490340817u);
		OptionPicture4.Size = new Size(26, 25);
		OptionPicture4.SizeMode = PictureBoxSizeMode.AutoSize;
		OptionPicture4.TabIndex = 161;
		OptionPicture4.TabStop = false;

		BorderPicture.Cursor = Cursors.Hand;
		BorderPicture.Image = (Image)resources.GetObject(Module1.gk<string>(438755865u));
		BorderPicture.Location = new Point(617, 55);
		BorderPicture.Name = Module1.gm<string>(1601726429u);
		BorderPicture.Size = new Size(26, 26);
		BorderPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		BorderPicture.TabIndex = 163;
		BorderPicture.TabStop = false;
		BorderPicture.MouseDown += new MouseEventHandler(OnSecondOptionClick);

		EdgePicture.Cursor = Cursors.Hand;
		EdgePicture.Image = (Image)resources.GetObject(Module1.gm<string>(3415221790u));
		EdgePicture.Location = new Point(579, 88);
		EdgePicture.Name = Module1.gj<string>(1023493023u);
		EdgePicture.Size = new Size(35, 7);
		EdgePicture.SizeMode = PictureBoxSizeMode.AutoSize;
		EdgePicture.TabIndex = 165;
		EdgePicture.TabStop = false;
		EdgePicture.MouseDown += new MouseEventHandler(OnFirstOptionClick);

		DividerPicture.Cursor = Cursors.Hand;
		DividerPicture.Image = (Image)resources.GetObject(Module1.gn<string>(530802970u));
		DividerPicture.Location = new Point(580, 88);
		DividerPicture.Name = Module1.gl<string>(336401978u);
		DividerPicture.Size = new Size(35, 7);
		DividerPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		DividerPicture.TabIndex = 163;
		DividerPicture.TabStop = false;
		DividerPicture.MouseDown += new MouseEventHandler(OnFirstOptionClick);

		HighlightPicture.Cursor = Cursors.Default;
		HighlightPicture.Image = (Image)resources.GetObject(Module1.gk<string>(3451737941u));
		HighlightPicture.Location = new Point(660, 51);
		HighlightPicture.Name = Module1.gj<string>(3150354467u);
		HighlightPicture.Size = new Size(28, 7);
		HighlightPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		HighlightPicture.TabIndex = 166;
		HighlightPicture.TabStop = false;

		ContactLink.AutoSize = true;
		ContactLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		ContactLink.LinkBehavior = LinkBehavior.HoverUnderline;
		ContactLink.LinkColor = Color.FromArgb(234, 133, 0);
		ContactLink.Location = new Point(328, 62);
		ContactLink.Name = Module1.gm<string>(752466841u);
		ContactLink.Size = new Size(42, 13);
		ContactLink.TabIndex = 6;
		ContactLink.TabStop = true;
		ContactLink.Text = Module1.gk<string>(247442184u);
		ContactLink.Visible = false;
		ContactLink.MouseDown += new MouseEventHandler(ShowPendingState);

		ResetPicture.Cursor = Cursors.Hand;
		ResetPicture.Image = (Image)resources.GetObject(Module1.gn<string>(1359312622u));
		ResetPicture.Location = new Point(662, 21);
		ResetPicture.Name = Module1.gj<string>(3508650301u);
		ResetPicture.Size = new Size(26, 26);
		ResetPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		ResetPicture.TabIndex = 164;
		ResetPicture.TabStop = false;
		ResetPicture.MouseDown += new MouseEventHandler(OnResetClick);

		DockPicture.Cursor = Cursors.Hand;
		DockPicture.Image = (Image)resources.GetObject(Module1.gn<string>(3097301092u));
		DockPicture.Location = new Point(584, 21);
		DockPicture.Name = Module1.gl<string>(2627059075u);
		DockPicture.Size = new Size(59, 26);
		DockPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		DockPicture.TabIndex = 171;
		DockPicture.TabStop = false;
		DockPicture.MouseDown += new MouseEventHandler(OnLinkClick);

		OverlayPanel.Controls.Add(BannerPicture);
		OverlayPanel.Location = new Point(20, 60);
		OverlayPanel.Name = Module1.gn<string>(3691098942u);
		OverlayPanel.Size = new Size(239, 17);
		OverlayPanel.TabIndex = 0;
		OverlayPanel.Paint += new PaintEventHandler(OnPanelPaint);

		BannerPicture.Image = (Image)resources.GetObject(Module1.gj<string>(2213309547u));
		BannerPicture.Location = new Point(3, 3);
		BannerPicture.Name = Module1.gn<string>(567005054u);
		BannerPicture.Size = new Size(237, 13);
		BannerPicture.TabIndex = 1;
		BannerPicture.TabStop = false;

		FillerPicture.Cursor = Cursors.Hand;
		FillerPicture.Location = new Point(540, 510);
		FillerPicture.Name = Module1.gn<string>(4037800347u);
		FillerPicture.Size = new Size(22, 23);
		FillerPicture.TabIndex = 162;
		FillerPicture.TabStop = false;
		FillerPicture.MouseDown += new MouseEventHandler(ProcessQueuedItems);

		BottomPanel.Controls.Add(Grid);
		BottomPanel.Location = new Point(15, 91);
		BottomPanel.Name = Module1.gk<string>(1826156827u);
		BottomPanel.Size = new Size(664, 408);
		BottomPanel.TabIndex = 1;
		BottomPanel.Paint += new PaintEventHandler(OnPanelPaint);

		Grid.AllowDrop = true;
		Grid.AllowUserToAddRows = false;
		Grid.AllowUserToDeleteRows = false;
		Grid.AllowUserToOrderColumns = true;
		Grid.AllowUserToResizeColumns = false;
		Grid.AllowUserToResizeRows = false;
		Grid.BackgroundColor = Color.White;
		Grid.BorderStyle = BorderStyle.None;
		Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		Grid.ColumnHeadersVisible = false;
		Grid.ContextMenuStrip = GridContextMenu;
		gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		gridCellStyle.BackColor = SystemColors.Window;
		gridCellStyle.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		gridCellStyle.ForeColor = SystemColors.ControlText;
		gridCellStyle.SelectionBackColor = Color.Lavender;
		gridCellStyle.SelectionForeColor = Color.Black;
		gridCellStyle.WrapMode = DataGridViewTriState.False;
		Grid.DefaultCellStyle = gridCellStyle;
		Grid.Location = new Point(7, 10);
		Grid.Name = Module1.gj<string>(3892573200u);
		Grid.ReadOnly = true;
		Grid.RowHeadersVisible = false;
		Grid.RowTemplate.Height = 25;
		Grid.ScrollBars = ScrollBars.Vertical;
		Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		Grid.Size = new Size(650, 392);
		Grid.StandardTab = true;
		Grid.TabIndex = 160;
		Grid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(StartWorkerThread);
		Grid.CellMouseDown += new DataGridViewCellMouseEventHandler(HandleCellMouseDown);
		Grid.CellMouseEnter += new DataGridViewCellEventHandler(OnGridCellEnter);
		Grid.CellMouseLeave += new DataGridViewCellEventHandler(OnGridCellClick);
		Grid.DragDrop += new DragEventHandler(OnDragDrop);
		Grid.DragEnter += new DragEventHandler(OnDragEnter);
		Grid.MouseDown += new MouseEventHandler(OnGridMouseDown);
		Grid.MouseEnter += new EventHandler(RefreshGrid);

		GridContextMenu.Items.AddRange(new ToolStripItem[] {
			TrayShowItem,
			TrayHideItem,
			TrayDivider,
			TrayRestoreItem,
			MenuSeparatorC,
			MenuAboutItem,
			MenuSettingsItem,
			MenuSeparator,
			FileMenuItem,
			CloseMenuItem,
			MenuSeparatorA,
			SaveMenuItem,
			OpenMenuItem});
		GridContextMenu.Name = Module1.gn<string>(3391075668u);
		GridContextMenu.Size = new Size(211, 226);
		GridContextMenu.Opened += new EventHandler(OnReloadRequested);

		TrayShowItem.Name = Module1.gm<string>(3944483808u);
		TrayShowItem.ShortcutKeyDisplayString = Module1.gm<string>(2245964632u);
		TrayShowItem.Size = new Size(210, 22);
		TrayShowItem.Text = Module1.gl<string>(121057203u);
		TrayShowItem.Click += new EventHandler(OnSyncLinkClick);

		TrayHideItem.Name = Module1.gn<string>(2518755685u);
		TrayHideItem.ShortcutKeyDisplayString = Module1.gn<string>(3127218529u);
		TrayHideItem.Size = new Size(210, 22);
		TrayHideItem.Text = Module1.gm<string>(179971144u);
		TrayHideItem.Click += new EventHandler(OnRetryLinkClick);

		TrayDivider.Name = Module1.gj<string>(2224827254u);
		TrayDivider.Size = new Size(207, 6);

		TrayRestoreItem.Enabled = false;
		TrayRestoreItem.Name = Module1.gm<string>(1726243526u);
		TrayRestoreItem.ShortcutKeyDisplayString = Module1.gl<string>(4102774265u);
		TrayRestoreItem.Size = new Size(210, 22);
		TrayRestoreItem.Text = Module1.gm<string>(3133549615u);
		TrayRestoreItem.Click += new EventHandler(OpenSelectedPreview);

		MenuSeparatorC.Name = Module1.gm<string>(2795914572u);
		MenuSeparatorC.Size = new Size(207, 6);

		MenuAboutItem.Enabled = false;
		MenuAboutItem.Name = Module1.gn<string>(2543527424u);
		MenuAboutItem.ShortcutKeyDisplayString = Module1.gl<string>(4135984297u);
		MenuAboutItem.Size = new Size(210, 22);
		MenuAboutItem.Text = Module1.gl<string>(3132837125u);
		MenuAboutItem.Click += new EventHandler(ReloadMapData);

		MenuSettingsItem.Enabled = false;
		MenuSettingsItem.Name = Module1.gj<string>(826797629u);
		MenuSettingsItem.ShortcutKeyDisplayString = Module1.gm<string>(424372710u);
		MenuSettingsItem.Size = new Size(210, 22);
		MenuSettingsItem.Text = Module1.gk<string>(2169752721u);
		MenuSettingsItem.Click += new EventHandler(RefreshEntries);

		MenuSeparator.Name = Module1.gk<string>(441092425u);
		MenuSeparator.Size = new Size(207, 6);

		FileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			MenuOpenItem,
			MenuSaveItem,
			MenuCloseItem});
		FileMenuItem.Enabled = false;
		FileMenuItem.Name = Module1.gm<string>(1690968580u);
		FileMenuItem.Size = new Size(210, 22);
		FileMenuItem.Text = Module1.gm<string>(3432859263u);

		MenuOpenItem.Name = Module1.gm<string>(1897985628u);
		MenuOpenItem.ShortcutKeyDisplayString = Module1.gm<string>(961731289u);
		MenuOpenItem.Size = new Size(201, 22);
		MenuOpenItem.Text = Module1.gj<string>(3648845166u);
		MenuOpenItem.Click += new EventHandler(LoadSettingsFromDialog);

		MenuSaveItem.Name = Module1.gk<string>(1899378268u);
		MenuSaveItem.ShortcutKeyDisplayString = Module1.gk<string>(644914229u);
		MenuSaveItem.Size = new Size(201, 22);
		MenuSaveItem.Text = Module1.gn<string>(1837850271u);
		MenuSaveItem.Click += new EventHandler(StartProcessing);

		MenuCloseItem.Name = Module1.gm<string>(2872565362u);
		MenuCloseItem.ShortcutKeyDisplayString = Module1.gj<string>(1136191616u);
		MenuCloseItem.Size = new Size(201, 22);
		MenuCloseItem.Text = Module1.gj<string>(1852783284u);
		MenuCloseItem.Click += new EventHandler(ResetSelectedThumbnails);

		CloseMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			MenuRedoItem,
			MenuCopyItem,
			MenuPasteItem,
			MenuDeleteItem,
			MenuSeparatorB,
			MenuHelpItem});
		CloseMenuItem.Enabled = false;
		CloseMenuItem.Name = Module1.gk<string>(902780559u);
		CloseMenuItem.Size = new Size(210, 22);
		CloseMenuItem.Text = Module1.gk<string>(705627547u);

		MenuRedoItem.Name = Module1.gk<string>(374539776u);
		MenuRedoItem.ShortcutKeyDisplayString = Module1.gl<string>(1562499578u);
		MenuRedoItem.Size = new Size(251, 22);
		MenuRedoItem.Text = Module1.gm<string>(134214409u);
		MenuRedoItem.Click += new EventHandler(ExecuteFirstMode);

		MenuCopyItem.Name = Module1.gn<string>(2804444865u);
		MenuCopyItem.ShortcutKeyDisplayString = Module1.gn<string>(1930690982u);
		MenuCopyItem.Size = new Size(251, 22);
		MenuCopyItem.Text = Module1.gj<string>(773313070u);
		MenuCopyItem.Click += new EventHandler(ImportFileNames);

		MenuPasteItem.Name = Module1.gk<string>(803035773u);
		MenuPasteItem.ShortcutKeyDisplayString = Module1.gm<string>(2343303344u);
		MenuPasteItem.Size = new Size(251, 22);
		MenuPasteItem.Text = Module1.gm<string>(383799915u);
		MenuPasteItem.Click += new EventHandler(ExecuteThirdMode);

		MenuDeleteItem.Name = Module1.gj<string>(945586919u);
		MenuDeleteItem.ShortcutKeyDisplayString = Module1.gj<string>(950169631u);
		MenuDeleteItem.Size = new Size(251, 22);
		MenuDeleteItem.Text = Module1.gn<string>(1056937099u);
		MenuDeleteItem.Click += new EventHandler(EditSelected);

		MenuSeparatorB.Name = Module1.gn<string>(2610162496u);
		MenuSeparatorB.Size = new Size(248, 6);

		MenuHelpItem.Name = Module1.gm<string>(2366238666u);
		MenuHelpItem.ShortcutKeyDisplayString = Module1.gm<string>(1107739357u);
		MenuHelpItem.Size = new Size(251, 22);
		MenuHelpItem.Text = Module1.gj<string>(3453657757u);
		MenuHelpItem.Click += new EventHandler(MarkAsDone);

		MenuSeparatorA.Name = Module1.gk<string>(3589844833u);
		MenuSeparatorA.Size = new Size(207, 6);

		SaveMenuItem.Name = Module1.gl<string>(2804966020u);
		SaveMenuItem.ShortcutKeyDisplayString = Module1.gl<string>(3886602881u);
		SaveMenuItem.Size = new Size(210, 22);
		SaveMenuItem.Text = Module1.gk<string>(1011029710u);
		SaveMenuItem.Click += new EventHandler(OnPreviewClick);

		OpenMenuItem.Name = Module1.gm<string>(4080147915u);
		OpenMenuItem.Size = new Size(210, 22);
		OpenMenuItem.Text = Module1.gn<string>(2957561650u);
		OpenMenuItem.Click += new EventHandler(OnDetailsLinkClick);

		CheckPicture.Cursor = Cursors.Hand;
		CheckPicture.Image = (Image)resources.GetObject(Module1.gm<string>(3000935957u));
		CheckPicture.Location = new Point(279, 56);
		CheckPicture.Name = Module1.gm<string>(3039261352u);
		CheckPicture.Size = new Size(104, 25);
		CheckPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		CheckPicture.TabIndex = 25;
		CheckPicture.TabStop = false;
		CheckPicture.Visible = false;
		CheckPicture.MouseDown += new MouseEventHandler(HandleStartClick);
		CheckPicture.MouseEnter += new EventHandler(SetSiteLinkAlwaysUnderline);
		CheckPicture.MouseLeave += new EventHandler(SetSiteLinkHoverUnderline);

		RefreshLink.AutoSize = true;
		RefreshLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		RefreshLink.LinkBehavior = LinkBehavior.HoverUnderline;
		RefreshLink.LinkColor = Color.FromArgb(14, 121, 196);
		RefreshLink.Location = new Point(402, 62);
		RefreshLink.Name = Module1.gj<string>(1474648617u);
		RefreshLink.Size = new Size(98, 13);
		RefreshLink.TabIndex = 9;
		RefreshLink.TabStop = true;
		RefreshLink.Text = Module1.gn<string>(1542641795u);
		RefreshLink.LinkClicked += new LinkLabelLinkClickedEventHandler(RemoveCheckedEntries);

		ErrorPicture.Cursor = Cursors.Hand;
		ErrorPicture.Image = (Image)resources.GetObject(Module1.gj<string>(3145771755u));
		ErrorPicture.Location = new Point(279, 56);
		ErrorPicture.Name = Module1.gk<string>(4202147982u);
		ErrorPicture.Size = new Size(106, 25);
		ErrorPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		ErrorPicture.TabIndex = 26;
		ErrorPicture.TabStop = false;
		ErrorPicture.Visible = false;
		ErrorPicture.MouseDown += new MouseEventHandler(HandleMouseEnter);
		ErrorPicture.MouseEnter += new EventHandler(SetContactLinkAlwaysUnderline);
		ErrorPicture.MouseLeave += new EventHandler(SetContactLinkHoverUnderline);

		LogoBadge.Cursor = Cursors.Hand;
		LogoBadge.Image = (Image)resources.GetObject(Module1.gj<string>(1450890759u));
		LogoBadge.Location = new Point(593, 513);
		LogoBadge.Name = Module1.gm<string>(870883040u);
		LogoBadge.Size = new Size(89, 92);
		LogoBadge.SizeMode = PictureBoxSizeMode.AutoSize;
		LogoBadge.TabIndex = 169;
		LogoBadge.TabStop = false;
		LogoBadge.Click += new EventHandler(OnRefreshClick);

		FooterPanel.Controls.Add(ToggleLink);
		FooterPanel.Location = new Point(398, 14);
		FooterPanel.Name = Module1.gl<string>(3016224418u);
		FooterPanel.Size = new Size(158, 62);
		FooterPanel.TabIndex = 159;
		FooterPanel.Paint += new PaintEventHandler(OnPanelPaint);

		ToggleLink.BackColor = Color.White;
		ToggleLink.Font = new Font(Module1.gl<string>(3218814380u), 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		ToggleLink.ForeColor = Color.Gray;
		ToggleLink.LinkArea = new LinkArea(16, 0);
		ToggleLink.Location = new Point(5, 1);
		ToggleLink.Name = Module1.gn<string>(2428377523u);
		ToggleLink.Size = new Size(148, 58);
		ToggleLink.TabIndex = 161;
		ToggleLink.Text = Module1.gj<string>(1563228130u);
		ToggleLink.TextAlign = ContentAlignment.MiddleCenter;
		ToggleLink.UseCompatibleTextRendering = true;

		CancelLink.BackColor = Color.Transparent;
		CancelLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		CancelLink.LinkBehavior = LinkBehavior.HoverUnderline;
		CancelLink.LinkColor = Color.FromArgb(14, 121, 196);
		CancelLink.Location = new Point(88, 284);
		CancelLink.Name = Module1.gj<string>(3263414282u);
		CancelLink.Size = new Size(90, 13);
		CancelLink.TabIndex = 17;
		CancelLink.TabStop = true;
		CancelLink.Text = Module1.gm<string>(2230574559u);
		CancelLink.TextAlign = ContentAlignment.MiddleRight;
		CancelLink.Visible = false;
		CancelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleHomeLinkClicked);

		ShowStartLink.BackColor = Color.Transparent;
		ShowStartLink.Font = new Font(Module1.gn<string>(3638687664u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		ShowStartLink.LinkBehavior = LinkBehavior.HoverUnderline;
		ShowStartLink.LinkColor = Color.FromArgb(14, 121, 196);
		ShowStartLink.Location = new Point(88, 188);
		ShowStartLink.Name = Module1.gn<string>(1787901542u);
		ShowStartLink.Size = new Size(90, 13);
		ShowStartLink.TabIndex = 18;
		ShowStartLink.TabStop = true;
		ShowStartLink.Text = Module1.gj<string>(378355540u);
		ShowStartLink.TextAlign = ContentAlignment.MiddleRight;
		ShowStartLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleReviewLinkClicked);

		BackLink.BackColor = Color.Transparent;
		BackLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		BackLink.LinkBehavior = LinkBehavior.HoverUnderline;
		BackLink.LinkColor = Color.FromArgb(14, 121, 196);
		BackLink.Location = new Point(88, 318);
		BackLink.Name = Module1.gn<string>(3066390955u);
		BackLink.Size = new Size(90, 13);
		BackLink.TabIndex = 19;
		BackLink.TabStop = true;
		BackLink.Text = Module1.gm<string>(1915623101u);
		BackLink.TextAlign = ContentAlignment.MiddleRight;
		BackLink.Visible = false;
		BackLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleCancelLinkClicked);

		SettingsLink.BackColor = Color.Transparent;
		SettingsLink.Font = new Font(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		SettingsLink.LinkBehavior = LinkBehavior.HoverUnderline;
		SettingsLink.LinkColor = Color.FromArgb(14, 121, 196);
		SettingsLink.Location = new Point(88, 260);
		SettingsLink.Name = Module1.gk<string>(146531187u);
		SettingsLink.Size = new Size(90, 13);
		SettingsLink.TabIndex = 20;
		SettingsLink.TabStop = true;
		SettingsLink.Text = Module1.gj<string>(1811538876u);
		SettingsLink.TextAlign = ContentAlignment.MiddleRight;
		SettingsLink.Visible = false;
		SettingsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleBackLinkClicked);

		ExportLink.BackColor = Color.Transparent;
		ExportLink.Font = new Font(Module1.gk<string>(2525027277u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		ExportLink.LinkBehavior = LinkBehavior.HoverUnderline;
		ExportLink.LinkColor = Color.FromArgb(14, 121, 196);
		ExportLink.Location = new Point(88, 246);
		ExportLink.Name = Module1.gm<string>(2764882689u);
		ExportLink.Size = new Size(90, 13);
		ExportLink.TabIndex = 16;
		ExportLink.TabStop = true;
		ExportLink.Text = Module1.gk<string>(2063170768u);
		ExportLink.TextAlign = ContentAlignment.MiddleRight;
		ExportLink.Visible = false;
		ExportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleSaveLinkClicked);

		ExitLink2.AutoSize = true;
		ExitLink2.BackColor = Color.Transparent;
		ExitLink2.Font = new Font(Module1.gn<string>(1026945311u), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		ExitLink2.LinkBehavior = LinkBehavior.HoverUnderline;
		ExitLink2.LinkColor = Color.FromArgb(14, 121, 196);
		ExitLink2.Location = new Point(53, 619);
		ExitLink2.Name = Module1.gm<string>(415886584u);
		ExitLink2.Size = new Size(98, 16);
		ExitLink2.TabIndex = 21;
		ExitLink2.TabStop = true;
		ExitLink2.Text = Module1.gj<string>(3814184020u);
		ExitLink2.LinkClicked += new LinkLabelLinkClickedEventHandler(OnHelpLinkClicked);

		RefreshTimer2.Interval = 50;
		RefreshTimer2.Tick += new EventHandler(UpdateViewState);

		TitleLabel.BackColor = Color.Transparent;
		TitleLabel.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		TitleLabel.ForeColor = Color.DimGray;
		TitleLabel.Location = new Point(49, 633);
		TitleLabel.Name = Module1.gn<string>(131800587u);
		TitleLabel.Size = new Size(120, 13);
		TitleLabel.TabIndex = 126;
		TitleLabel.Text = Module1.gj<string>(1276386481u);
		TitleLabel.TextAlign = ContentAlignment.MiddleCenter;

		SubtitleLabel.BackColor = Color.Transparent;
		SubtitleLabel.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		SubtitleLabel.ForeColor = Color.DimGray;
		SubtitleLabel.Location = new Point(65, 361);
		SubtitleLabel.Name = Module1.gj<string>(4040425504u);
		SubtitleLabel.Size = new Size(83, 13);
		SubtitleLabel.TabIndex = 130;
		SubtitleLabel.Text = Module1.gm<string>(3825654125u);
		SubtitleLabel.TextAlign = ContentAlignment.MiddleRight;

		CloseButtonPicture.Image = (Image)resources.GetObject(Module1.gl<string>(4085106466u));
		CloseButtonPicture.Location = new Point(17, 23);
		CloseButtonPicture.Name = Module1.gj<string>(2519326342u);
		CloseButtonPicture.Size = new Size(166, 144);
		CloseButtonPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		CloseButtonPicture.TabIndex = 23;
		CloseButtonPicture.TabStop = false;
		CloseButtonPicture.MouseDown += new MouseEventHandler(OnTitleBarMouseDown);

		MinimizeButtonPicture.Image = (Image)resources.GetObject(Module1.gk<string>(386050063u));
		MinimizeButtonPicture.Location = new Point(50, 195);
		MinimizeButtonPicture.Name = Module1.gn<string>(2812530261u);
		MinimizeButtonPicture.Size = new Size(124, 54);
		MinimizeButtonPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		MinimizeButtonPicture.TabIndex = 24;
		MinimizeButtonPicture.TabStop = false;

		IconPicture.Image = (Image)resources.GetObject(Module1.gj<string>(34169064u));
		IconPicture.Location = new Point(50, 296);
		IconPicture.Name = Module1.gl<string>(211120835u);
		IconPicture.Size = new Size(123, 54);
		IconPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		IconPicture.TabIndex = 131;
		IconPicture.TabStop = false;

		VersionLink.BackColor = Color.Transparent;
		VersionLink.Font = new Font(Module1.gm<string>(862396914u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		VersionLink.LinkBehavior = LinkBehavior.HoverUnderline;
		VersionLink.LinkColor = Color.FromArgb(14, 121, 196);
		VersionLink.Location = new Point(65, 374);
		VersionLink.Name = Module1.gl<string>(1109701591u);
		VersionLink.Size = new Size(83, 13);
		VersionLink.TabIndex = 132;
		VersionLink.TabStop = true;
		VersionLink.Text = Module1.gj<string>(2877260954u);
		VersionLink.TextAlign = ContentAlignment.MiddleRight;
		VersionLink.UseCompatibleTextRendering = true;
		VersionLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnDetailsLinkClicked);

		ButtonImageList.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gj<string>(1371115448u));
		ButtonImageList.TransparentColor = Color.Transparent;
		ButtonImageList.Images.SetKeyName(0, Module1.gj<string>(1625516891u));
		ButtonImageList.Images.SetKeyName(1, Module1.gn<string>(4068710484u));
		ButtonImageList.Images.SetKeyName(2, Module1.gj<string>(1630099603u));
		ButtonImageList.Images.SetKeyName(3, Module1.gk<string>(2454971857u));

		FadeTimer.Enabled = true;
		FadeTimer.Interval = 1200;
		FadeTimer.Tag = Module1.gm<string>(3901112301u);
		FadeTimer.Tick += new EventHandler(CenterOnScreen);

		SpinnerPicture.Image = (Image)resources.GetObject(Module1.gm<string>(2923482118u));
		SpinnerPicture.Location = new Point(36, 592);
		SpinnerPicture.Name = Module1.gk<string>(3220394956u);
		SpinnerPicture.Size = new Size(138, 54);
		SpinnerPicture.TabIndex = 134;
		SpinnerPicture.TabStop = false;

		PrimaryButton.Cursor = Cursors.Hand;
		PrimaryButton.FlatAppearance.BorderColor = Color.FromArgb(170, 170, 170);
		PrimaryButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
		PrimaryButton.FlatStyle = FlatStyle.Flat;
		PrimaryButton.Font = new Font(Module1.gm<string>(1741633599u), 6.75f);
		PrimaryButton.ForeColor = Color.DimGray;
		PrimaryButton.Location = new Point(885, 162);
		PrimaryButton.Margin = new Padding(0);
		PrimaryButton.Name = Module1.gk<string>(1504242783u);
		PrimaryButton.Size = new Size(20, 23);
		PrimaryButton.TabIndex = 141;
		PrimaryButton.TabStop = false;
		PrimaryButton.Text = Module1.gm<string>(2273946066u);
		PrimaryButton.UseVisualStyleBackColor = true;
		PrimaryButton.Click += new EventHandler(MovePageUp);
		PrimaryButton.Enter += new EventHandler(OnFormSaved);

		SecondaryButton.Cursor = Cursors.Hand;
		SecondaryButton.FlatAppearance.BorderColor = Color.FromArgb(170, 170, 170);
		SecondaryButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
		SecondaryButton.FlatStyle = FlatStyle.Flat;
		SecondaryButton.Font = new Font(Module1.gn<string>(242761541u), 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		SecondaryButton.ForeColor = Color.DimGray;
		SecondaryButton.Location = new Point(885, 133);
		SecondaryButton.Margin = new Padding(0);
		SecondaryButton.Name = Module1.gk<string>(4182133330u);
		SecondaryButton.Size = new Size(20, 23);
		SecondaryButton.TabIndex = 140;
		SecondaryButton.TabStop = false;
		SecondaryButton.Text = Module1.gl<string>(1143974406u);
		SecondaryButton.UseVisualStyleBackColor = true;
		SecondaryButton.Click += new EventHandler(MovePageDown);
		SecondaryButton.Enter += new EventHandler(OnFormSaved);

		ActionButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		ActionButton.BackgroundImageLayout = ImageLayout.None;
		ActionButton.Cursor = Cursors.Hand;
		ActionButton.FlatAppearance.BorderColor = Color.FromArgb(170, 170, 170);
		ActionButton.FlatAppearance.BorderSize = 0;
		ActionButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
		ActionButton.FlatStyle = FlatStyle.Flat;
		ActionButton.Font = new Font(Module1.gn<string>(242761541u), 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		ActionButton.ForeColor = Color.DimGray;
		ActionButton.Location = new Point(39, 249);
		ActionButton.Margin = new Padding(0);
		ActionButton.Name = Module1.gn<string>(1874493555u);
		ActionButton.Size = new Size(46, 46);
		ActionButton.TabIndex = 143;
		ActionButton.TabStop = false;
		ActionButton.Text = Module1.gl<string>(2205605062u);
		ActionButton.UseVisualStyleBackColor = true;
		ActionButton.Click += new EventHandler(ShowNewPageDialog);
		ActionButton.Enter += new EventHandler(OnDocumentRefresh);
		ActionButton.MouseEnter += new EventHandler(SetPlayButtonImage);
		ActionButton.MouseLeave += new EventHandler(UpdateButtonImage);

		ActionImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gj<string>(1892519707u));
		ActionImages.TransparentColor = Color.Transparent;
		ActionImages.Images.SetKeyName(0, Module1.gk<string>(3676243759u));
		ActionImages.Images.SetKeyName(1, Module1.gj<string>(3407830637u));
		ActionImages.Images.SetKeyName(2, Module1.gk<string>(2421779720u));

		CountLabel.AutoSize = true;
		CountLabel.BackColor = Color.Transparent;
		CountLabel.Font = new Font(Module1.gl<string>(3218814380u), 6.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		CountLabel.ForeColor = Color.FromArgb(209, 224, 232);
		CountLabel.Location = new Point(96, 259);
		CountLabel.Name = Module1.gn<string>(857839932u);
		CountLabel.Size = new Size(68, 12);
		CountLabel.TabIndex = 145;
		CountLabel.Text = Module1.gn<string>(3297316608u);
		CountLabel.TextAlign = ContentAlignment.MiddleCenter;

		SizeLabel.AutoSize = true;
		SizeLabel.BackColor = Color.Transparent;
		SizeLabel.Font = new Font(Module1.gj<string>(3463184403u), 6.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		SizeLabel.ForeColor = Color.FromArgb(209, 224, 232);
		SizeLabel.Location = new Point(96, 271);
		SizeLabel.Name = Module1.gm<string>(1700119927u);
		SizeLabel.Size = new Size(49, 12);
		SizeLabel.TabIndex = 146;
		SizeLabel.Text = Module1.gm<string>(1424686478u);
		SizeLabel.TextAlign = ContentAlignment.MiddleCenter;

		TrayImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gm<string>(207814750u));
		TrayImages.TransparentColor = Color.Transparent;
		TrayImages.Images.SetKeyName(0, Module1.gl<string>(987349289u));

		ToolImagesA.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gm<string>(1849316272u));
		ToolImagesA.TransparentColor = Color.Transparent;
		ToolImagesA.Images.SetKeyName(0, Module1.gn<string>(1880742253u));
		ToolImagesA.Images.SetKeyName(1, Module1.gm<string>(526757534u));
		ToolImagesA.Images.SetKeyName(2, Module1.gl<string>(15782265u));
		ToolImagesA.Images.SetKeyName(3, Module1.gj<string>(2686656257u));
		ToolImagesA.Images.SetKeyName(4, Module1.gk<string>(3405869306u));
		ToolImagesA.Images.SetKeyName(5, Module1.gj<string>(3049534803u));
		ToolImagesA.Images.SetKeyName(6, Module1.gn<string>(2285477783u));
		ToolImagesA.Images.SetKeyName(7, Module1.gm<string>(2399266212u));

		ToolImagesB.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gl<string>(3997499327u));
		ToolImagesB.TransparentColor = Color.Transparent;
		ToolImagesB.Images.SetKeyName(0, Module1.gj<string>(3040369379u));
		ToolImagesB.Images.SetKeyName(1, Module1.gl<string>(233583533u));
		ToolImagesB.Images.SetKeyName(2, Module1.gm<string>(1501337268u));
		ToolImagesB.Images.SetKeyName(3, Module1.gm<string>(140453135u));
		ToolImagesB.Images.SetKeyName(4, Module1.gj<string>(895177087u));
		ToolImagesB.Images.SetKeyName(5, Module1.gj<string>(2505216984u));
		ToolImagesB.Images.SetKeyName(6, Module1.gj<string>(1253472921u));
		ToolImagesB.Images.SetKeyName(7, Module1.gn<string>(1071271193u));
		ToolImagesB.Images.SetKeyName(8, Module1.gm<string>(3373845946u));
		ToolImagesB.Images.SetKeyName(9, Module1.gm<string>(2012961813u));
		ToolImagesB.Images.SetKeyName(10, Module1.gm<string>(3199856444u));
		ToolImagesB.Images.SetKeyName(11, Module1.gm<string>(1838972311u));

		PathLabel.AutoSize = true;
		PathLabel.BackColor = Color.Transparent;
		PathLabel.Font = new Font(Module1.gj<string>(3463184403u), 6.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		PathLabel.ForeColor = Color.FromArgb(200, 20, 20);
		PathLabel.Location = new Point(71, 507);
		PathLabel.Name = Module1.gk<string>(2821588325u);
		PathLabel.Size = new Size(69, 12);
		PathLabel.TabIndex = 150;
		PathLabel.Text = Module1.gj<string>(3747795623u);
		PathLabel.TextAlign = ContentAlignment.MiddleCenter;

		NameLabel.BackColor = Color.Transparent;
		NameLabel.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		NameLabel.ForeColor = Color.DimGray;
		NameLabel.Location = new Point(40, 542);
		NameLabel.Name = Module1.gj<string>(1447152345u);
		NameLabel.Size = new Size(138, 13);
		NameLabel.TabIndex = 148;
		NameLabel.Text = Module1.gk<string>(3135494853u);
		NameLabel.TextAlign = ContentAlignment.MiddleCenter;

		RetryLink.AutoSize = true;
		RetryLink.BackColor = Color.Transparent;
		RetryLink.Font = new Font(Module1.gm<string>(2397270549u), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		RetryLink.LinkBehavior = LinkBehavior.HoverUnderline;
		RetryLink.LinkColor = Color.FromArgb(14, 121, 196);
		RetryLink.Location = new Point(53, 528);
		RetryLink.Name = Module1.gm<string>(1206132855u);
		RetryLink.Size = new Size(120, 16);
		RetryLink.TabIndex = 147;
		RetryLink.TabStop = true;
		RetryLink.Text = Module1.gj<string>(1460056183u);
		RetryLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnFirstLinkClicked);

		LoadingPicture.Image = (Image)resources.GetObject(Module1.gk<string>(1059567517u));
		LoadingPicture.Location = new Point(36, 503);
		LoadingPicture.Name = Module1.gj<string>(2510160918u);
		LoadingPicture.Size = new Size(138, 54);
		LoadingPicture.TabIndex = 132;
		LoadingPicture.TabStop = false;

		DetailLabel.AutoSize = true;
		DetailLabel.BackColor = Color.Transparent;
		DetailLabel.Font = new Font(Module1.gl<string>(3218814380u), 6.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		DetailLabel.ForeColor = Color.FromArgb(14, 121, 196);
		DetailLabel.Location = new Point(63, 595);
		DetailLabel.Name = Module1.gl<string>(2597108811u);
		DetailLabel.Size = new Size(111, 12);
		DetailLabel.TabIndex = 136;
		DetailLabel.Text = Module1.gk<string>(4189471484u);
		DetailLabel.TextAlign = ContentAlignment.MiddleCenter;

		BuildLabel.AutoSize = true;
		BuildLabel.BackColor = Color.Transparent;
		BuildLabel.Font = new Font(Module1.gm<string>(1161706562u), 6.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		BuildLabel.ForeColor = Color.FromArgb(14, 121, 196);
		BuildLabel.Location = new Point(72, 584);
		BuildLabel.Name = Module1.gn<string>(2631553337u);
		BuildLabel.Size = new Size(55, 12);
		BuildLabel.TabIndex = 135;
		BuildLabel.Text = Module1.gm<string>(3923795886u);
		BuildLabel.TextAlign = ContentAlignment.MiddleCenter;

		ThumbnailPicture.Cursor = Cursors.Hand;
		ThumbnailPicture.Image = (Image)resources.GetObject(Module1.gl<string>(1025590394u));
		ThumbnailPicture.Location = new Point(170, 318);
		ThumbnailPicture.Name = Module1.gk<string>(379377133u);
		ThumbnailPicture.Size = new Size(15, 15);
		ThumbnailPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		ThumbnailPicture.TabIndex = 156;
		ThumbnailPicture.TabStop = false;
		ThumbnailPicture.Click += new EventHandler(OnSettingsChanged);

		PreviewPicture.BackColor = Color.Transparent;
		PreviewPicture.Image = (Image)resources.GetObject(Module1.gn<string>(3581130688u));
		PreviewPicture.Location = new Point(41, 501);
		PreviewPicture.Name = Module1.gm<string>(2665548314u);
		PreviewPicture.Size = new Size(23, 23);
		PreviewPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		PreviewPicture.TabIndex = 157;
		PreviewPicture.TabStop = false;

		GridImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gl<string>(2930483337u));
		GridImages.TransparentColor = Color.White;
		GridImages.Images.SetKeyName(0, Module1.gn<string>(226075198u));
		GridImages.Images.SetKeyName(1, Module1.gj<string>(4101508745u));
		GridImages.Images.SetKeyName(2, Module1.gn<string>(3647288611u));
		GridImages.Images.SetKeyName(3, Module1.gl<string>(4092948293u));
		GridImages.Images.SetKeyName(4, Module1.gm<string>(3767443857u));
		GridImages.Images.SetKeyName(5, Module1.gj<string>(346276556u));

		NavImagesA.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gl<string>(3623072942u));
		NavImagesA.TransparentColor = Color.Transparent;
		NavImagesA.Images.SetKeyName(0, Module1.gn<string>(557008609u));
		NavImagesA.Images.SetKeyName(1, Module1.gk<string>(1965762542u));
		NavImagesA.Images.SetKeyName(2, Module1.gl<string>(2651505918u));
		NavImagesA.Images.SetKeyName(3, Module1.gk<string>(1504074408u));
		NavImagesA.Images.SetKeyName(4, Module1.gm<string>(3168824561u));
		NavImagesA.Images.SetKeyName(5, Module1.gl<string>(2839947357u));
		NavImagesA.Images.SetKeyName(6, Module1.gj<string>(1053702800u));
		NavImagesA.Images.SetKeyName(7, Module1.gl<string>(1178247221u));
		NavImagesA.Images.SetKeyName(8, Module1.gj<string>(2477720712u));
		NavImagesA.Images.SetKeyName(9, Module1.gm<string>(1334641278u));
		NavImagesA.Images.SetKeyName(10, Module1.gm<string>(186072042u));
		NavImagesA.Images.SetKeyName(11, Module1.gj<string>(1407415922u));
		NavImagesA.Images.SetKeyName(12, Module1.gm<string>(4143404295u));
		NavImagesA.Images.SetKeyName(13, Module1.gj<string>(4269199882u));
		NavImagesA.Images.SetKeyName(14, Module1.gn<string>(1761695903u));

		NavImagesB.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gm<string>(3245475351u));
		NavImagesB.TransparentColor = Color.Transparent;
		NavImagesB.Images.SetKeyName(0, Module1.gm<string>(3882420042u));

		IconImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gm<string>(3332470102u));
		IconImages.TransparentColor = Color.Transparent;
		IconImages.Images.SetKeyName(0, Module1.gm<string>(823016733u));
		IconImages.Images.SetKeyName(1, Module1.gn<string>(749857078u));
		IconImages.Images.SetKeyName(2, Module1.gk<string>(3211052854u));

		HelpTooltip.BackColor = Color.White;

		AboutLink.Cursor = Cursors.Hand;
		AboutLink.Image = (Image)resources.GetObject(Module1.gn<string>(916499908u));
		AboutLink.Location = new Point(805, 15);
		AboutLink.Name = Module1.gn<string>(1587886026u);
		AboutLink.Size = new Size(72, 25);
		AboutLink.SizeMode = PictureBoxSizeMode.AutoSize;
		AboutLink.TabIndex = 158;
		AboutLink.TabStop = false;
		AboutLink.MouseClick += new MouseEventHandler(OnMouseUpClick);
		AboutLink.MouseEnter += new EventHandler(ShowLinkUnderline);
		AboutLink.MouseLeave += new EventHandler(HideLinkUnderline);

		HelpLink3.AutoSize = true;
		HelpLink3.Font = new Font(Module1.gk<string>(2525027277u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		HelpLink3.LinkBehavior = LinkBehavior.HoverUnderline;
		HelpLink3.LinkColor = Color.FromArgb(14, 121, 196);
		HelpLink3.Location = new Point(826, 21);
		HelpLink3.Name = Module1.gk<string>(746827200u);
		HelpLink3.Size = new Size(31, 13);
		HelpLink3.TabIndex = 14;
		HelpLink3.TabStop = true;
		HelpLink3.Text = Module1.gl<string>(2329941509u);
		HelpLink3.LinkClicked += new LinkLabelLinkClickedEventHandler(OnSecondLinkClicked);

		BadgePicture.Image = (Image)resources.GetObject(Module1.gm<string>(353822818u));
		BadgePicture.Location = new Point(698, 19);
		BadgePicture.Name = Module1.gl<string>(1451839306u);
		BadgePicture.Size = new Size(58, 19);
		BadgePicture.TabIndex = 161;
		BadgePicture.TabStop = false;
		BadgePicture.Tag = Module1.gk<string>(3837868074u);
		BadgePicture.Visible = false;

		HeaderPicture.Cursor = Cursors.Hand;
		HeaderPicture.Image = (Image)resources.GetObject(Module1.gk<string>(337844868u));
		HeaderPicture.Location = new Point(767, 15);
		HeaderPicture.Name = Module1.gl<string>(3625529435u);
		HeaderPicture.Size = new Size(25, 25);
		HeaderPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		HeaderPicture.TabIndex = 159;
		HeaderPicture.TabStop = false;
		HeaderPicture.MouseClick += new MouseEventHandler(HandleLogLinkClick);
		HeaderPicture.MouseEnter += new EventHandler(OnBlankLoad);
		HeaderPicture.MouseLeave += new EventHandler(OnBlankShown);

		OverlayImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gl<string>(3123837762u));
		OverlayImages.TransparentColor = Color.Transparent;
		OverlayImages.Images.SetKeyName(0, Module1.gm<string>(1143014303u));
		OverlayImages.Images.SetKeyName(1, Module1.gk<string>(1191334091u));
		OverlayImages.Images.SetKeyName(2, Module1.gl<string>(333945485u));
		OverlayImages.Images.SetKeyName(3, Module1.gj<string>(132758299u));
		OverlayImages.Images.SetKeyName(4, Module1.gm<string>(3990102715u));
		OverlayImages.Images.SetKeyName(5, Module1.gn<string>(511764378u));

		HeaderBox.Image = (Image)resources.GetObject(Module1.gl<string>(3380234396u));
		HeaderBox.Location = new Point(737, 19);
		HeaderBox.Name = Module1.gj<string>(670985421u);
		HeaderBox.Size = new Size(19, 19);
		HeaderBox.TabIndex = 173;
		HeaderBox.TabStop = false;
		HeaderBox.Tag = Module1.gm<string>(517606187u);
		HeaderBox.Visible = false;

		FooterBox.Image = (Image)resources.GetObject(Module1.gk<string>(4011836275u));
		FooterBox.Location = new Point(698, 19);
		FooterBox.Name = Module1.gj<string>(1043029391u);
		FooterBox.Size = new Size(58, 19);
		FooterBox.TabIndex = 174;
		FooterBox.TabStop = false;
		FooterBox.Tag = Module1.gj<string>(3000994178u);
		FooterBox.Visible = false;

		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.White;
		this.BackgroundImageLayout = ImageLayout.None;
		this.ClientSize = new Size(914, 693);
		this.Controls.Add(FooterBox);
		this.Controls.Add(ActionButton);
		this.Controls.Add(OpenSourceLink);
		this.Controls.Add(VersionLink);
		this.Controls.Add(BuildLabel);
		this.Controls.Add(SubtitleLabel);
		this.Controls.Add(BackLink);
		this.Controls.Add(SettingsLink);
		this.Controls.Add(TitleLabel);
		this.Controls.Add(HelpLink);
		this.Controls.Add(CloseButtonPicture);
		this.Controls.Add(MinimizeButtonPicture);
		this.Controls.Add(ShowStartLink);
		this.Controls.Add(CancelLink);
		this.Controls.Add(ExitLink2);
		this.Controls.Add(ExportLink);
		this.Controls.Add(ContentPanel);
		this.Controls.Add(HeaderPicture);
		this.Controls.Add(HeaderBox);
		this.Controls.Add(BadgePicture);
		this.Controls.Add(HelpLink3);
		this.Controls.Add(AboutLink);
		this.Controls.Add(PrimaryButton);
		this.Controls.Add(ThumbnailPicture);
		this.Controls.Add(SecondaryButton);
		this.Controls.Add(CountLabel);
		this.Controls.Add(DetailLabel);
		this.Controls.Add(PreviewPicture);
		this.Controls.Add(PathLabel);
		this.Controls.Add(SizeLabel);
		this.Controls.Add(NameLabel);
		this.Controls.Add(SpinnerPicture);
		this.Controls.Add(RetryLink);
		this.Controls.Add(IconPicture);
		this.Controls.Add(LoadingPicture);
		this.DoubleBuffered = true;
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.Icon = (Icon)resources.GetObject(Module1.gj<string>(128175587u));
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.Name = Module1.gk<string>(1452534817u);
		this.StartPosition = FormStartPosition.Manual;
		this.Tag = Module1.gk<string>(1894709286u);
		this.Text = Module1.gj<string>(3883407776u);
		this.Activated += new EventHandler(OnStopClick);
		this.Deactivate += new EventHandler(OnHostTick);
		this.FormClosing += new FormClosingEventHandler(HandleFormClosing);
		this.Load += new EventHandler(OnEmptyEvent);
		this.Shown += new EventHandler(HandleFormLoad);
		this.KeyDown += new KeyEventHandler(HandleAltArrowKey);
		this.MouseDown += new MouseEventHandler(OnTitleBarMouseDown);

		ContentPanel.ResumeLayout(false);
		ContentPanel.PerformLayout();
		LeftPanel.ResumeLayout(false);
		LeftPanel.PerformLayout();
		((ISupportInitialize)AccentPicture).EndInit();
		((ISupportInitialize)BottomPicture).EndInit();
		((ISupportInitialize)GlowPicture).EndInit();
		RightPanel.ResumeLayout(false);
		RightPanel.PerformLayout();
		((ISupportInitialize)CursorPicture).EndInit();
		((ISupportInitialize)ArrowPicture).EndInit();
		ResultsPanel.ResumeLayout(false);
		((ISupportInitialize)ThumbnailBox).EndInit();
		((ISupportInitialize)IconPicture2).EndInit();
		((ISupportInitialize)OptionPicture2).EndInit();
		((ISupportInitialize)ToggleOnPicture).EndInit();
		((ISupportInitialize)OptionPicture4).EndInit();
		((ISupportInitialize)BorderPicture).EndInit();
		((ISupportInitialize)EdgePicture).EndInit();
		((ISupportInitialize)DividerPicture).EndInit();
		((ISupportInitialize)HighlightPicture).EndInit();
		((ISupportInitialize)ResetPicture).EndInit();
		((ISupportInitialize)DockPicture).EndInit();
		OverlayPanel.ResumeLayout(false);
		((ISupportInitialize)BannerPicture).EndInit();
		((ISupportInitialize)FillerPicture).EndInit();
		BottomPanel.ResumeLayout(false);
		((ISupportInitialize)Grid).EndInit();
		GridContextMenu.ResumeLayout(false);
		((ISupportInitialize)CheckPicture).EndInit();
		((ISupportInitialize)ErrorPicture).EndInit();
		((ISupportInitialize)LogoBadge).EndInit();
		FooterPanel.ResumeLayout(false);
		((ISupportInitialize)CloseButtonPicture).EndInit();
		((ISupportInitialize)MinimizeButtonPicture).EndInit();
		((ISupportInitialize)IconPicture).EndInit();
		((ISupportInitialize)SpinnerPicture).EndInit();
		((ISupportInitialize)LoadingPicture).EndInit();
		((ISupportInitialize)ThumbnailPicture).EndInit();
		((ISupportInitialize)PreviewPicture).EndInit();
		((ISupportInitialize)AboutLink).EndInit();
		((ISupportInitialize)BadgePicture).EndInit();
		((ISupportInitialize)HeaderPicture).EndInit();
		((ISupportInitialize)HeaderBox).EndInit();
		((ISupportInitialize)FooterBox).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
