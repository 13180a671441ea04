/*
 * Builds the form's controls, sets their layout and wires their event handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class ContactSheetForm : Form
{
    /// <summary>
    /// Layout stays suspended until every control is configured and added.
    /// </summary>
    void InitializeComponent()
    {
        components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactSheetForm));
        CancelLink = new LinkLabel();
        OkLink = CreateLinkLabel();
        OuterPanel = CreatePanel();
        VideoPanel = CreatePanel();
        PlayButton = new Button();
        StepBackButton = CreateButton();
        seekBar = CreateTrackBar();
        ZoomButton = new Button();
        CursorBox = CreatePictureBox();
        ThumbMenu = CreateContextMenu(components);
        CopyMenuItem = CreateMenuItem();
        MenuSeparator1 = CreateSeparator();
        MenuItemLoad = CreateMenuItem();
        MenuSeparator2 = CreateSeparator();
        MenuItemSave = CreateMenuItem();
        MenuItemOpen = CreateMenuItem();
        MenuItemExport = CreateMenuItem();
        MenuItemClose = CreateMenuItem();
        BottomPanel = CreatePanel();
        LeftButton = CreateButton();
        RefreshTimer = CreateTimer(components);
        SaveDialog = CreateSaveFileDialog();
        StatusLabel = CreateLabel();
        PrevButton = CreateButton();
        NextButton = CreateButton();
        RewindButton = CreateButton();
        ForwardButton = CreateButton();
        FooterLeftButton = CreateButton();
        FooterButton = CreateButton();
        FooterLabel = CreateLabel();
        OpenDialog = CreateOpenFileDialog();
        FooterPanel = CreatePanel();
        ExitButton = CreateButton();
        HelpButton = CreateButton();
        FooterRightButton = CreateButton();
        AccentBox = CreatePictureBox();
        SuspendControlLayout(OuterPanel);
        BeginInitialize(seekBar);
        BeginInitialize(CursorBox);
        SuspendControlLayout(ThumbMenu);
        SuspendControlLayout(BottomPanel);
        SuspendControlLayout(FooterPanel);
        BeginInitialize(AccentBox);
        SuspendParentLayout(this);

        SetFont(CancelLink, CreateFont(Module1.gj<string>(596817731u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204));
        SetLinkBehavior(CancelLink, LinkBehavior.HoverUnderline);
        SetLinkColor(CancelLink, Color.FromArgb(14, 121, 196));
        CancelLink.Location = new Point(12, 542);
        CancelLink.Name = Module1.gm<string>(3379143795u);
        CancelLink.Size = new Size(99, 13);
        CancelLink.TabIndex = 4;
        CancelLink.TabStop = true;
        CancelLink.Text = Module1.gl<string>(2499321439u);
        CancelLink.TextAlign = ContentAlignment.MiddleLeft;
        CancelLink.LinkClicked += OnCancelLinkClicked;

        OkLink.Font = new Font(Module1.gl<string>(4190381404u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        OkLink.LinkBehavior = LinkBehavior.HoverUnderline;
        OkLink.LinkColor = Color.FromArgb(14, 121, 196);
        OkLink.Location = new Point(560, 542);
        OkLink.Name = Module1.gj<string>(43334488u);
        OkLink.Size = new Size(99, 13);
        OkLink.TabIndex = 5;
        OkLink.TabStop = true;
        OkLink.Text = Module1.gn<string>(1919737786u);
        OkLink.TextAlign = ContentAlignment.MiddleRight;
        OkLink.LinkClicked += OnOkLinkClicked;

        OuterPanel.Controls.Add(VideoPanel);
        OuterPanel.Location = new Point(15, 13);
        OuterPanel.Name = Module1.gl<string>(3691146224u);
        OuterPanel.Size = new Size(644, 404);
        OuterPanel.TabIndex = 11;
        OuterPanel.Paint += OnPanelPaint;

        VideoPanel.Location = new Point(2, 2);
        VideoPanel.Name = Module1.gk<string>(753832742u);
        VideoPanel.Size = new Size(640, 400);
        VideoPanel.TabIndex = 16;

        PlayButton.Cursor = Cursors.Hand;
        PlayButton.FlatAppearance.BorderColor = Color.Gray;
        PlayButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        PlayButton.FlatStyle = FlatStyle.Flat;
        PlayButton.ForeColor = Color.DimGray;
        PlayButton.Location = new Point(23, 461);
        PlayButton.Name = Module1.gk<string>(1504242783u);
        PlayButton.Size = new Size(100, 63);
        PlayButton.TabIndex = 17;
        PlayButton.TabStop = false;
        PlayButton.Text = Module1.gm<string>(1691495973u);
        PlayButton.UseVisualStyleBackColor = true;
        PlayButton.Click += OnRefreshTick;
        PlayButton.Enter += ResetSeekBar;

        StepBackButton.Cursor = Cursors.Hand;
        StepBackButton.FlatAppearance.BorderColor = Color.Gray;
        StepBackButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        StepBackButton.FlatStyle = FlatStyle.Flat;
        StepBackButton.ForeColor = Color.DimGray;
        StepBackButton.Location = new Point(114, 17);
        StepBackButton.Name = Module1.gj<string>(1153195090u);
        StepBackButton.Size = new Size(75, 41);
        StepBackButton.TabIndex = 20;
        StepBackButton.TabStop = false;
        StepBackButton.Text = Module1.gj<string>(4196418323u);
        StepBackButton.UseVisualStyleBackColor = true;
        StepBackButton.Click += UpdateSliderPosition;
        StepBackButton.Enter += ResetSeekBar;

        seekBar.Cursor = Cursors.Hand;
        seekBar.LargeChange = 1;
        seekBar.Location = new Point(7, 420);
        seekBar.Maximum = 600;
        seekBar.Name = Module1.gl<string>(480272282u);
        seekBar.Size = new Size(662, 45);
        seekBar.TabIndex = 21;
        seekBar.TabStop = false;
        seekBar.TickStyle = TickStyle.None;
        seekBar.Scroll += SeekToSliderPosition;

        ZoomButton.BackColor = Color.White;
        ZoomButton.Cursor = Cursors.Hand;
        ZoomButton.FlatAppearance.BorderColor = Color.Gray;
        ZoomButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        ZoomButton.FlatStyle = FlatStyle.Flat;
        ZoomButton.Font = new Font(Module1.gk<string>(2525027277u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ZoomButton.ForeColor = Color.DimGray;
        ZoomButton.Location = new Point(538, 457);
        ZoomButton.Name = Module1.gn<string>(2207558615u);
        ZoomButton.Size = new Size(122, 69);
        ZoomButton.TabIndex = 22;
        ZoomButton.TabStop = false;
        ZoomButton.Text = Module1.gl<string>(2146649230u);
        ZoomButton.UseVisualStyleBackColor = false;
        ZoomButton.Click += CaptureThumbnails;
        ZoomButton.Enter += ResetSeekBar;

        CursorBox.Cursor = Cursors.Hand;
        CursorBox.Image = (Image)resources.GetObject(Module1.gn<string>(3455358491u));
        CursorBox.Location = new Point(674, 55);
        CursorBox.Name = Module1.gk<string>(1877696418u);
        CursorBox.Size = new Size(52, 32);
        CursorBox.SizeMode = PictureBoxSizeMode.AutoSize;
        CursorBox.TabIndex = 135;
        CursorBox.TabStop = false;
        CursorBox.Visible = false;
        CursorBox.Click += OnPreviewClick;
        CursorBox.MouseClick += HandleBoxMiddleClick;
        CursorBox.MouseDown += HandlePageRightClick;

        ThumbMenu.Items.AddRange(new ToolStripItem[]
        {
            CopyMenuItem,
            MenuSeparator1,
            MenuItemLoad,
            MenuSeparator2,
            MenuItemSave,
            MenuItemOpen,
            MenuItemExport,
            MenuItemClose
        });
        ThumbMenu.Name = Module1.gn<string>(3391075668u);
        ThumbMenu.Size = new Size(153, 148);

        CopyMenuItem.Name = Module1.gk<string>(1579299797u);
        CopyMenuItem.ShortcutKeyDisplayString = Module1.gm<string>(4044597313u);
        CopyMenuItem.Size = new Size(152, 22);
        CopyMenuItem.Text = Module1.gj<string>(1860621334u);
        CopyMenuItem.Click += ResetPageGrid;

        MenuSeparator1.Name = Module1.gn<string>(2286175532u);
        MenuSeparator1.Size = new Size(149, 6);

        MenuItemLoad.Name = Module1.gk<string>(179891699u);
        MenuItemLoad.ShortcutKeyDisplayString = Module1.gk<string>(2800740074u);
        MenuItemLoad.Size = new Size(152, 22);
        MenuItemLoad.Text = Module1.gm<string>(2414908022u);
        MenuItemLoad.Click += LoadImages;

        MenuSeparator2.Name = Module1.gm<string>(1266338786u);
        MenuSeparator2.Size = new Size(149, 6);

        MenuItemSave.Name = Module1.gj<string>(1648791673u);
        MenuItemSave.Size = new Size(152, 22);
        MenuItemSave.Text = Module1.gj<string>(215608337u);
        MenuItemSave.Click += ExportPageImage;

        MenuItemOpen.Name = Module1.gm<string>(1951952833u);
        MenuItemOpen.Size = new Size(152, 22);
        MenuItemOpen.Text = Module1.gj<string>(1458186976u);
        MenuItemOpen.Click += ExportPageImage;

        MenuItemExport.Name = Module1.gl<string>(1593843552u);
        MenuItemExport.Size = new Size(152, 22);
        MenuItemExport.Text = Module1.gk<string>(3691256817u);
        MenuItemExport.Click += ExportPageImage;

        MenuItemClose.Name = Module1.gn<string>(1745927909u);
        MenuItemClose.Size = new Size(152, 22);
        MenuItemClose.Text = Module1.gm<string>(2926532567u);
        MenuItemClose.Click += ExportPageImage;

        BottomPanel.Controls.Add(StepBackButton);
        BottomPanel.Location = new Point(15, 454);
        BottomPanel.Name = Module1.gm<string>(1990278228u);
        BottomPanel.Size = new Size(197, 77);
        BottomPanel.TabIndex = 137;
        BottomPanel.Paint += OnPanelPaint;

        LeftButton.Cursor = Cursors.Hand;
        LeftButton.FlatAppearance.BorderColor = Color.Gray;
        LeftButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        LeftButton.FlatStyle = FlatStyle.Flat;
        LeftButton.ForeColor = Color.DimGray;
        LeftButton.Location = new Point(674, 13);
        LeftButton.Margin = new Padding(1);
        LeftButton.Name = Module1.gk<string>(1835330554u);
        LeftButton.Size = new Size(68, 38);
        LeftButton.TabIndex = 21;
        LeftButton.TabStop = false;
        LeftButton.Text = Module1.gk<string>(4051532967u);
        LeftButton.UseVisualStyleBackColor = true;
        LeftButton.Click += LoadPageGrid;
        LeftButton.Enter += ResetSeekBar;

        RefreshTimer.Tick += UpdatePlaybackPosition;

        StatusLabel.BackColor = Color.Transparent;
        StatusLabel.Font = new Font(Module1.gn<string>(419842016u), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
        StatusLabel.ForeColor = Color.DimGray;
        StatusLabel.Location = new Point(539, 442);
        StatusLabel.Name = Module1.gl<string>(438393814u);
        StatusLabel.Size = new Size(121, 12);
        StatusLabel.TabIndex = 138;
        StatusLabel.Text = Module1.gl<string>(1755027394u);
        StatusLabel.TextAlign = ContentAlignment.MiddleCenter;

        PrevButton.Cursor = Cursors.Hand;
        PrevButton.FlatAppearance.BorderColor = Color.Gray;
        PrevButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        PrevButton.FlatStyle = FlatStyle.Flat;
        PrevButton.ForeColor = Color.DimGray;
        PrevButton.Location = new Point(55, 25);
        PrevButton.Margin = new Padding(0);
        PrevButton.Name = Module1.gn<string>(879120473u);
        PrevButton.Size = new Size(40, 23);
        PrevButton.TabIndex = 139;
        PrevButton.TabStop = false;
        PrevButton.Text = Module1.gm<string>(2259083386u);
        PrevButton.UseVisualStyleBackColor = true;
        PrevButton.Click += SetSpeedNormal;
        PrevButton.Enter += ResetSeekBar;

        NextButton.Cursor = Cursors.Hand;
        NextButton.FlatAppearance.BorderColor = Color.Gray;
        NextButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        NextButton.FlatStyle = FlatStyle.Flat;
        NextButton.ForeColor = Color.DimGray;
        NextButton.Location = new Point(102, 10);
        NextButton.Margin = new Padding(0);
        NextButton.Name = Module1.gm<string>(3832282416u);
        NextButton.Size = new Size(40, 23);
        NextButton.TabIndex = 140;
        NextButton.TabStop = false;
        NextButton.Text = Module1.gj<string>(4001230914u);
        NextButton.UseVisualStyleBackColor = true;
        NextButton.Click += SetSpeedDouble;
        NextButton.Enter += ResetSeekBar;

        RewindButton.Cursor = Cursors.Hand;
        RewindButton.FlatAppearance.BorderColor = Color.Gray;
        RewindButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        RewindButton.FlatStyle = FlatStyle.Flat;
        RewindButton.ForeColor = Color.DimGray;
        RewindButton.Location = new Point(102, 39);
        RewindButton.Margin = new Padding(0);
        RewindButton.Name = Module1.gl<string>(1943468833u);
        RewindButton.Size = new Size(40, 23);
        RewindButton.TabIndex = 141;
        RewindButton.TabStop = false;
        RewindButton.Text = Module1.gk<string>(1402830799u);
        RewindButton.UseVisualStyleBackColor = true;
        RewindButton.Click += SetSpeedFivefold;
        RewindButton.Enter += ResetSeekBar;

        ForwardButton.Cursor = Cursors.Hand;
        ForwardButton.FlatAppearance.BorderColor = Color.Gray;
        ForwardButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        ForwardButton.FlatStyle = FlatStyle.Flat;
        ForwardButton.ForeColor = Color.DimGray;
        ForwardButton.Location = new Point(148, 10);
        ForwardButton.Margin = new Padding(0);
        ForwardButton.Name = Module1.gn<string>(133932236u);
        ForwardButton.Size = new Size(40, 23);
        ForwardButton.TabIndex = 142;
        ForwardButton.TabStop = false;
        ForwardButton.Text = Module1.gl<string>(281768697u);
        ForwardButton.UseVisualStyleBackColor = true;
        ForwardButton.Click += SetSpeedTenfold;
        ForwardButton.Enter += ResetSeekBar;

        FooterLeftButton.Cursor = Cursors.Hand;
        FooterLeftButton.FlatAppearance.BorderColor = Color.Gray;
        FooterLeftButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        FooterLeftButton.FlatStyle = FlatStyle.Flat;
        FooterLeftButton.ForeColor = Color.DimGray;
        FooterLeftButton.Location = new Point(457, 471);
        FooterLeftButton.Margin = new Padding(1);
        FooterLeftButton.Name = Module1.gm<string>(2722038575u);
        FooterLeftButton.Size = new Size(75, 41);
        FooterLeftButton.TabIndex = 143;
        FooterLeftButton.TabStop = false;
        FooterLeftButton.Text = Module1.gm<string>(1004161919u);
        FooterLeftButton.UseVisualStyleBackColor = true;
        FooterLeftButton.Click += LayoutViewer;
        FooterLeftButton.Enter += ResetSeekBar;

        FooterButton.Cursor = Cursors.Hand;
        FooterButton.FlatAppearance.BorderColor = Color.Gray;
        FooterButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        FooterButton.FlatStyle = FlatStyle.Flat;
        FooterButton.ForeColor = Color.DimGray;
        FooterButton.Location = new Point(674, 91);
        FooterButton.Margin = new Padding(1);
        FooterButton.Name = Module1.gj<string>(604294559u);
        FooterButton.Size = new Size(68, 38);
        FooterButton.TabIndex = 144;
        FooterButton.TabStop = false;
        FooterButton.Text = Module1.gn<string>(3688415793u);
        FooterButton.UseVisualStyleBackColor = true;
        FooterButton.Click += RunSlideshow;
        FooterButton.Enter += ResetSeekBar2;

        FooterLabel.AutoEllipsis = true;
        FooterLabel.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
        FooterLabel.ForeColor = Color.DimGray;
        FooterLabel.Location = new Point(672, 130);
        FooterLabel.Name = Module1.gn<string>(196083410u);
        FooterLabel.Size = new Size(70, 110);
        FooterLabel.TabIndex = 160;
        FooterLabel.Text = Module1.gj<string>(2214334456u);
        FooterLabel.TextAlign = ContentAlignment.TopCenter;

        OpenDialog.Multiselect = true;
        OpenDialog.SupportMultiDottedExtensions = true;

        FooterPanel.Controls.Add(ExitButton);
        FooterPanel.Controls.Add(HelpButton);
        FooterPanel.Controls.Add(PrevButton);
        FooterPanel.Controls.Add(NextButton);
        FooterPanel.Controls.Add(RewindButton);
        FooterPanel.Controls.Add(ForwardButton);
        FooterPanel.Location = new Point(227, 457);
        FooterPanel.Name = Module1.gm<string>(2115598374u);
        FooterPanel.Size = new Size(197, 71);
        FooterPanel.TabIndex = 138;
        FooterPanel.Paint += OnPanelPaint;

        ExitButton.Cursor = Cursors.Hand;
        ExitButton.FlatAppearance.BorderColor = Color.Gray;
        ExitButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        ExitButton.FlatStyle = FlatStyle.Flat;
        ExitButton.ForeColor = Color.DimGray;
        ExitButton.Location = new Point(9, 25);
        ExitButton.Margin = new Padding(0);
        ExitButton.Name = Module1.gn<string>(1874493555u);
        ExitButton.Size = new Size(40, 23);
        ExitButton.TabIndex = 143;
        ExitButton.TabStop = false;
        ExitButton.Text = Module1.gj<string>(1311720803u);
        ExitButton.UseVisualStyleBackColor = true;
        ExitButton.Click += ApplyFineStep;
        ExitButton.Enter += ResetSeekBar;

        HelpButton.Cursor = Cursors.Hand;
        HelpButton.FlatAppearance.BorderColor = Color.Gray;
        HelpButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        HelpButton.FlatStyle = FlatStyle.Flat;
        HelpButton.ForeColor = Color.DimGray;
        HelpButton.Location = new Point(148, 39);
        HelpButton.Margin = new Padding(0);
        HelpButton.Name = Module1.gn<string>(2881627882u);
        HelpButton.Size = new Size(40, 23);
        HelpButton.TabIndex = 144;
        HelpButton.TabStop = false;
        HelpButton.Text = Module1.gk<string>(2125719659u);
        HelpButton.UseVisualStyleBackColor = true;
        HelpButton.Click += ApplyDefaultStep;
        HelpButton.Enter += ResetSeekBar;

        FooterRightButton.Cursor = Cursors.Hand;
        FooterRightButton.FlatAppearance.BorderColor = Color.Gray;
        FooterRightButton.FlatAppearance.MouseDownBackColor = Color.LightGray;
        FooterRightButton.FlatStyle = FlatStyle.Flat;
        FooterRightButton.ForeColor = Color.DimGray;
        FooterRightButton.Location = new Point(674, 202);
        FooterRightButton.Margin = new Padding(1);
        FooterRightButton.Name = Module1.gj<string>(953424969u);
        FooterRightButton.Size = new Size(68, 38);
        FooterRightButton.TabIndex = 161;
        FooterRightButton.TabStop = false;
        FooterRightButton.Text = Module1.gm<string>(3484303412u);
        FooterRightButton.UseVisualStyleBackColor = true;
        FooterRightButton.Click += ReorderCues;
        FooterRightButton.Enter += ResetSeekBar;

        AccentBox.Cursor = Cursors.Hand;
        AccentBox.Image = (Image)resources.GetObject(Module1.gm<string>(3348111912u));
        AccentBox.Location = new Point(674, 258);
        AccentBox.Name = Module1.gn<string>(2812530261u);
        AccentBox.Size = new Size(124, 87);
        AccentBox.SizeMode = PictureBoxSizeMode.AutoSize;
        AccentBox.TabIndex = 162;
        AccentBox.TabStop = false;
        AccentBox.Visible = false;

        AcceptButton = OkLink;
        AutoScaleMode = AutoScaleMode.None;
        AutoScroll = true;
        BackColor = Color.White;
        CancelButton = CancelLink;
        ClientSize = new Size(827, 567);
        Controls.Add(OuterPanel);
        Controls.Add(CursorBox);
        Controls.Add(AccentBox);
        Controls.Add(FooterRightButton);
        Controls.Add(seekBar);
        Controls.Add(ZoomButton);
        Controls.Add(CancelLink);
        Controls.Add(FooterPanel);
        Controls.Add(StatusLabel);
        Controls.Add(PlayButton);
        Controls.Add(OkLink);
        Controls.Add(BottomPanel);
        Controls.Add(FooterLeftButton);
        Controls.Add(FooterButton);
        Controls.Add(FooterLabel);
        Controls.Add(LeftButton);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        KeyPreview = true;
        MaximizeBox = false;
        Name = Module1.gj<string>(4173504763u);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = Module1.gl<string>(3132837125u);
        KeyDown += HandleKeyNavigation;
        Load += CancelPendingDialog;
        Shown += ApplyLocalizedText;
        FormClosing += ReleaseResources;

        OuterPanel.ResumeLayout(false);
        ((ISupportInitialize)seekBar).EndInit();
        ((ISupportInitialize)CursorBox).EndInit();
        ThumbMenu.ResumeLayout(false);
        BottomPanel.ResumeLayout(false);
        FooterPanel.ResumeLayout(false);
        ((ISupportInitialize)AccentBox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
