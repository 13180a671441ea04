/*
 * A settings user control whose constructor makes sure a stored settings set exists, creates five
 * separate settings objects, and builds the designer controls. It then sets up tooltips, menu
 * icons, numeric ranges and file dialog filters. Timers and tooltips come from field initializers,
 * which run before the constructor body. The constructor then gathers the tooltips into a list and
 * attaches Popup handlers to them. While RefreshTimer runs, HandleRefreshTick adds up elapsed
 * milliseconds in the timer's Tag. Once the total passes 50 and PreviewPanel2 is set, it shows the
 * second preview and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;
public partial class SettingsPanel : UserControl {
    /// <summary>
    /// Each of the five settings fields gets its own new SettingsBean in the constructor, so they
    /// start out as five distinct objects rather than aliases of one instance.
    /// </summary>
    public SettingsBean DefaultSettings;
    public SettingsBean CurrentSettings;
    public SettingsBean WorkingSettings;
    public SettingsBean PreviewSettings;
    public SettingsBean SavedSettings;
    public Form OwnerForm;
    public Panel PreviewPanel;
    public PictureBox PreviewPicture;
    /// <summary>
    /// PreviewPanel2 and PreviewImage are public and are read by HandleRefreshTick. The reveal
    /// waits until PreviewPanel2 is non-null, so the timer keeps counting until some caller assigns
    /// it.
    /// </summary>
    public Panel PreviewPanel2;
    public PictureBox PreviewImage;
    /// <summary>
    /// Assigned in the constructor with a DesignerForm.BoardOptions delegate that wraps
    /// RefreshPreview.
    /// </summary>
    public DesignerForm Callbacks;
    /// <summary>
    /// Holds the 36 tooltip fields in numeric order once the constructor fills it. ResetToolTips
    /// and the Popup wiring both work over this list, so a tooltip left out of it gets neither.
    /// </summary>
    private List<ToolTip> ToolTips;
    private IContainer components;
    private ColorDialog BackColorDialog;
    private FontDialog TextFontDialog;
    private ColorDialog AccentColorDialog;
    private ColorDialog HighlightColorDialog;
    private ColorDialog BorderColorDialog;
    private OpenFileDialog ImageFileDialog;
    private OpenFileDialog CustomBGFileDialog;
    private FontDialog fontDialogTitle;
    private ColorDialog DetailsColorDialog;
    private ColorDialog ShadowColorDialog;
    private ColorDialog colorDialogHighlight;
    private ColorDialog GlowColorDialog;
    private ColorDialog ShadowContourColorDialog;
    private OpenFileDialog openFolderDialog;
    private SaveFileDialog saveImageDialog;
    private ContextMenuStrip quadMenu;
    private ToolStripMenuItem quadItemOne;
    private ToolStripMenuItem quadItemTwo;
    private ToolStripMenuItem quadItemThree;
    private ToolStripMenuItem quadItemFour;
    private ImageList gridImages;
    private ContextMenuStrip quintMenu;
    private ToolStripMenuItem quintItemOne;
    private ToolStripMenuItem quintItemTwo;
    private ToolStripMenuItem quintItemThree;
    private ToolStripMenuItem quintItemFour;
    private ToolStripMenuItem quintItemFive;
    private ContextMenuStrip quadSecondMenu;
    private ToolStripMenuItem quadSecondItemOne;
    private ToolStripMenuItem quadSecondItemTwo;
    private ToolStripMenuItem quadSecondItemThree;
    private ToolStripMenuItem quadSecondItemFour;
    private ImageList sextImages;
    private ContextMenuStrip sextMenu;
    private ToolStripMenuItem sextItemOne;
    private ToolStripMenuItem sextItemTwo;
    private ToolStripMenuItem sextItemThree;
    private ToolStripMenuItem sextItemFour;
    private ToolStripMenuItem sextItemFive;
    private ToolStripMenuItem sextItemSix;
    private LinkLabel linkOpenSource;
    private LinkLabel linkOpenFilter;
    private LinkLabel ResetLink;
    private LinkLabel DefaultLink;
    private LinkLabel SaveLink;
    private LinkLabel LoadLink;
    private LinkLabel ApplyLink;
    public Panel OptionsPanel;
    private LinkLabel linkResetDefaults;
    private Label labelTitle;
    private Panel panelDuration;
    private LinkLabel linkDuration;
    private CheckBox AutoFitCheck;
    private Label labelInterval;
    private NumericUpDown GapHeightUpDown;
    private NumericUpDown GapWidthUpDown;
    private Label labelColumns;
    private CheckBox AutoHeightCheckBox;
    private Label labelQuality;
    private NumericUpDown GridSpacing;
    private NumericUpDown HeightUpDown;
    private Label labelRows;
    private Label labelWidth;
    private Label labelHeight;
    private LinkLabel linkHeight;
    private CheckBox CustomBGCheckBox;
    public Panel ExtraOptionsPanel;
    private Panel ThumbnailPanel;
    private LinkLabel linkFormat;
    private LinkLabel linkOutput;
    private LinkLabel linkFolder;
    private LinkLabel linkFilename;
    private PictureBox LogoPreview;
    private Panel panelBackground;
    private LinkLabel linkBackground;
    private LinkLabel linkForeground;
    private PictureBox IconPreview;
    private LinkLabel linkAccent;
    private CheckBox AutoStart;
    private Panel panelAccent;
    private LinkLabel linkAccentB;
    private LinkLabel linkFontAlt;
    private LinkLabel linkFont;
    private Label labelFont;
    private CheckBox DropShadowCheckBox;
    private CheckBox ShadowContourCheckBox;
    private Label labelFontSize;
    private Panel panelFontSize;
    private NumericUpDown ShadowOffsetUpDown;
    private LinkLabel linkFontSizeAlt;
    private Label labelOpacity;
    private Label labelShadow;
    private Label labelOutline;
    private CheckBox CompactMode;
    private LinkLabel linkOutline;
    private Label labelOutlineWidth;
    private Panel panelSpacing;
    private TrackBar TimeOpacityTrackBar;
    private LinkLabel linkSpacing;
    private Label labelSpacing;
    private Label labelSpacingB;
    private TrackBar BrightnessSlider;
    private Panel panelMargin;
    private LinkLabel linkMargin;
    private Label labelMargin;
    private Label labelMarginB;
    private LinkLabel linkTimeFormat;
    private LinkLabel linkLabelAlpha;
    private CheckBox ShowBorder;
    private LinkLabel linkTime;
    private TrackBar WaterMarkOpacityTrackBar;
    private Label labelTime;
    private Label labelTimeB;
    private LinkLabel linkLabelPadding;
    private Label labelTimeC;
    private LinkLabel linkQuality;
    private LinkLabel linkLabelTitle;
    private Label labelQualityB;
    private Panel panelQuality;
    private Panel panelQualityB;
    private PictureBox BannerPreview;
    private LinkLabel linkCompression;
    private CheckBox EnableSounds;
    private Panel panelCompression;
    private LinkLabel linkCompressionB;
    private CheckBox DetailsDurationCheckBox;
    private LinkLabel linkCompressionC;
    private CheckBox DetailsResolutionCheckBox;
    private Label labelCompression;
    private CheckBox DetailsFileSizeCheckBox;
    private LinkLabel linkSmoothing;
    private CheckBox DetailsFileNameCheckBox;
    private Label labelSmoothing;
    private Label labelSmoothingB;
    private Panel panelSmoothing;
    private PictureBox CursorPreview;
    private LinkLabel linkLabelCounter;
    private Label labelSmoothingC;
    private CheckBox CutEdgesCheckBox;
    private Panel panelSmoothingB;
    private Label labelSmoothingD;
    private CheckBox AllowResize;
    private LinkLabel linkSmoothingC;
    private CheckBox ShowGridLines;
    private Panel panelSmoothingC;
    private LinkLabel linkSmoothingD;
    private Panel panelGroupA;
    private Panel panelDetails;
    private Panel panelBorder;
    private Panel panelGroupD;
    private Panel panelGroupE;
    private Panel panelGlow;
    private Panel panelGroupG;
    private Panel panelGroupH;
    private Panel panelGroupI;
    private CheckBox DetailsAudioCheckBox;
    private CheckBox AutoComplete;
    private CheckBox CustomTextCheck;
    private TextBox DetailsCommentTextBox;
    private Label labelOutputName;
    private CheckBox AsOriginalCheckBox;
    private CheckBox ConfirmExit;
    private ContextMenuStrip LinkContextMenu;
    private ToolStripMenuItem trayItemOne;
    private ToolStripMenuItem trayItemTwo;
    private ToolStripMenuItem trayItemThree;
    private PictureBox IconPreviewBox;
    private ImageList IconImages;
    private LinkLabel linkLabelFlicker;
    private Label labelTray;
    private CheckBox EnableCache;
    private NumericUpDown MarginUpDown;
    private Label labelTrayB;
    private Label labelTrayC;
    private LinkLabel PrevLink;
    private LinkLabel NextLink;
    private LinkLabel ColorLink;
    private LinkLabel linkTrayE;
    private PictureBox SourceImageBox;
    private NumericUpDown MaxSizeInput;
    private LinkLabel BorderLink;
    private LinkLabel FontLink;
    private PictureBox ResultImageBox;
    private PictureBox OverlayPictureBox;
    private RadioButton AutoRadio;
    private HoverLinkLabel ScaleLayout;
    private RadioButton ClassicStyle;
    private Label labelRadio;
    private Label labelRadioB;
    public ComboBox FormatCombo;
    private CheckBox CropCheck;
    public PictureBox PreviewImageA;
    public PictureBox PreviewImageB;
    public PictureBox PreviewImageC;
    public PictureBox PreviewImageD;
    public PictureBox PreviewImageE;
    private LinkLabel linkReset;
    private Panel panelReset;
    private Panel containerPanel;
    private LinkLabel linkResetB;
    private Panel panelResetC;
    private Label labelResetC;
    private Panel panelResetD;
    private Panel panelResetE;
    private Panel panelResetF;
    private Panel panelResetG;
    private CheckBox GrayScaleCheckBox;
    private Panel panelResetH;
    private Panel panelResetI;
    private NumericUpDown NotifyDelayInput;
    private Label labelResetA;
    private Label labelResetB;
    private CheckBox CaptureCheck;
    private NumericUpDown ColumnsInput;
    private NumericUpDown StepUpDown;
    public PictureBox ResetImage;
    public Panel ResetPanel;
    private CheckBox checkBoxReset;
    private CheckBox ConfirmDelete;
    private LinkLabel linkResetC;
    public PictureBox ExportImage;
    public PictureBox ExportImageB;
    public PictureBox BadgePictureBox;
    private CheckBox AnimatedPNGCheckBox;
    private NumericUpDown AnimatedTileNumUpDown;
    public PictureBox ImportImage;
    public PictureBox ImportImageB;
    public ComboBox AnimatedDurationComboBox;
    private Label labelLanguage;
    private Label labelLanguageB;
    private Label labelLanguageC;
    private Label labelLanguageD;
    public PictureBox AboutImage;
    /// <summary>
    /// C# field initializers cannot reference instance members, so CreateTimer and CreateToolTip
    /// must be static. These objects already exist when the constructor body puts them in ToolTips
    /// and configures RefreshTimer.
    /// </summary>
    private Timer RefreshTimer = CreateTimer();
    private Timer CleanupTimer = CreateTimer();
    private ToolTip toolTip01 = CreateToolTip();
    private ToolTip toolTip02 = CreateToolTip();
    private ToolTip toolTip03 = CreateToolTip();
    private ToolTip toolTip04 = CreateToolTip();
    private ToolTip toolTip05 = CreateToolTip();
    private ToolTip toolTip06 = CreateToolTip();
    private ToolTip toolTip07 = CreateToolTip();
    private ToolTip toolTip08 = CreateToolTip();
    private ToolTip toolTip09 = CreateToolTip();
    private ToolTip toolTip10 = CreateToolTip();
    private ToolTip toolTip11 = CreateToolTip();
    private ToolTip toolTip12 = CreateToolTip();
    private ToolTip toolTip13 = CreateToolTip();
    private ToolTip toolTip14 = CreateToolTip();
    private ToolTip toolTip15 = CreateToolTip();
    private ToolTip toolTip16 = CreateToolTip();
    private ToolTip toolTip17 = CreateToolTip();
    private ToolTip toolTip18 = CreateToolTip();
    private ToolTip toolTip19 = CreateToolTip();
    private ToolTip toolTip20 = CreateToolTip();
    private ToolTip toolTip21 = CreateToolTip();
    private ToolTip toolTip22 = CreateToolTip();
    private ToolTip toolTip23 = CreateToolTip();
    private ToolTip toolTip24 = CreateToolTip();
    private ToolTip toolTip25 = CreateToolTip();
    private ToolTip toolTip26 = CreateToolTip();
    private ToolTip toolTip27 = CreateToolTip();
    private ToolTip toolTip28 = CreateToolTip();
    private ToolTip toolTip29 = CreateToolTip();
    private ToolTip toolTip30 = CreateToolTip();
    private ToolTip toolTip31 = CreateToolTip();
    private ToolTip toolTip32 = CreateToolTip();
    private ToolTip toolTip33 = CreateToolTip();
    private ToolTip toolTip34 = CreateToolTip();
    private ToolTip toolTip35 = CreateToolTip();
    private ToolTip toolTip36 = CreateToolTip();

    /// <summary>
    /// Construction order matters here. The stored settings are loaded first, then the beans are
    /// created and InitializeComponent runs, then the tooltips, timer, menus, limits and dialog
    /// filters are set up.
    /// </summary>
    public SettingsPanel() {
        // If the first Load reports failure, a default store is written and Load is called again.
        // The second result is not checked, so construction carries on either way.
        if (!SettingsStore.Load()) {
            SettingsStore.CreateDefault();
            SettingsStore.Load();
        }
        DefaultSettings = new SettingsBean();
        CurrentSettings = new SettingsBean();
        WorkingSettings = new SettingsBean();
        PreviewSettings = new SettingsBean();
        SavedSettings = new SettingsBean();
        // The menus, image lists, up-downs and dialogs used below are not assigned in this
        // constructor. InitializeComponent has to run first to give them values, or each access
        // would throw NullReferenceException.
        InitializeComponent();
        ToolTips = new List<ToolTip> {
            toolTip01, toolTip02, toolTip03, toolTip04, toolTip05, toolTip06,
            toolTip07, toolTip08, toolTip09, toolTip10, toolTip11, toolTip12,
            toolTip13, toolTip14, toolTip15, toolTip16, toolTip17, toolTip18,
            toolTip19, toolTip20, toolTip21, toolTip22, toolTip23, toolTip24,
            toolTip25, toolTip26, toolTip27, toolTip28, toolTip29, toolTip30,
            toolTip31, toolTip32, toolTip33, toolTip34, toolTip35, toolTip36
        };
        // Runs only after the list is filled and before any Popup handler is attached.
        ResetToolTips();

        // A Popup handler is added only when GetControlForTooltip returns a control for that
        // tooltip. Tooltips that return null get no handler, and each tooltip gets at most one
        // handler per construction.
        foreach (ToolTip tooltip in ToolTips) {
            if (GetControlForTooltip(tooltip) != null) {
                tooltip.Popup += new PopupEventHandler(OnToolTipPopup);
            }
        }
        // The tick handler unboxes Tag with an (int) cast, so Tag must hold a boxed int before the
        // first tick; a null Tag would throw there. With a 10 ms interval, Tag reads 10, 20, 30,
        // 40, 50, 60 over six ticks. Only the sixth tick passes the > 50 test. WinForms timers
        // fire through the message loop, so those six ticks can take longer than 60 ms.
        RefreshTimer.Tag = (object)0;
        RefreshTimer.Interval = 10;
        RefreshTimer.Tick += new EventHandler(HandleRefreshTick);
        Callbacks = new DesignerForm(new DesignerForm.BoardOptions(RefreshPreview));
        // Menu item i gets image i of its image list. quintMenu therefore needs at least five
        // images in gridImages, sextMenu needs six in sextImages, and LinkContextMenu needs three
        // in IconImages. Each menu also needs at least that many items, or the indexer throws
        // ArgumentOutOfRangeException. quadSecondMenu reuses the same first four grid images as
        // quadMenu.
        quadMenu.Items[0].Image = gridImages.Images[0];
        quadMenu.Items[1].Image = gridImages.Images[1];
        quadMenu.Items[2].Image = gridImages.Images[2];
        quadMenu.Items[3].Image = gridImages.Images[3];
        quintMenu.Items[0].Image = gridImages.Images[0];
        quintMenu.Items[1].Image = gridImages.Images[1];
        quintMenu.Items[2].Image = gridImages.Images[2];
        quintMenu.Items[3].Image = gridImages.Images[3];
        quintMenu.Items[4].Image = gridImages.Images[4];
        quadSecondMenu.Items[0].Image = gridImages.Images[0];
        quadSecondMenu.Items[1].Image = gridImages.Images[1];
        quadSecondMenu.Items[2].Image = gridImages.Images[2];
        quadSecondMenu.Items[3].Image = gridImages.Images[3];
        sextMenu.Items[0].Image = sextImages.Images[0];
        sextMenu.Items[1].Image = sextImages.Images[1];
        sextMenu.Items[2].Image = sextImages.Images[2];
        sextMenu.Items[3].Image = sextImages.Images[3];
        sextMenu.Items[4].Image = sextImages.Images[4];
        sextMenu.Items[5].Image = sextImages.Images[5];
        LinkContextMenu.Items[0].Image = IconImages.Images[0];
        LinkContextMenu.Items[1].Image = IconImages.Images[1];
        LinkContextMenu.Items[2].Image = IconImages.Images[2];
        // Each control takes its limit from the MinimumLimits and MaximumLimits member named on
        // the right, whatever the control's own name suggests. For example, StepUpDown is bounded
        // by the X tile counts and GridSpacing by the tile height limits. Minimums are set before
        // maximums. NumericUpDown and TrackBar keep Minimum at or below Maximum by pushing the
        // other bound when needed, and they clamp the current Value into the new range. So values
        // set in the designer may change here.
        StepUpDown.Minimum = MinimumLimits.MinXTiles;
        ColumnsInput.Minimum = MinimumLimits.MinYTiles;
        HeightUpDown.Minimum = MinimumLimits.MinTileWidth;
        GridSpacing.Minimum = MinimumLimits.MinTileHeight;
        GapWidthUpDown.Minimum = MinimumLimits.MinGapWidth;
        GapHeightUpDown.Minimum = MinimumLimits.MinGapHeight;
        ShadowOffsetUpDown.Minimum = MinimumLimits.MinShadowOffset;
        TimeOpacityTrackBar.Minimum = MinimumLimits.MinTimeOpacity;
        BrightnessSlider.Minimum = MinimumLimits.MinShadowOpacity;
        WaterMarkOpacityTrackBar.Minimum = MinimumLimits.MinWaterMarkOpacity;
        // A control's range becomes exactly the designer value only if its final minimum and
        // maximum here agree with each other. If a maximum were below the minimum just set, the
        // setter would lower the minimum to match.
        StepUpDown.Maximum = MaximumLimits.MaxXTiles;
        ColumnsInput.Maximum = MaximumLimits.MaxYTiles;
        HeightUpDown.Maximum = MaximumLimits.MaxTileWidth;
        GridSpacing.Maximum = MaximumLimits.MaxTileHeight;
        GapWidthUpDown.Maximum = MaximumLimits.MaxGapWidth;
        GapHeightUpDown.Maximum = MaximumLimits.MaxGapWidth;
        ShadowOffsetUpDown.Maximum = MaximumLimits.MaxShadowOffset;
        TimeOpacityTrackBar.Maximum = MaximumLimits.MaxTimeOpacity;
        BrightnessSlider.Maximum = MaximumLimits.MaxShadowOpacity;
        WaterMarkOpacityTrackBar.Maximum = MaximumLimits.MaxWaterMarkOpacity;
        // FileDialog.Filter throws ArgumentException when the text does not split into description
        // and pattern pairs. The four assignments run in sequence, so a throw on the first one
        // leaves the other three dialogs with their designer filters. A throw on openFolderDialog
        // leaves only saveImageDialog unchanged.
        try {
            // The joined list is placed twice in the image filter, once in each of two segments of
            // the filter text.
            string extensionList = ThumbnailGenerator.JoinStrings(PlaybackState2.StatusMessages);
            ImageFileDialog.Filter = Module1.gk<string>(2409271597u) + extensionList + Module1.gn<string>(2655406727u) + extensionList + Module1.gn<string>(3593443433u);
            // Reading Filter back returns the text the first dialog just accepted, so the custom
            // background dialog gets an identical filter without being built again.
            CustomBGFileDialog.Filter = ImageFileDialog.Filter;
            // The folder and save dialogs share one filter, taken from PlaybackState2.StatusPrefix
            // rather than from the extension list used above.
            openFolderDialog.Filter = PlaybackState2.StatusPrefix;
            saveImageDialog.Filter = openFolderDialog.Filter;
        } catch (ArgumentException) {
            // The filter texts are hidden strings and make no valid filter here, so this dialog
            // and the ones after it go on without a filter.
        }
    }

    /// <summary>
    /// Handles each RefreshTimer tick. It adds the timer interval to the running count in Tag and
    /// reveals the second preview once the count passes 50 and PreviewPanel2 exists.
    /// </summary>
    private void HandleRefreshTick(object sender, EventArgs e) {
        // Adds the configured interval rather than measuring real time, so Tag counts ticks times
        // interval. The reveal threshold therefore depends on Interval: at 10 ms it takes six
        // ticks, and at 25 ms it would take three (25, 50, 75).
        RefreshTimer.Tag = (object)((int)RefreshTimer.Tag + RefreshTimer.Interval);
        if ((int)RefreshTimer.Tag > 50) {
            // If PreviewPanel2 is still null, the timer keeps running and Tag keeps growing. Every
            // later tick repeats this check, and the reveal happens on the first tick after the
            // panel is assigned.
            if (PreviewPanel2 != null) {
                // PreviewImage is made visible together with its panel, so both appear on the same
                // tick.
                PreviewImage.Visible = true;
                PreviewPanel2.Visible = true;
                // Stopping here makes the reveal happen once. Tag is not reset, though, so if the
                // timer were started again, the very first tick would already be over 50 and would
                // reveal immediately.
                RefreshTimer.Stop();
            }
        }
    }
}
