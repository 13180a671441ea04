using DirectShowLib;
using FFmpeg.AutoGen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

public partial class MainForm : Form
{
	[DllImport("user32.dll", EntryPoint = "SendMessage")]
	public static extern int SendMessage(IntPtr e, int i, int A, int id);

	[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
	public static extern bool ReleaseCapture();

	private Timer LoadTimer = CreateTimer();

	private ToolTip TooltipSlot1 = CreateToolTip();

	private ToolTip TooltipSlot2 = CreateToolTip();

	private ToolTip TooltipSlot3 = CreateToolTip();

	private ToolTip TooltipSlot4 = CreateToolTip();

	private ToolTip TooltipSlot5 = CreateToolTip();

	private ToolTip TooltipSlot6 = CreateToolTip();

	private ToolTip TooltipSlot7 = CreateToolTip();

	private ToolTip TooltipSlot8 = CreateToolTip();

	private ToolTip TooltipSlot9 = CreateToolTip();

	private ToolTip TooltipSlot10 = CreateToolTip();

	private ToolTip TooltipSlot11 = CreateToolTip();

	private ToolTip TooltipSlot12 = CreateToolTip();

	private ToolTip TooltipSlot13 = CreateToolTip();

	private ToolTip TooltipSlot14 = CreateToolTip();

	private ToolTip TooltipSlot15 = CreateToolTip();

	private ToolTip TooltipSlot16 = CreateToolTip();

	private ToolTip TooltipSlot17 = CreateToolTip();

	private ToolTip TooltipSlot18 = CreateToolTip();

	private ToolTip TooltipSlot19 = CreateToolTip();

	private ToolTip TooltipSlot20 = CreateToolTip();

	private ToolTip TooltipSlot21 = CreateToolTip();

	private ToolTip TooltipSlot22 = CreateToolTip();

	private ToolTip TooltipSlot23 = CreateToolTip();

	private ToolTip TooltipSlot24 = CreateToolTip();

	private ToolTip TooltipSlot25 = CreateToolTip();

	private ToolTip TooltipSlot26 = CreateToolTip();

	private ToolTip TooltipSlot27 = CreateToolTip();

	private ToolTip TooltipSlot28 = CreateToolTip();

	private ToolTip TooltipSlot29 = CreateToolTip();

	private ToolTip TooltipSlot30 = CreateToolTip();

	private ToolTip TooltipSlot31 = CreateToolTip();

	private ToolTip TooltipSlot32 = CreateToolTip();

	private ToolTip TooltipSlot33 = CreateToolTip();

	private ToolTip TooltipSlot34 = CreateToolTip();

	private ToolTip TooltipSlot35 = CreateToolTip();

	/// <summary>
	/// This is WM_NCLBUTTONDOWN. When sent with HtCaption after ReleaseCapture, it lets the window
	/// be dragged like a title bar.
	/// </summary>
	public const int WmNcLButtonDown = 161;

	private int LastHoverIndex = -1;

	private int LastClickIndex = -1;

	/// <summary>
	/// HTCAPTION, the hit-test code for the caption area.
	/// </summary>
	public const int HtCaption = 2;

	public static List<string> PendingPaths;

	public static List<string> SelectedPaths;

	public static FolderPickerForm Exporter;

	public static FolderPickerForm SecondaryConfig;

	public static DialogResult LastDialogResult;

	public static Label StatusLabel;

	public static PictureBox MainPictureBox;

	public static ImageList IconListSmall;

	public static ImageList IconListMedium;

	public static ImageList IconListLarge;

	public static LinkLabel ActiveLink;

	public static bool IsBusy;

	public static RowTrackingGrid ActiveGrid;

	public static ImageList ToolbarIconsA;

	public static ImageList ToolbarIconsB;

	public static ImageList ToolbarIconsC;

	public static SplashForm ActiveJob;

	public static SettingsPanel ActiveDialog;

	public static OptionsPanel ExportService;

	public static InfoCard FileScanner;

	public Form ParentForm;

	public Panel BodyPanel;

	public PictureBox LogoPictureBox;

	public static LoadingDialog CurrentWaitDialog;

	public static BackgroundWorker Worker;

	public static MessageCallback ReportCallback;

	public static BackgroundJob BatchJob;

	public static bool IsClosing;

	private List<ToolTip> TooltipList;

	private bool IsDragging = false;

	private static Timer AnimationTimer;

	private static Timer RefreshTimer;

	private static int ActiveIndex;

	private IContainer Components;

	private FolderBrowserDialog FolderPicker;

	private OpenFileDialog FilePicker;

	private LinkLabel OpenSourceLink;

	private LinkLabel HelpLink;

	public Panel ContentPanel;

	private PictureBox BannerPicture;

	private LinkLabel SiteLink;

	private LinkLabel ExitLink;

	private LinkLabel ContactLink;

	private LinkLabel HomeLink;

	private LinkLabel HelpLink2;

	private LinkLabel LicenseLink;

	private LinkLabel SupportLink;

	private LinkLabel CancelLink;

	private LinkLabel ShowStartLink;

	private LinkLabel BackLink;

	private ContextMenuStrip GridContextMenu;

	private ToolStripMenuItem TrayShowItem;

	private ToolStripMenuItem TrayHideItem;

	private ToolStripSeparator MenuSeparator;

	private ToolStripMenuItem SaveMenuItem;

	private ToolStripMenuItem OpenMenuItem;

	private LinkLabel ExitLink2;

	private Timer RefreshTimer2;

	private Label StatusLabel2;

	private CheckBox AutoStartCheck;

	private CheckBox MinimizeToTrayCheck;

	private LinkLabel BrowseLink;

	private FolderBrowserDialog FolderDialog;

	private PictureBox CloseButtonPicture;

	private PictureBox MinimizeButtonPicture;

	private Label TitleLabel;

	private Label SubtitleLabel;

	private PictureBox IconPicture;

	private LinkLabel VersionLink;

	private Panel LeftPanel;

	private Panel RightPanel;

	private Panel ResultsPanel;

	private Panel BottomPanel;

	private Panel OverlayPanel;

	private Label ProgressLabel;

	private CheckBox CompactModeCheck;

	private ToolStripMenuItem FileMenuItem;

	private ToolStripSeparator MenuSeparatorA;

	private ToolStripMenuItem MenuOpenItem;

	private ToolStripMenuItem MenuSaveItem;

	private ToolStripMenuItem MenuCloseItem;

	private OpenFileDialog ImportFileDialog;

	private ToolStripMenuItem CloseMenuItem;

	private ToolStripMenuItem MenuRedoItem;

	private ToolStripMenuItem MenuCopyItem;

	private ToolStripMenuItem MenuPasteItem;

	private ToolStripMenuItem MenuDeleteItem;

	private CheckBox NotifyCheck;

	private Label HintLabel;

	private Timer FadeTimer;

	private PictureBox SpinnerPicture;

	private ToolStripMenuItem MenuHelpItem;

	private ToolStripSeparator MenuSeparatorB;

	private ToolStripSeparator MenuSeparatorC;

	private ToolStripMenuItem MenuAboutItem;

	private ToolStripMenuItem MenuSettingsItem;

	private LinkLabel RefreshLink;

	private LinkLabel RateLink;

	private Button PrimaryButton;

	private Button SecondaryButton;

	private ImageList ButtonImageList;

	private Button ActionButton;

	private ImageList ActionImages;

	private Label CountLabel;

	private Label SizeLabel;

	private ImageList TrayImages;

	private ToolStripSeparator TrayDivider;

	private ToolStripMenuItem TrayRestoreItem;

	private ImageList ToolImagesA;

	private ImageList ToolImagesB;

	private ComboBox FormatComboBox;

	private LinkLabel ModeLink;

	private Label PathLabel;

	private Label NameLabel;

	private LinkLabel RetryLink;

	private PictureBox LoadingPicture;

	private Label DetailLabel;

	private Label BuildLabel;

	private LinkLabel HelpLink3;

	private CheckBox ExportCheck;

	private PictureBox ThumbnailPicture;

	private PictureBox PreviewPicture;

	private ImageList GridImages;

	private PictureBox ThumbnailBox;

	private LinkLabel SettingsLink;

	private EllipsisTextBox PathTextBox;

	private PictureBox CheckPicture;

	private PictureBox ErrorPicture;

	private PictureBox BottomPicture;

	private ImageList NavImagesA;

	private ImageList NavImagesB;

	public RowTrackingGrid Grid;

	private PictureBox EdgePicture;

	private PictureBox IconPicture2;

	private PictureBox HighlightPicture;

	private PictureBox ResetPicture;

	private PictureBox BorderPicture;

	private PictureBox GlowPicture;

	private PictureBox AccentPicture;

	private PictureBox DividerPicture;

	private ImageList IconImages;

	private ToolTip HelpTooltip;

	private Label NoteLabel;

	private PictureBox LogoBadge;

	private PictureBox AboutLink;

	public LinkLabel ExportLink;

	private PictureBox ArrowPicture;

	private PictureBox CursorPicture;

	private PictureBox ToggleOnPicture;

	private LinkLabel ToggleLink;

	private Panel FooterPanel;

	private PictureBox DockPicture;

	private PictureBox OptionPicture2;

	private PictureBox HeaderPicture;

	private PictureBox OptionPicture4;

	private PictureBox FillerPicture;

	private ImageList OverlayImages;

	private PictureBox BadgePicture;

	private LinkLabel DetailsLink;

	private CheckBox ArchiveCheck;

	private CheckBox AutoInstallBox;

	private PictureBox HeaderBox;

	private PictureBox FooterBox;

	private static Action PendingAction = null;

	protected override void WndProc(ref Message m)
	{
		// 74 is WM_COPYDATA, which another running copy uses to pass a path. This message is
		// handled here and never reaches base.WndProc; every other message does.
		if (m.Msg == 74)
		{
			try
			{
				// LParam points to a COPYDATA-style struct whose pointer field holds a UTF-16
				// string, so PtrToStringUni reads up to the first null.
				LocalMemoryHandle copyData = (LocalMemoryHandle)Marshal.PtrToStructure(m.LParam, typeof(LocalMemoryHandle));
				string text = Marshal.PtrToStringUni(copyData.HandlePointer);
				Console.WriteLine(text);
				// An empty string is ignored.
				if (text != "")
				{
					// A path is applied only while RefreshTimer2 is running. At any other time the
					// sent path is dropped, not queued.
					if (RefreshTimer2 != null && RefreshTimer2.Enabled)
					{
						PlaybackState2.Caption = text;
						LoadSettingsFile();
					}
				}
			}
			catch (Exception)
			{
				// A malformed message only writes to the console, so one bad sender cannot bring
				// down the window.
				Console.WriteLine(Module1.gk<string>(3495438391u));
			}
		}
		else
		{
			base.WndProc(ref m);
		}
	}

	public MainForm()
	{
		// The form is placed far off-screen so it stays out of sight while the splash shows and
		// the slow setup below runs.
		SetControlLeft(this, -100000);
		SetControlTop(this, -100000);
		ActiveJob = new SplashForm();
		Rectangle bounds = GetScreenBounds(GetPrimaryScreen());
		// This centres the splash on the primary screen, then shifts it 20 px up and left. For
		// example, a 1920 px wide screen and a 400 px wide splash give x = (1920 - 400) / 2 - 20 =
		// 740.
		ActiveJob.SetDesktopLocation((bounds.Width - ActiveJob.Width) / 2 - 20, (Screen.PrimaryScreen.Bounds.Height - ActiveJob.Height) / 2 - 20);
		ActiveJob.Show();
		// Refresh paints the splash now, because the UI thread is blocked until the constructor
		// returns.
		ActiveJob.Refresh();
		try
		{
			// If the source file is missing, the flag is set and the Copy below throws. That skips
			// the Delete and lands in the catch, so startup continues either way.
			if (!File.Exists(ThumbnailGenerator.ResolveFullPath(Module1.gm<string>(392675606u))))
			{
				PlaybackState2.IsPipeReading = true;
			}
			// overwrite: true replaces any copy left by an earlier run.
			File.Copy(ThumbnailGenerator.ResolveFullPath(Module1.gm<string>(392675606u)), ThumbnailGenerator.ResolveFullPath(Module1.gn<string>(1133201767u)), overwrite: true);
			File.Delete(ThumbnailGenerator.ResolveFullPath(Module1.gj<string>(1767097887u)));
		}
		catch (Exception)
		{
			Console.WriteLine(Module1.gk<string>(916623268u));
		}
		Logger.Log(Module1.gn<string>(2880709533u), 1);
		// Native libraries must load before the plugin loaders and InitializeComponent, which may
		// use them.
		InitializeEnvironment();
		PluginLoader.LoadCodecs();
		PluginLoader.LoadFormats();
		PluginLoader.LoadFilters();
		PluginLoader.LoadDevices();
		InitializeComponent();
		PlaybackState2.OutputDirectory = "";
		DetailsLink.Text = PlaybackState2.OutputDirectory;
		PlaybackState2.ThumbnailOptions = ThumbnailResult.NonProcessed;
		ApplySkipStatus();
		ReportCallback = new MessageCallback(RunDownloadWork);
		ActiveLink = ExportLink;
		// Controls start disabled, presumably enabled once loading finishes elsewhere.
		ThumbnailGenerator.DisableControlsRecursive(Controls);
		Application.AddMessageFilter(new KeyMessageFilter());
		TooltipList = new List<ToolTip> { TooltipSlot1, TooltipSlot2, TooltipSlot3, TooltipSlot4, TooltipSlot5, TooltipSlot6, TooltipSlot7, TooltipSlot8, TooltipSlot9, TooltipSlot10, TooltipSlot11, TooltipSlot12, TooltipSlot13, TooltipSlot14, TooltipSlot15, TooltipSlot16, TooltipSlot17, TooltipSlot18, TooltipSlot19, TooltipSlot20, TooltipSlot21, TooltipSlot22, TooltipSlot23, TooltipSlot24, TooltipSlot25, TooltipSlot26, TooltipSlot27, TooltipSlot28, TooltipSlot29, TooltipSlot30, TooltipSlot31, TooltipSlot32, TooltipSlot33, TooltipSlot34, TooltipSlot35 };
		// Tooltips are released first. Popup handlers are then attached only to tooltips that
		// still have a target.
		ReleaseToolTips();
		foreach (ToolTip item in TooltipList)
		{
			if (FindControl(item) != null)
			{
				item.Popup += new PopupEventHandler(OnToolTipPopup);
			}
		}
		float dpiX;
		using (Graphics graphics = CreateGraphics())
		{
			dpiX = graphics.DpiX;
		}
		// Scale is relative to 96 DPI. At 120 DPI it becomes 1.25 + 0.09 = 1.34, and at 144 DPI it
		// is 1.5.
		PlaybackState2.ScaleX = dpiX / 96f;
		if (dpiX == 120f)
		{
			PlaybackState2.ScaleX += 0.09f;
		}
		// The computed factor is kept only as ScaleY. ScaleX is then pinned to 1.
		PlaybackState2.ScaleY = PlaybackState2.ScaleX;
		PlaybackState2.ScaleX = 1f;
		StatusLabel = VersionLink;
		MainPictureBox = BannerPicture;
		ActiveGrid = Grid;
		IconListSmall = ButtonImageList;
		IconListMedium = ActionImages;
		IconListLarge = GridImages;
		ToolbarIconsA = IconImages;
		ToolbarIconsB = NavImagesA;
		ToolbarIconsC = NavImagesB;
		// The static references above must be set before the table calls, which may reach the grid
		// and image lists through them.
		ReflectionHelpers.SetGridFlag(Grid, true);
		TableOperations.CreateTableSchema();
		TableOperations.RebuildTable();
		Grid.ShowCellToolTips = false;
		HelpTooltip.ToolTipTitle = Module1.gl<string>(2081386702u);
		// If loading fails, the store is reset to defaults and loaded once more. The result of the
		// second load is not checked.
		if (!SettingsStore.Load())
		{
			SettingsStore.Reset();
			SettingsStore.Load();
		}
		OptionsPanel.InitializeStringTable();
		ConfigInitializer.Initialize(FeatureFlags.LangID);
		try
		{
			// Recording the executable's path is best effort. A failure is silently ignored.
			SettingsStore.SetValue(Module1.gn<string>(3818746239u), Assembly.GetExecutingAssembly().Location);
		}
		catch
		{
		}
		// Session state must run after SettingsStore.Load, because it reads and writes through the
		// store.
		LoadSessionState();
		ActionButton.BackgroundImage = ActionImages.Images[1];
		if (PlaybackState2.ScaleX != 1.0)
		{
			ActionButton.Width = 46;
			ActionButton.Height = 46;
		}
		Logger.Flush();
	}

	/// <summary>
	/// The library search path is set first, because native loads resolve against it. Any failure
	/// in these steps logs at level 2 and shows a fatal error instead of throwing.
	/// </summary>
	private static void InitializeEnvironment()
	{
		string text;
		try
		{
			text = ConcatStrings(GetDirectoryName(GetAssemblyLocation(GetExecutingAssembly())), Module1.gm<string>(4171385729u));
			LibraryPathSetup.SetLibraryPath(text);
			LoadNativeLibraries();
			RegisterFormats();
			InitializeDecoders();
		}
		catch
		{
			Logger.Log(Module1.gl<string>(3270754994u), 2);
			ShowFatalError(Module1.gk<string>(646248815u));
		}
	}

	/// <summary>
	/// Session text has the form "index;position". The position goes up by one on every start and
	/// is written back at once. For example, "3;7" is stored as index 3, position 8.
	/// </summary>
	public static void LoadSessionState()
	{
		string text = SettingsStore.ReadSession();
		if (text != null)
		{
			string[] array = SplitString(text, new char[] { ';' });
			// Text that does not split into exactly two parts leaves both values unchanged. They
			// still get the increment and are rewritten.
			if (array.Length == 2)
			{
				// int.Parse throws on non-numeric text, and nothing here catches it.
				PlaybackState2.SelectedIndex = int.Parse(array[0]);
				PlaybackState2.Position = int.Parse(array[1]);
			}
		}
		else
		{
			// With no saved session, counting starts from 0, so the first stored position is 1.
			PlaybackState2.SelectedIndex = 0;
			PlaybackState2.Position = 0;
		}
		PlaybackState2.Position++;
		SettingsStore.WriteSession(PlaybackState2.SelectedIndex + Module1.gn<string>(1261767413u) + PlaybackState2.Position);
	}
}
