/*
 * Sets up a WinForms options panel and manages its many tool tips. The constructor makes sure
 * settings are loaded, builds the designer controls, exposes two preview picture boxes through
 * static fields, puts images on the context menu and collects sixty tool tips into ToolTipList.
 * That list must exist before ResetToolTips or OnToolTipPopup run, since both walk it:
 * ResetToolTips renews RefreshTimer and hides every tip bound to a control, while OnToolTipPopup
 * hides the other active tips whenever one appears. UpdateOptionStates shows LinkLabel13 only
 * while three option check boxes are all clear.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class OptionsPanel : UserControl
{
	public Form OwnerForm;

	public Panel ContentPanel;

	public PictureBox LogoPicture;

	/// <summary>
	/// Static, so each new OptionsPanel overwrites this and SecondPreview with its own picture
	/// boxes, and other code sees those of the panel constructed last.
	/// </summary>
	public static PictureBox FirstPreview;

	public static PictureBox SecondPreview;

	/// <summary>
	/// Holds all sixty tool tip fields. It is set in the constructor and stays null until then, so
	/// the methods that loop over it depend on that assignment.
	/// </summary>
	private List<ToolTip> ToolTipList;

	private OptionsDialog LayoutSource = new OptionsDialog();

	/// <summary>
	/// Created at field initialization. Each call to ResetToolTips disposes it and replaces it with
	/// a new CreateTimer result, as long as it is non-null.
	/// </summary>
	private Timer RefreshTimer = CreateTimer();

	/// <summary>
	/// Each tool tip field is built by CreateToolTip during field initialization, before the
	/// constructor body runs, so all of them exist when ToolTipList is filled.
	/// </summary>
	private ToolTip HelpTip01 = CreateToolTip();

	private ToolTip HelpTip02 = CreateToolTip();

	private ToolTip HelpTip03 = CreateToolTip();

	private ToolTip HelpTip04 = CreateToolTip();

	private ToolTip HelpTip05 = CreateToolTip();

	private ToolTip HelpTip06 = CreateToolTip();

	private ToolTip HelpTip07 = CreateToolTip();

	private ToolTip HelpTip08 = CreateToolTip();

	private ToolTip HelpTip09 = CreateToolTip();

	private ToolTip HelpTip10 = CreateToolTip();

	private ToolTip HelpTip11 = CreateToolTip();

	private ToolTip HelpTip12 = CreateToolTip();

	private ToolTip HelpTip13 = CreateToolTip();

	private ToolTip HelpTip14 = CreateToolTip();

	private ToolTip HelpTip15 = CreateToolTip();

	private ToolTip HelpTip16 = CreateToolTip();

	private ToolTip HelpTip17 = CreateToolTip();

	private ToolTip HelpTip18 = CreateToolTip();

	private ToolTip HelpTip19 = CreateToolTip();

	private ToolTip HelpTip20 = CreateToolTip();

	private ToolTip HelpTip21 = CreateToolTip();

	private ToolTip HelpTip22 = CreateToolTip();

	private ToolTip HelpTip23 = CreateToolTip();

	private ToolTip HelpTip24 = CreateToolTip();

	private ToolTip HelpTip25 = CreateToolTip();

	/// <summary>
	/// Named apart from the HelpTip series but placed in ToolTipList between HelpTip25 and
	/// HelpTip26, so it gets the same hiding and popup handling as the rest.
	/// </summary>
	private ToolTip ToolTip26 = CreateToolTip();

	private ToolTip HelpTip26 = CreateToolTip();

	private ToolTip HelpTip27 = CreateToolTip();

	private ToolTip HelpTip28 = CreateToolTip();

	private ToolTip HelpTip29 = CreateToolTip();

	private ToolTip HelpTip30 = CreateToolTip();

	private ToolTip HelpTip31 = CreateToolTip();

	private ToolTip HelpTip32 = CreateToolTip();

	private ToolTip HelpTip33 = CreateToolTip();

	private ToolTip HelpTip34 = CreateToolTip();

	private ToolTip HelpTip35 = CreateToolTip();

	private ToolTip HelpTip36 = CreateToolTip();

	private ToolTip HelpTip37 = CreateToolTip();

	private ToolTip HelpTip38 = CreateToolTip();

	private ToolTip HelpTip39 = CreateToolTip();

	private ToolTip HelpTip40 = CreateToolTip();

	private ToolTip HelpTip41 = CreateToolTip();

	private ToolTip HelpTip42 = CreateToolTip();

	private ToolTip HelpTip43 = CreateToolTip();

	private ToolTip HelpTip44 = CreateToolTip();

	private ToolTip HelpTip45 = CreateToolTip();

	private ToolTip HelpTip46 = CreateToolTip();

	private ToolTip HelpTip47 = CreateToolTip();

	private ToolTip HelpTip48 = CreateToolTip();

	private ToolTip HelpTip49 = CreateToolTip();

	private ToolTip HelpTip50 = CreateToolTip();

	private ToolTip HelpTip51 = CreateToolTip();

	private ToolTip HelpTip52 = CreateToolTip();

	private ToolTip HelpTip53 = CreateToolTip();

	private ToolTip HelpTip54 = CreateToolTip();

	private ToolTip HelpTip55 = CreateToolTip();

	private ToolTip HelpTip56 = CreateToolTip();

	private ToolTip HelpTip57 = CreateToolTip();

	private ToolTip HelpTip58 = CreateToolTip();

	private ToolTip HelpTip59 = CreateToolTip();

	private IContainer Components;

	public Panel MainPanel;

	private CheckBox CheckBox01;

	private CheckBox CheckBox02;

	private CheckBox CheckBox03;

	private CheckBox CheckBox04;

	private CheckBox CheckBox05;

	private CheckBox CheckBox06;

	private CheckBox CheckBox07;

	private CheckBox CheckBox08;

	private CheckBox CheckBox09;

	private CheckBox CheckBox10;

	private CheckBox CheckBox11;

	private CheckBox CheckBox12;

	private CheckBox CheckBox13;

	private CheckBox CheckBox14;

	private CheckBox CheckBox15;

	private CheckBox CheckBox16;

	private CheckBox CheckBox17;

	private CheckBox CheckBox18;

	private CheckBox CheckBox19;

	private CheckBox CheckBox20;

	private CheckBox AutoStartCheck;

	private LinkLabel LinkLabel01;

	private LinkLabel LinkLabel02;

	private LinkLabel HelpLink;

	private CheckBox CheckBox22;

	private Label Label01;

	private CheckBox CheckBox23;

	private Label Label02;

	private CheckBox CheckBox24;

	private TrackBar OpacityTrack;

	private Label Label03;

	private CheckBox CheckBox25;

	private LinkLabel LinkLabel04;

	private Label Label04;

	private LinkLabel LinkLabel05;

	private PictureBox FrameBoxB;

	private PictureBox FrameBoxA;

	private PictureBox FrameBoxD;

	private PictureBox FrameBoxE;

	private PictureBox FrameBoxF;

	private FolderBrowserDialog OutputFolderDialog;

	private LinkLabel HelpLinkLabel;

	private Panel Panel01;

	private Panel Panel02;

	private Panel Panel03;

	private Panel Panel04;

	private Panel Panel05;

	private CheckBox AutoUpdateCheck;

	private CheckBox AutoUpdateCheck2;

	private CheckBox CheckBox28;

	private Label Label05;

	private Label Label06;

	private CheckBox CheckBox29;

	private CheckBox CheckBox30;

	private CheckBox CheckBox31;

	private CheckBox CheckBox32;

	private Label Label07;

	private CheckBox CheckBox33;

	private Label Label08;

	private CheckBox CheckBox34;

	private CheckBox CheckBox35;

	private CheckBox CheckBox36;

	private CheckBox CheckBox37;

	private CheckBox CheckBox38;

	private CheckBox CheckBox39;

	private LinkLabel DetailsLinkLabel;

	private CheckBox AccentBox;

	private Label Label09;

	private CheckBox CheckBox41;

	private CheckBox CheckBox42;

	private CheckBox CheckBox43;

	private LinkLabel DocsLink;

	private CheckBox AnimateBox;

	private Label Label10;

	private CheckBox BorderWidthBox;

	private CheckBox BorderStyleBox;

	private Panel Panel06;

	private Label Label11;

	private CheckBox CheckBox47;

	private CheckBox CheckBox48;

	private CheckBox CheckBox49;

	private CheckBox CheckBox50;

	private Label Label12;

	private PictureBox PictureBox06;

	private LinkLabel LinkLabel09;

	public ComboBox LanguageCombo;

	private PictureBox FrameBoxC;

	private PictureBox PictureBox08;

	private LinkLabel LinkLabel10;

	private LinkLabel LinkLabel11;

	private PictureBox PictureBox09;

	private PictureBox FrameBoxH;

	private PictureBox FooterPicture;

	private PictureBox FrameBoxJ;

	private Label Label13;

	private Label Label14;

	private HoverLinkLabel CurrentOptions;

	public ImageList IconList;

	public ImageList LargeIconList;

	private CheckBox AllowRoamingCheck;

	private TextBox CaptionTextBox;

	private LinkLabel CustomTextLinkLabel;

	private CheckBox CheckBox52;

	public CheckBox AutoSaveCheck;

	private CheckBox CheckBox54;

	private LinkLabel LinkLabel13;

	public ComboBox LanguageCombo2;

	private PictureBox PictureBox13;

	public Panel Panel07;

	public PictureBox PictureBox14;

	private PictureBox ArrowLeftPicture;

	private PictureBox ArrowRightPicture;

	private PictureBox FrameBoxK;

	private PictureBox PictureBox18;

	private PictureBox PictureBox19;

	private ContextMenuStrip ContextMenu;

	private ToolStripMenuItem MenuItem01;

	private ToolStripSeparator Separator01;

	private ToolStripMenuItem MenuItem02;

	private ToolStripSeparator Separator02;

	private ToolStripMenuItem MenuItem03;

	private ToolStripSeparator Separator03;

	private ToolStripMenuItem MenuItem04;

	private PictureBox BannerPicture;

	private LinkLabel LinkLabel14;

	private ToolStripMenuItem MenuItem05;

	private ToolStripSeparator Separator04;

	private LinkLabel LinkLabel15;

	private PictureBox HelpLinkLabel2;

	private PictureBox AvatarPicture;

	private LinkLabel ContactLink;

	private PictureBox PanelRight;

	private PictureBox PanelTop;

	private PictureBox PanelBottom;

	private PictureBox PanelCenter;

	private PictureBox PanelCorner;

	private PictureBox CloseIconPicture;

	private LinkLabel LinkLabel17;

	private PictureBox DetailsLinkLabel2;

	private Label Label15;

	private ComboBox ThemeCombo;

	private LinkLabel LinkLabel18;

	private LinkLabel LicenseLink;

	private SaveFileDialog SaveDialog;

	private CheckBox CheckBox55;

	private PictureBox PictureBox30;

	private PictureBox PictureBox31;

	private PictureBox PictureBox32;

	private PictureBox PictureBox33;

	public LinkLabel LinkLabel20;

	private Label HintLabel;

	private Label DescriptionLabel;

	private RadioButton ActualSizeRadio;

	private RadioButton DualModeRadio;

	private Label Label18;

	private Panel Panel08;

	public PictureBox PictureBox34;

	public PictureBox PictureBox35;

	private PictureBox PictureBox36;

	public PictureBox PictureBox37;

	public PictureBox PictureBox38;

	private RadioButton DefaultModeRadio;

	private Panel Panel09;

	private PictureBox PictureBox39;

	private PictureBox GripPicture;

	public OptionsPanel()
	{
		// When the first load fails, defaults are created and loaded again. All of this happens
		// before InitializeComponent builds any control.
		if (!SettingsStore.TryLoad())
		{
			SettingsStore.CreateDefaults();
			SettingsStore.TryLoad();
		}
		InitializeComponent();
		// Assigned only after InitializeComponent, because PictureBox33 and PictureBox36 are
		// created there and would still be null before it.
		FirstPreview = PictureBox33;
		SecondPreview = PictureBox36;
		// These two values go to CloneBitmap together with the first image of LargeIconList, and
		// the resulting copy becomes the image of DetailsLinkLabel2.
		float offset = 0.02f;
		float factor = 0.80f;
		SetPictureImage(DetailsLinkLabel2, ThumbnailGenerator.CloneBitmap((Bitmap)GetImageAt(GetImages(LargeIconList), 0), offset, factor));
		// ImageScalingSize sets the size at which menu item images are drawn, so the icons
		// assigned below show at 51 by 40 pixels.
		ContextMenu.ImageScalingSize = new System.Drawing.Size(51, 40);
		// Only the even item indices 0 to 8 get images, so the strip needs at least nine items or
		// the indexer throws. Item 0 gets a CloneBitmap copy made with 0 and 1, and the others are
		// assigned from MainForm.IconListLarge at indices 3, 1, 0 and 2.
		ContextMenu.Items[0].Image = ThumbnailGenerator.CloneBitmap((Bitmap)MainForm.IconListLarge.Images[5], 0f, 1f);
		ContextMenu.Items[2].Image = MainForm.IconListLarge.Images[3];
		ContextMenu.Items[4].Image = MainForm.IconListLarge.Images[1];
		ContextMenu.Items[6].Image = MainForm.IconListLarge.Images[0];
		ContextMenu.Items[8].Image = MainForm.IconListLarge.Images[2];
		ContextMenu.Renderer = new MenuRenderer();
		// The list must be built before ResetToolTips and the loop below, since both iterate it
		// and would throw on a null list.
		ToolTipList = new List<ToolTip> { HelpTip01, HelpTip02, HelpTip03, HelpTip04, HelpTip05, HelpTip06, HelpTip07, HelpTip08, HelpTip09, HelpTip10, HelpTip11, HelpTip12, HelpTip13, HelpTip14, HelpTip15, HelpTip16, HelpTip17, HelpTip18, HelpTip19, HelpTip20, HelpTip21, HelpTip22, HelpTip23, HelpTip24, HelpTip25, ToolTip26, HelpTip26, HelpTip27, HelpTip28, HelpTip29, HelpTip30, HelpTip31, HelpTip32, HelpTip33, HelpTip34, HelpTip35, HelpTip36, HelpTip37, HelpTip38, HelpTip39, HelpTip40, HelpTip41, HelpTip42, HelpTip43, HelpTip44, HelpTip45, HelpTip46, HelpTip47, HelpTip48, HelpTip49, HelpTip50, HelpTip51, HelpTip52, HelpTip53, HelpTip54, HelpTip55, HelpTip56, HelpTip57, HelpTip58,
			HelpTip59 };
		ResetToolTips();
		// Only tips for which GetControlForToolTip returns a control get the Popup handler. This
		// matches the filter used in OnToolTipPopup and ResetToolTips.
		foreach (ToolTip toolTip in ToolTipList)
		{
			if (GetControlForToolTip(toolTip) != null)
			{
				toolTip.Popup += new PopupEventHandler(OnToolTipPopup);
			}
		}
		// Run once here so that the visibility of LinkLabel13 matches the starting check box
		// states.
		UpdateOptionStates();
		// Hidden strings (see README) are no valid filter: the dialog then goes on without one.
		if (PlaybackState2.StatusSuffix.IndexOf('|') >= 0) SaveDialog.Filter = PlaybackState2.StatusSuffix;
	}

	/// <summary>
	/// LinkLabel13 is hidden as soon as any of AccentBox, CheckBox41 or CheckBox50 is checked, and
	/// it is shown only when all three are clear. For example, AccentBox clear, CheckBox41 checked
	/// and CheckBox50 clear hides it.
	/// </summary>
	public void UpdateOptionStates()
	{
		if (IsChecked(AccentBox) || IsChecked(CheckBox41) || IsChecked(CheckBox50))
		{
			SetVisible(LinkLabel13, false);
		}
		else
		{
			SetVisible(LinkLabel13, true);
		}
	}

	/// <summary>
	/// Keeps one tip on screen at a time; the parameter e is the tip that is popping up and i is
	/// the event data. The cast assumes e is a ToolTip, which holds because the constructor
	/// attaches this handler only to tips. Every other active tip with a control is hidden and its
	/// tag set to false, while the popping tip is left alone because the comparison is by
	/// reference.
	/// </summary>
	private void OnToolTipPopup(object e, PopupEventArgs i)
	{
		foreach (ToolTip item in ToolTipList)
		{
			if (IsToolTipActive(item) && (ToolTip)e != item && GetControlForToolTip(item) != null)
			{
				HideToolTip(item, GetControlForToolTip(item));
				SetToolTipTag(item, false);
			}
		}
	}

	/// <summary>
	/// Returns the tool tip state to its starting point: RefreshTimer is renewed, and every tip
	/// bound to a control is hidden, tagged false and passed 32766 through SetAutoPopDelay. The
	/// constructor calls it right after filling ToolTipList.
	/// </summary>
	public void ResetToolTips()
	{
		// When RefreshTimer is null, nothing is created, so a null timer stays null. Otherwise the
		// old timer is disposed before its replacement is made.
		if (RefreshTimer != null)
		{
			DisposeComponent(RefreshTimer);
			RefreshTimer = CreateTimer();
		}
		// Tips whose GetControlForToolTip result is null are skipped entirely, so their delay and
		// tag stay as they were.
		foreach (ToolTip item in ToolTipList)
		{
			if (GetControlForToolTip(item) != null)
			{
				HideToolTip(item, GetControlForToolTip(item));
				SetToolTipTag(item, false);
				SetAutoPopDelay(item, 32766);
			}
		}
	}
}
