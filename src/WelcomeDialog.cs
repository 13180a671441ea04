/*
 * Builds a fixed-size white dialog of labels, image marks and bevel lines, then rewrites its texts
 * and positions when it is first shown, based on FeatureFlags.LangID and the scale factors in
 * PlaybackState2. Keyboard shortcuts and link clicks set DialogResult on the static current
 * instance. Clicking either preview thumbnail builds a borderless popup form holding a bordered
 * panel and a stretched picture box, sized to fit the primary screen. A key press, deactivation or
 * click removes the popup through ClosePreview. HostForm, OverlayPanel and PreviewBox carry that
 * popup between ShowPreview and ClosePreview, and small static wrappers at the end forward single
 * framework calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

public class WelcomeDialog : Form {
    /// <summary>
    /// Set by every constructor to the newest instance; the handlers set DialogResult on this field
    /// rather than on this, so with two dialogs alive the last one constructed receives the result.
    /// </summary>
    static WelcomeDialog current;
    /// <summary>
    /// HostForm, OverlayPanel and PreviewBox stay null until the first ShowPreview. They are
    /// disposed by ClosePreview or the next ShowPreview but never set back to null.
    /// </summary>
    public Form HostForm;
    public Panel OverlayPanel;
    public PictureBox PreviewBox;
    IContainer components;
    public LinkLabel StatusLink;
    PictureBox indicatorBox3;
    PictureBox indicatorBox2;
    PictureBox indicatorBox1;
    PictureBox secondPreviewBox;
    PictureBox headerLogoBox;
    PictureBox enlargeBox;
    PictureBox popupImageBox;
    PictureBox largeImageBox;
    PictureBox logoBox;
    LinkLabel trialLink;
    PictureBox trialBox;
    PictureBox premiumBox;
    OpenFileDialog openFileDialog;
    PictureBox markBox01;
    PictureBox markBox02;
    PictureBox markBox03;
    PictureBox markBox04;
    PictureBox markBox05;
    PictureBox markBox06;
    PictureBox markBox07;
    BevelPanel bevel01;
    FlatLinkLabel componentLabel;
    PictureBox helpBox;
    FlatLinkLabel homePageLabel;
    FlatLinkLabel featureLabel01;
    FlatLinkLabel webLink;
    FlatLinkLabel featureLabel02;
    FlatLinkLabel featureLabel03;
    FlatLinkLabel featureLabel04;
    FlatLinkLabel featureLabel05;
    FlatLinkLabel featureLabel06;
    FlatLinkLabel featureLabel07;
    FlatLinkLabel headerLabel;
    PictureBox cornerBox;
    PictureBox dividerBox;
    PictureBox markBox08;
    PictureBox markBox09;
    PictureBox markBox10;
    PictureBox markBox11;
    PictureBox markBox12;
    PictureBox markBox13;
    PictureBox markBox14;
    PictureBox markBox15;
    PictureBox markBox16;
    PictureBox markBox17;
    FlatLinkLabel columnLabel1;
    FlatLinkLabel columnLabel2;
    FlatLinkLabel columnLabel3;
    FlatLinkLabel columnLabel4;
    PictureBox markBox18;
    PictureBox markBox19;
    PictureBox markBox20;
    PictureBox markBox21;
    PictureBox markBox22;
    PictureBox markBox23;
    BevelPanel bevel02;
    BevelPanel bevel03;
    BevelPanel bevel04;
    BevelPanel bevel05;
    BevelPanel bevel06;
    BevelPanel bevel07;
    BevelPanel bevel08;
    BevelPanel bevel09;
    BevelPanel bevel10;
    FlatLinkLabel rowLabel01;
    FlatLinkLabel rowLabel02;
    FlatLinkLabel rowLabel03;
    FlatLinkLabel rowLabel04;
    FlatLinkLabel rowLabel05;
    FlatLinkLabel rowLabel06;
    FlatLinkLabel detailsCaption;
    BevelPanel detailsFrame;
    BevelPanel statusFrame;
    FlatLinkLabel statusCaption;
    /// <summary>
    /// Shows the registry-derived text for PlaybackState2.CurrentFile in black, or
    /// ConfigInitializer.iia in maroon, and StatusLink copies its text to the clipboard.
    /// </summary>
    public TextBox DetailsText;
    FlatLinkLabel rowLabel07;
    PictureBox markBox24;
    PictureBox markBox25;
    PictureBox markBox26;
    PictureBox markBox27;
    FlatLinkLabel priceLabel;
    FlatLinkLabel statusNote;
    FlatLinkLabel sideNote1;
    FlatLinkLabel sideNote2;
    FlatLinkLabel topNote;
    FlatLinkLabel popupCaption;
    LinkLabel licenseLink;
    Panel licensePanel;
    PictureBox firstPreviewBox;
    PictureBox popupCloseBox;
    PictureBox indicatorBox4;

    /// <summary>
    /// current is assigned before InitializeComponent so that the font scaling below already
    /// targets this instance. Fonts are scaled only when ScaleY differs from 1, while OnDialogShown
    /// positions controls with ScaleX.
    /// </summary>
    public WelcomeDialog() {
        current = this;
        InitializeComponent();
        if (PlaybackState2.ScaleY != 1d) {
            ThumbnailGenerator.ScaleFontsRecursive(GetControls(current));
        }
    }

    void OnEditionLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        ThumbnailGenerator.ShowEditionNotice();
    }

    /// <summary>
    /// Setting DialogResult on a form shown with ShowDialog closes it, so this link and the two
    /// below end the dialog.
    /// </summary>
    void OnCancelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        SetDialogResult(current, DialogResult.Cancel);
    }

    void OnOkLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        SetDialogResult(current, DialogResult.OK);
    }

    /// <summary>
    /// Runs on Shown, after layout, so the Top, Left and Width values read here already include
    /// AutoSize changes and font scaling.
    /// </summary>
    void OnDialogShown(object sender, EventArgs e) {
        SetLabelAlignment(featureLabel04, ContentAlignment.TopLeft);
        // At scale 1 fixed pixel rows are used; otherwise a base row is multiplied by ScaleX and
        // truncated. For example, ScaleX 1.25 gives 369 * 1.25 = 461.25, which becomes 461. The
        // scaled bases (369, 396/398) are not the unscaled rows (399, 434/428), so the two layouts
        // differ by more than the factor.
        if (FeatureFlags.LangID == 5) {
            if (PlaybackState2.ScaleX == 1d) {
                SetTop(featureLabel04, 399);
                SetTop(featureLabel03, 434);
            } else {
                SetTop(featureLabel04, (int)(369f * PlaybackState2.ScaleX));
                SetTop(featureLabel03, (int)(396f * PlaybackState2.ScaleX));
            }
        } else {
            if (PlaybackState2.ScaleX == 1d) {
                SetTop(featureLabel04, 399);
                SetTop(featureLabel03, 428);
            } else {
                SetTop(featureLabel04, (int)(369f * PlaybackState2.ScaleX));
                SetTop(featureLabel03, (int)(398f * PlaybackState2.ScaleX));
            }
        }
        // LangID 2 or 3 hides four controls, and LangID 4 swaps six texts; both then continue. Any
        // other value, including 5, sets the maroon fallback text and shows the license panel,
        // then returns, skipping the title, texts, positions and component check below.
        if (FeatureFlags.LangID == 2 || FeatureFlags.LangID == 3) {
            SetVisible(topNote, false);
            SetVisible(trialBox, false);
            SetVisible(premiumBox, false);
            SetVisible(trialLink, false);
        } else if (FeatureFlags.LangID != 4) {
            SetText(DetailsText, ConfigInitializer.iia);
            SetForeColor(DetailsText, Color.Maroon);
            SetVisible(licensePanel, true);
            return;
        } else {
            SetText(sideNote2, ResourceStrings.ResourceText12);
            SetText(sideNote1, ResourceStrings.ResourceText13);
            SetText(featureLabel01, ResourceStrings.ResourceText11);
            SetText(featureLabel02, ConcatStrings(ResourceStrings.ResourceText05, Module1.gm<string>(3619440126u)));
            SetText(featureLabel07, ResourceStrings.ResourceText06);
            SetText(featureLabel03, ResourceStrings.ResourceText10);
        }
        // The window title is a fixed string followed by ConfigInitializer.igq.
        SetText(current, ConcatStrings(Module1.gj<string>(3725243285u), ConfigInitializer.igq));
        if (PlaybackState2.ScaleX == 1d) {
            SetTop(logoBox, 2);
            SetTop(trialLink, 169);
        } else {
            SetTop(logoBox, (int)(10f * PlaybackState2.ScaleX));
            SetTop(trialLink, (int)(146f * PlaybackState2.ScaleX));
        }
        SetText(rowLabel05, ResourceStrings.ResourceText02);
        SetText(featureLabel05, ResourceStrings.ResourceText08);
        SetText(featureLabel04, ResourceStrings.ResourceText09);
        SetText(featureLabel06, ResourceStrings.ResourceText07);
        SetText(homePageLabel, ResourceStrings.ResourceText15);
        // Cleared here so that CheckComponentFile, called later, is the only thing that can put
        // text into this label.
        SetText(componentLabel, "");
        SetText(headerLabel, ResourceStrings.ResourceText21);
        SetText(rowLabel04, ResourceStrings.ResourceText22);
        SetText(webLink, Logger.Registry2.gwl(Module1.gn<string>(457478000u), Module1.gm<string>(3493454759u)));
        SetText(rowLabel06, ResourceStrings.ResourceText01);
        SetText(rowLabel07, ResourceStrings.ResourceText03);
        SetText(detailsCaption, ResourceStrings.ResourceText20);
        SetText(statusCaption, ResourceStrings.ResourceText19);
        SetText(statusNote, ResourceStrings.ResourceText17);
        SetText(StatusLink, ResourceStrings.ResourceText18);
        SetText(topNote, ResourceStrings.ResourceText16);
        SetText(rowLabel03, ResourceStrings.ResourceText23);
        SetText(rowLabel02, ResourceStrings.ResourceText24);
        SetText(rowLabel01, ResourceStrings.ResourceText25);
        SetText(columnLabel4, ResourceStrings.ResourceText26);
        SetText(columnLabel3, ResourceStrings.ResourceText27);
        SetText(columnLabel2, ResourceStrings.ResourceText28);
        SetText(columnLabel1, ResourceStrings.ResourceText29);
        // featureLabel06 is AutoSize and got its new text a few lines above, so this must stay
        // after that SetText. It places webLink directly after the label's current right edge.
        SetLeft(webLink, GetLeft(featureLabel06) + GetWidth(featureLabel06));
        // 0f * ScaleX is always 0, so the caption's left edge matches the frame's.
        SetLeft(statusCaption, GetLeft(statusFrame) + (int)(0f * PlaybackState2.ScaleX));
        // The caption sits 24 scaled pixels above the frame; at scale 1 a frame top of 474 puts
        // the caption at 450.
        SetTop(statusCaption, GetTop(statusFrame) - (int)(24f * PlaybackState2.ScaleX));
        SetLeft(statusNote, GetLeft(statusCaption) - (int)(10f * PlaybackState2.ScaleX));
        SetTop(statusNote, GetTop(statusFrame) + (int)(72f * PlaybackState2.ScaleX));
        SetTop(detailsCaption, GetTop(detailsFrame) - (int)(24f * PlaybackState2.ScaleX));
        SetLeft(detailsCaption, GetLeft(detailsFrame));
        // Right-aligns StatusLink with detailsFrame. At design sizes this is 28 + 206 - 127 = 107,
        // and the line below puts its top at 489 - 19 = 470.
        SetLeft(StatusLink, GetLeft(detailsFrame) + GetWidth(detailsFrame) - GetWidth(StatusLink) - (int)(0f * PlaybackState2.ScaleX));
        SetTop(StatusLink, GetTop(detailsFrame) - (int)(19f * PlaybackState2.ScaleX));
        SetText(popupCaption, ResourceStrings.ResourceText14);
        CheckComponentFile();
        // Null is tested first, and the literal is the receiver of Equals, so a null CurrentFile
        // never throws. A non-empty file hides the license panel and shows black text; otherwise
        // the maroon fallback is shown.
        if (PlaybackState2.CurrentFile != null && !StringEquals("", PlaybackState2.CurrentFile)) {
            SetText(DetailsText, Logger.Registry2.gwk(PlaybackState2.CurrentFile, Module1.gj<string>(3079261504u)));
            SetForeColor(DetailsText, Color.Black);
            SetVisible(licensePanel, false);
        } else {
            SetText(DetailsText, ConfigInitializer.iia);
            SetForeColor(DetailsText, Color.Maroon);
            SetVisible(licensePanel, true);
        }
    }

    /// <summary>
    /// Draws a one-pixel light gray border. Width and height are reduced by 1 because DrawRectangle
    /// with a 1-pixel pen covers both end coordinates.
    /// </summary>
    void OnFramePaint(object sender, PaintEventArgs e) {
        Graphics graphics = GetGraphics(e);
        Pen pen = CreatePen(Color.FromArgb(170, 170, 170));
        int width = GetWidth((Panel)sender) - 1;
        int height = GetHeight((Panel)sender) - 1;
        DrawRectangle(graphics, pen, 0, 0, width, height);
        DisposePen(pen);
    }

    /// <summary>
    /// KeyPreview is set on the form, so these keys arrive before the focused control sees them.
    /// Ctrl+S gives OK, and Alt+X or Escape gives Cancel; suppressing the key press keeps it from
    /// reaching the control.
    /// </summary>
    void OnDialogKeyDown(object sender, KeyEventArgs e) {
        if (IsControlKeyDown(e) && GetKeyCode(e) == Keys.S) {
            SetDialogResult(current, DialogResult.OK);
            SetSuppressKeyPress(e, true);
        }
        if (IsAltKeyDown(e) && GetKeyCode(e) == Keys.X) {
            SetDialogResult(current, DialogResult.Cancel);
            SetSuppressKeyPress(e, true);
        }
        if (GetKeyCode(e) == Keys.Escape) {
            SetSuppressKeyPress(e, true);
            SetDialogResult(current, DialogResult.Cancel);
        }
    }

    /// <summary>
    /// Any exception from the clipboard is swallowed, so a failed copy changes nothing visible.
    /// </summary>
    void OnCopyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        try {
            SetClipboardData(GetControlText(DetailsText), true);
        } catch {
        }
    }

    void OnPreviewClick(object sender, EventArgs e) {
        ShowPreview(false);
    }

    /// <summary>
    /// Hides the close image and caption but leaves popupImageBox as it is; OnPopupCaptionClick
    /// hides all three.
    /// </summary>
    void OnPopupCloseClick(object sender, EventArgs e) {
        SetVisible(popupCloseBox, false);
        SetVisible(popupCaption, false);
    }

    void OnPopupCloseImageClick(object sender, EventArgs e) {
        SetVisible(popupCloseBox, false);
    }

    void OnPopupImageClick(object sender, EventArgs e) {
        SetVisible(popupImageBox, false);
        SetVisible(popupCaption, false);
    }

    /// <summary>
    /// LangID 1, 5, 6 or 7 opens one target, and every other value opens the other.
    /// </summary>
    void OnHomePageClick(object sender, EventArgs e) {
        int edition = FeatureFlags.LangID;
        if (edition == 1 || edition == 5 || edition == 6 || edition == 7) {
            StartProcess(Module1.gl<string>(2405856618u));
        } else {
            StartProcess(Module1.gj<string>(1827517441u));
        }
    }

    /// <summary>
    /// Uses fixed unscaled bounds of 600 by 492 at (11, 6), whatever the ScaleX and ScaleY values
    /// are.
    /// </summary>
    void OnEnlargeClick(object sender, EventArgs e) {
        SetWidth(largeImageBox, 600);
        SetHeight(largeImageBox, 492);
        SetLeft(largeImageBox, 11);
        SetTop(largeImageBox, 6);
        SetVisible(largeImageBox, true);
    }

    void OnLargeImageClick(object sender, EventArgs e) {
        SetVisible(largeImageBox, false);
    }

    void OnTrialLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        ThumbnailGenerator.ShowTrialNotice();
    }

    void OnTrialClick(object sender, EventArgs e) {
        ThumbnailGenerator.ShowTrialNotice();
    }

    void OnPremiumClick(object sender, EventArgs e) {
        ThumbnailGenerator.ShowPremiumNotice();
    }

    /// <summary>
    /// The file name is appended to the executing assembly's directory by plain concatenation, with
    /// no separator added. If that file exists, the label shows ConfigInitializer.ihh; otherwise it
    /// stays empty.
    /// </summary>
    void CheckComponentFile() {
        string directory = GetDirectoryName(GetAssemblyLocation(GetExecutingAssembly()));
        if (FileExists(ConcatStrings(directory, Module1.gl<string>(871539857u)))) {
            SetText(componentLabel, ConfigInitializer.ihh);
        }
    }

    void OnWebLinkClick(object sender, EventArgs e) {
        StartProcess(Logger.Registry2.gwl(Module1.gj<string>(40620983u), Module1.gn<string>(2600202000u)));
    }

    void OnPopupCaptionClick(object sender, EventArgs e) {
        SetVisible(popupImageBox, false);
        SetVisible(popupCloseBox, false);
        SetVisible(popupCaption, false);
    }

    /// <summary>
    /// Reached both from the link itself and from clicks anywhere on licensePanel, which pass null
    /// for both arguments.
    /// </summary>
    void OnLicenseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        ThumbnailGenerator.ShowLicenseNotice();
    }

    void OnLicensePanelMouseClick(object sender, MouseEventArgs e) {
        OnLicenseLinkClicked(null, null);
    }

    /// <summary>
    /// Enter and Leave switch the underline so the whole panel acts like a hovered link.
    /// </summary>
    void OnLicensePanelMouseEnter(object sender, EventArgs e) {
        SetLinkBehavior(licenseLink, LinkBehavior.AlwaysUnderline);
    }

    void OnLicensePanelMouseLeave(object sender, EventArgs e) {
        SetLinkBehavior(licenseLink, LinkBehavior.HoverUnderline);
    }

    /// <summary>
    /// Shared by licensePanel and the preview OverlayPanel. It draws a darker border than
    /// OnFramePaint, using the same minus-1 inset.
    /// </summary>
    void OnPanelPaint(object sender, PaintEventArgs e) {
        Graphics graphics = GetGraphics(e);
        Pen pen = CreatePen(Color.FromArgb(100, 100, 100));
        int width = GetWidth((Panel)sender) - 1;
        int height = GetHeight((Panel)sender) - 1;
        DrawRectangle(graphics, pen, 0, 0, width, height);
        DisposePen(pen);
    }

    /// <summary>
    /// Any earlier popup is disposed first and a full garbage collection is forced. The source
    /// image is cloned so that disposing the preview never destroys the image the dialog still
    /// shows: popupImageBox when second is true, otherwise OptionsPanel.FirstPreview.
    /// </summary>
    void ShowPreview(bool second = false) {
        if (PreviewBox != null) {
            DisposeComponent(PreviewBox);
        }
        if (OverlayPanel != null) {
            DisposeComponent(OverlayPanel);
        }
        if (HostForm != null) {
            DisposeComponent(HostForm);
        }
        CollectGarbage();
        Bitmap image = null;
        if (second) {
            image = (Bitmap)CloneImage(GetImage(popupImageBox));
        } else {
            image = (Bitmap)CloneImage(GetImage(OptionsPanel.FirstPreview));
        }
        float widthScale = 1f;
        float heightScale = 1f;
        // The limits come from the full primary screen bounds, not the working area. Each scale
        // stays 1 unless the image exceeds that dimension.
        Rectangle screenBounds = GetScreenBounds(GetPrimaryScreen());
        int maxWidth = screenBounds.Width;
        Rectangle primaryBounds = Screen.PrimaryScreen.Bounds;
        int maxHeight = primaryBounds.Height;
        if (image.Width > maxWidth) {
            widthScale = (float)maxWidth / (float)image.Width;
        }
        if (image.Height > maxHeight) {
            heightScale = (float)maxHeight / (float)image.Height;
        }
        // The form is made visible before its size is set. KeyDown works here because KeyPreview
        // is on, and Deactivate means clicking another window also closes the preview.
        HostForm = CreateForm();
        SetName(HostForm, Module1.gj<string>(3791270460u));
        HostForm.FormBorderStyle = FormBorderStyle.None;
        HostForm.StartPosition = FormStartPosition.CenterScreen;
        HostForm.ShowInTaskbar = false;
        HostForm.KeyPreview = true;
        HostForm.KeyDown += new KeyEventHandler(ClosePreview);
        HostForm.Deactivate += new EventHandler(ClosePreview);
        HostForm.Enabled = true;
        HostForm.Visible = true;
        OverlayPanel = new Panel();
        OverlayPanel.Name = Module1.gj<string>(748047227u);
        OverlayPanel.Left = 0;
        OverlayPanel.Top = 0;
        OverlayPanel.Parent = HostForm;
        OverlayPanel.Paint += new PaintEventHandler(OnPanelPaint);
        OverlayPanel.Enabled = true;
        OverlayPanel.Visible = true;
        OverlayPanel.BringToFront();
        PreviewBox = new PictureBox();
        PreviewBox.Name = Module1.gl<string>(837148955u);
        PreviewBox.Parent = OverlayPanel;
        // The 2-pixel offset matches the +4 added to the form and panel sizes, leaving a 2-pixel
        // frame for OnPanelPaint's border on each side.
        PreviewBox.Left = 2;
        PreviewBox.Top = 2;
        PreviewBox.SizeMode = PictureBoxSizeMode.StretchImage;
        PreviewBox.Cursor = Cursors.Hand;
        PreviewBox.Click += new EventHandler(ClosePreview);
        PreviewBox.BringToFront();
        PreviewBox.Enabled = true;
        PreviewBox.Visible = true;
        HostForm.BringToFront();
        // The smaller factor is applied to both sides to keep the aspect ratio. For a 2400 by 1000
        // image on a 1920 by 1080 screen, widthScale 0.8 wins: the picture is 1920 by 800 and the
        // form 1924 by 804.
        if (widthScale < heightScale) {
            HostForm.Width = (int)(image.Width * widthScale) + 4;
            HostForm.Height = (int)(image.Height * widthScale) + 4;
            OverlayPanel.Width = (int)(image.Width * widthScale) + 4;
            OverlayPanel.Height = (int)(image.Height * widthScale) + 4;
            PreviewBox.Width = (int)(image.Width * widthScale);
            PreviewBox.Height = (int)(image.Height * widthScale);
        } else {
            HostForm.Width = (int)(image.Width * heightScale) + 4;
            HostForm.Height = (int)(image.Height * heightScale) + 4;
            OverlayPanel.Width = (int)(image.Width * heightScale) + 4;
            OverlayPanel.Height = (int)(image.Height * heightScale) + 4;
            PreviewBox.Width = (int)(image.Width * heightScale);
            PreviewBox.Height = (int)(image.Height * heightScale);
        }
        // The image is assigned last, after all sizes are final; StretchImage then fits it to the
        // box.
        PreviewBox.Image = image;
    }

    /// <summary>
    /// If the shown image's Tag holds a MemoryStream, it is closed and disposed before the image. A
    /// Tag of another type fails the cast, and that failure is caught. The same handler serves
    /// click, key press and deactivation.
    /// </summary>
    void ClosePreview(object sender, EventArgs e) {
        if (PreviewBox != null) {
            if (GetImage(PreviewBox) != null) {
                if (GetTag(GetImage(PreviewBox)) != null) {
                    try {
                        CloseStream((MemoryStream)GetTag(GetImage(PreviewBox)));
                        DisposeStream((MemoryStream)GetTag(GetImage(PreviewBox)));
                    } catch {
                    }
                }
                DisposeImage(GetImage(PreviewBox));
            }
            DisposeComponent(PreviewBox);
        }
        if (OverlayPanel != null) {
            DisposeComponent(OverlayPanel);
        }
        if (HostForm != null) {
            DisposeComponent(HostForm);
        }
        CollectGarbage();
    }

    void OnFirstPreviewMouseDown(object sender, MouseEventArgs e) {
        ShowPreview(false);
    }

    void OnSecondPreviewMouseDown(object sender, MouseEventArgs e) {
        ShowPreview(true);
    }

    /// <summary>
    /// components is disposed only when it is non-null and disposing is true; base.Dispose then
    /// releases the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            DisposeObject(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control and begins initialization, then sets design-time positions at 100%
    /// scale. AutoScaleMode is None, so only ThumbnailGenerator and OnDialogShown rescale. Next it
    /// adds the controls, where earlier additions sit higher in the z-order, and finally ends
    /// initialization and resumes layout. The handlers wired here are the only entry points into
    /// this dialog's behavior.
    /// </summary>
    void InitializeComponent() {
        ComponentResourceManager resources = CreateResourceManager(GetTypeFromHandle(typeof(WelcomeDialog).TypeHandle));
        openFileDialog = CreateOpenFileDialog();
        markBox01 = CreatePictureBox();
        markBox02 = CreatePictureBox();
        markBox03 = CreatePictureBox();
        markBox04 = CreatePictureBox();
        markBox05 = CreatePictureBox();
        markBox06 = CreatePictureBox();
        markBox07 = CreatePictureBox();
        helpBox = CreatePictureBox();
        cornerBox = CreatePictureBox();
        dividerBox = CreatePictureBox();
        markBox08 = CreatePictureBox();
        markBox09 = CreatePictureBox();
        markBox10 = CreatePictureBox();
        markBox11 = CreatePictureBox();
        markBox12 = CreatePictureBox();
        markBox13 = CreatePictureBox();
        markBox14 = CreatePictureBox();
        markBox15 = CreatePictureBox();
        markBox16 = CreatePictureBox();
        markBox17 = CreatePictureBox();
        markBox18 = CreatePictureBox();
        markBox19 = CreatePictureBox();
        markBox20 = CreatePictureBox();
        markBox21 = CreatePictureBox();
        markBox22 = CreatePictureBox();
        markBox23 = CreatePictureBox();
        DetailsText = CreateTextBox();
        markBox24 = CreatePictureBox();
        markBox25 = CreatePictureBox();
        markBox26 = CreatePictureBox();
        markBox27 = CreatePictureBox();
        licensePanel = CreatePanel();
        firstPreviewBox = CreatePictureBox();
        indicatorBox2 = CreatePictureBox();
        indicatorBox1 = CreatePictureBox();
        secondPreviewBox = CreatePictureBox();
        indicatorBox4 = CreatePictureBox();
        indicatorBox3 = CreatePictureBox();
        headerLogoBox = CreatePictureBox();
        enlargeBox = CreatePictureBox();
        popupImageBox = CreatePictureBox();
        largeImageBox = CreatePictureBox();
        logoBox = CreatePictureBox();
        trialLink = CreateLinkLabel();
        trialBox = CreatePictureBox();
        premiumBox = CreatePictureBox();
        StatusLink = CreateLinkLabel();
        licenseLink = CreateLinkLabel();
        bevel02 = new BevelPanel();
        bevel03 = new BevelPanel();
        bevel04 = new BevelPanel();
        bevel05 = new BevelPanel();
        bevel06 = new BevelPanel();
        bevel07 = new BevelPanel();
        bevel08 = new BevelPanel();
        bevel09 = new BevelPanel();
        bevel10 = new BevelPanel();
        rowLabel01 = new FlatLinkLabel();
        detailsFrame = new BevelPanel();
        statusFrame = new BevelPanel();
        statusCaption = new FlatLinkLabel();
        popupCloseBox = CreatePictureBox();
        priceLabel = new FlatLinkLabel();
        rowLabel07 = new FlatLinkLabel();
        bevel01 = new BevelPanel();
        componentLabel = new FlatLinkLabel();
        homePageLabel = new FlatLinkLabel();
        columnLabel1 = new FlatLinkLabel();
        columnLabel2 = new FlatLinkLabel();
        columnLabel3 = new FlatLinkLabel();
        columnLabel4 = new FlatLinkLabel();
        rowLabel02 = new FlatLinkLabel();
        rowLabel03 = new FlatLinkLabel();
        rowLabel04 = new FlatLinkLabel();
        rowLabel05 = new FlatLinkLabel();
        rowLabel06 = new FlatLinkLabel();
        detailsCaption = new FlatLinkLabel();
        featureLabel01 = new FlatLinkLabel();
        webLink = new FlatLinkLabel();
        featureLabel02 = new FlatLinkLabel();
        featureLabel03 = new FlatLinkLabel();
        featureLabel04 = new FlatLinkLabel();
        featureLabel05 = new FlatLinkLabel();
        featureLabel06 = new FlatLinkLabel();
        featureLabel07 = new FlatLinkLabel();
        headerLabel = new FlatLinkLabel();
        popupCaption = new FlatLinkLabel();
        sideNote2 = new FlatLinkLabel();
        sideNote1 = new FlatLinkLabel();
        topNote = new FlatLinkLabel();
        statusNote = new FlatLinkLabel();
        BeginInit(indicatorBox4);
        BeginInit(indicatorBox3);
        BeginInit(indicatorBox2);
        BeginInit(indicatorBox1);
        BeginInit(secondPreviewBox);
        BeginInit(headerLogoBox);
        BeginInit(enlargeBox);
        BeginInit(popupImageBox);
        BeginInit(largeImageBox);
        BeginInit(logoBox);
        BeginInit(trialBox);
        BeginInit(premiumBox);
        BeginInit(markBox01);
        BeginInit(markBox02);
        BeginInit(markBox03);
        BeginInit(markBox04);
        BeginInit(markBox05);
        BeginInit(markBox06);
        BeginInit(markBox07);
        BeginInit(helpBox);
        BeginInit(cornerBox);
        BeginInit(dividerBox);
        BeginInit(markBox08);
        BeginInit(markBox09);
        BeginInit(markBox10);
        BeginInit(markBox11);
        BeginInit(markBox12);
        BeginInit(markBox13);
        BeginInit(markBox14);
        BeginInit(markBox15);
        BeginInit(markBox16);
        BeginInit(markBox17);
        BeginInit(markBox18);
        BeginInit(markBox19);
        BeginInit(markBox20);
        BeginInit(markBox21);
        BeginInit(markBox22);
        BeginInit(markBox23);
        BeginInit(markBox24);
        BeginInit(markBox25);
        BeginInit(markBox26);
        BeginInit(markBox27);
        SuspendControlLayout(licensePanel);
        BeginInit(firstPreviewBox);
        BeginInit(popupCloseBox);
        SuspendFormLayout(this);

        indicatorBox1.Image = (Image)resources.GetObject(Module1.gm<string>(3348111912u));
        indicatorBox1.Location = new Point(208, 296);
        indicatorBox1.Name = Module1.gl<string>(2753852015u);
        indicatorBox1.Size = new Size(39, 13);
        indicatorBox1.TabIndex = 119;
        indicatorBox1.TabStop = false;

        indicatorBox2.Image = (Image)resources.GetObject(Module1.gm<string>(2923482118u));
        indicatorBox2.Location = new Point(288, 296);
        indicatorBox2.Name = Module1.gj<string>(15838216u);
        indicatorBox2.Size = new Size(39, 13);
        indicatorBox2.TabIndex = 124;
        indicatorBox2.TabStop = false;

        indicatorBox3.Image = (Image)resources.GetObject(Module1.gn<string>(3948230234u));
        indicatorBox3.Location = new Point(368, 296);
        indicatorBox3.Name = Module1.gl<string>(3035285927u);
        indicatorBox3.Size = new Size(39, 13);
        indicatorBox3.TabIndex = 125;
        indicatorBox3.TabStop = false;

        indicatorBox4.Image = (Image)resources.GetObject(Module1.gl<string>(2531137761u));
        indicatorBox4.Location = new Point(448, 296);
        indicatorBox4.Name = Module1.gj<string>(3254248858u);
        indicatorBox4.Size = new Size(39, 13);
        indicatorBox4.TabIndex = 126;
        indicatorBox4.TabStop = false;

        secondPreviewBox.Cursor = Cursors.Hand;
        secondPreviewBox.Image = (Image)resources.GetObject(Module1.gk<string>(1260054925u));
        secondPreviewBox.Location = new Point(736, 358);
        secondPreviewBox.Name = Module1.gl<string>(1060217470u);
        secondPreviewBox.Size = new Size(60, 52);
        secondPreviewBox.SizeMode = PictureBoxSizeMode.AutoSize;
        secondPreviewBox.TabIndex = 143;
        secondPreviewBox.TabStop = false;
        secondPreviewBox.MouseDown += new MouseEventHandler(OnSecondPreviewMouseDown);

        headerLogoBox.Cursor = Cursors.Hand;
        headerLogoBox.Image = (Image)resources.GetObject(Module1.gl<string>(2942175367u));
        headerLogoBox.Location = new Point(25, 87);
        headerLogoBox.Name = Module1.gk<string>(1596813652u);
        headerLogoBox.Size = new Size(117, 45);
        headerLogoBox.SizeMode = PictureBoxSizeMode.AutoSize;
        headerLogoBox.TabIndex = 145;
        headerLogoBox.TabStop = false;
        headerLogoBox.Click += new EventHandler(OnHomePageClick);

        enlargeBox.Cursor = Cursors.Hand;
        enlargeBox.Image = (Image)resources.GetObject(Module1.gl<string>(1652090862u));
        enlargeBox.Location = new Point(432, 541);
        enlargeBox.Name = Module1.gj<string>(26872847u);
        enlargeBox.Size = new Size(60, 52);
        enlargeBox.SizeMode = PictureBoxSizeMode.AutoSize;
        enlargeBox.TabIndex = 146;
        enlargeBox.TabStop = false;
        enlargeBox.Visible = false;
        enlargeBox.Click += new EventHandler(OnEnlargeClick);

        popupImageBox.Cursor = Cursors.Hand;
        popupImageBox.Image = (Image)resources.GetObject(Module1.gj<string>(3555682941u));
        popupImageBox.Location = new Point(333, 466);
        popupImageBox.Name = Module1.gl<string>(837503216u);
        popupImageBox.Size = new Size(100, 50);
        popupImageBox.TabIndex = 144;
        popupImageBox.TabStop = false;
        popupImageBox.Visible = false;
        popupImageBox.Click += new EventHandler(OnPopupImageClick);

        largeImageBox.Cursor = Cursors.Hand;
        largeImageBox.Image = (Image)resources.GetObject(Module1.gm<string>(2687428850u));
        largeImageBox.Location = new Point(453, 488);
        largeImageBox.Name = Module1.gj<string>(2530360973u);
        largeImageBox.Size = new Size(49, 42);
        largeImageBox.TabIndex = 147;
        largeImageBox.TabStop = false;
        largeImageBox.Visible = false;
        largeImageBox.Click += new EventHandler(OnLargeImageClick);

        logoBox.Cursor = Cursors.Hand;
        logoBox.Image = (Image)resources.GetObject(Module1.gk<string>(3526462343u));
        logoBox.Location = new Point(42, 2);
        logoBox.Name = Module1.gl<string>(2028973740u);
        logoBox.Size = new Size(96, 96);
        logoBox.SizeMode = PictureBoxSizeMode.AutoSize;
        logoBox.TabIndex = 149;
        logoBox.TabStop = false;
        logoBox.Click += new EventHandler(OnHomePageClick);

        trialLink.AutoSize = true;
        trialLink.BackColor = Color.Transparent;
        trialLink.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        trialLink.LinkBehavior = LinkBehavior.HoverUnderline;
        trialLink.LinkColor = Color.FromArgb(14, 121, 196);
        trialLink.Location = new Point(570, 169);
        trialLink.Name = Module1.gn<string>(3507659469u);
        trialLink.Size = new Size(102, 13);
        trialLink.TabIndex = 153;
        trialLink.TabStop = true;
        trialLink.Text = Module1.gl<string>(3345607320u);
        trialLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnTrialLinkClicked);

        trialBox.Cursor = Cursors.Hand;
        trialBox.Image = (Image)resources.GetObject(Module1.gm<string>(2262799056u));
        trialBox.Location = new Point(588, 83);
        trialBox.Name = Module1.gj<string>(3600665763u);
        trialBox.Size = new Size(65, 85);
        trialBox.SizeMode = PictureBoxSizeMode.AutoSize;
        trialBox.TabIndex = 155;
        trialBox.TabStop = false;
        trialBox.Click += new EventHandler(OnTrialClick);

        premiumBox.Cursor = Cursors.Hand;
        premiumBox.Image = (Image)resources.GetObject(Module1.gj<string>(1450890759u));
        premiumBox.Location = new Point(682, 111);
        premiumBox.Name = Module1.gm<string>(870883040u);
        premiumBox.Size = new Size(57, 32);
        premiumBox.SizeMode = PictureBoxSizeMode.AutoSize;
        premiumBox.TabIndex = 156;
        premiumBox.TabStop = false;
        premiumBox.Click += new EventHandler(OnPremiumClick);

        openFileDialog.AddExtension = false;
        openFileDialog.FileName = Module1.gk<string>(2888305211u);

        markBox01.Cursor = Cursors.Default;
        markBox01.Image = (Image)resources.GetObject(Module1.gm<string>(745562894u));
        markBox01.Location = new Point(460, 163);
        markBox01.Name = Module1.gn<string>(195642210u);
        markBox01.Size = new Size(16, 16);
        markBox01.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox01.TabIndex = 283;
        markBox01.TabStop = false;

        markBox02.Cursor = Cursors.Default;
        markBox02.Image = (Image)resources.GetObject(Module1.gl<string>(1324101670u));
        markBox02.Location = new Point(380, 163);
        markBox02.Name = Module1.gk<string>(3349993345u);
        markBox02.Size = new Size(16, 16);
        markBox02.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox02.TabIndex = 282;
        markBox02.TabStop = false;

        markBox03.Cursor = Cursors.Default;
        markBox03.Image = (Image)resources.GetObject(Module1.gj<string>(729716379u));
        markBox03.Location = new Point(300, 163);
        markBox03.Name = Module1.gl<string>(352534646u);
        markBox03.Size = new Size(16, 16);
        markBox03.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox03.TabIndex = 281;
        markBox03.TabStop = false;

        markBox04.Cursor = Cursors.Default;
        markBox04.Image = (Image)resources.GetObject(Module1.gm<string>(2868711864u));
        markBox04.Location = new Point(462, 145);
        markBox04.Name = Module1.gk<string>(2025642261u);
        markBox04.Size = new Size(12, 12);
        markBox04.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox04.TabIndex = 280;
        markBox04.TabStop = false;

        markBox05.Cursor = Cursors.Default;
        markBox05.Image = (Image)resources.GetObject(Module1.gk<string>(701291177u));
        markBox05.Location = new Point(382, 145);
        markBox05.Name = Module1.gj<string>(366837833u);
        markBox05.Size = new Size(12, 12);
        markBox05.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox05.TabIndex = 279;
        markBox05.TabStop = false;

        markBox06.Cursor = Cursors.Default;
        markBox06.Image = (Image)resources.GetObject(Module1.gn<string>(2062196326u));
        markBox06.Location = new Point(302, 145);
        markBox06.Name = Module1.gj<string>(2874908671u);
        markBox06.Size = new Size(12, 12);
        markBox06.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox06.TabIndex = 278;
        markBox06.TabStop = false;

        markBox07.Cursor = Cursors.Default;
        markBox07.Image = (Image)resources.GetObject(Module1.gn<string>(3543053504u));
        markBox07.Location = new Point(220, 143);
        markBox07.Name = Module1.gm<string>(1121523332u);
        markBox07.Size = new Size(16, 16);
        markBox07.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox07.TabIndex = 277;
        markBox07.TabStop = false;

        bevel01.Style = BevelStyle.Lowered;
        bevel01.Sides = BevelSide.TopLine;
        bevel01.HighlightColor = SystemColors.ButtonHighlight;
        bevel01.Location = new Point(22, 266);
        bevel01.Name = Module1.gk<string>(682943723u);
        bevel01.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel01.Size = new Size(486, 1);
        bevel01.TabIndex = 276;
        bevel01.Text = Module1.gk<string>(682943723u);

        componentLabel.ActiveLinkColor = Color.FromArgb(200, 20, 20);
        componentLabel.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        componentLabel.ForeColor = Color.Maroon;
        componentLabel.LinkBehavior = LinkBehavior.NeverUnderline;
        componentLabel.LinkColor = Color.Maroon;
        componentLabel.Location = new Point(527, 498);
        componentLabel.MinimumSize = new Size(0, 22);
        componentLabel.Name = Module1.gl<string>(4150723255u);
        componentLabel.Size = new Size(198, 22);
        componentLabel.TabIndex = 274;
        componentLabel.TextAlign = ContentAlignment.MiddleCenter;

        helpBox.Cursor = Cursors.Hand;
        helpBox.Image = (Image)resources.GetObject(Module1.gj<string>(1800021169u));
        helpBox.Location = new Point(755, 557);
        helpBox.Name = Module1.gm<string>(4093931890u);
        helpBox.Size = new Size(23, 20);
        helpBox.SizeMode = PictureBoxSizeMode.AutoSize;
        helpBox.TabIndex = 272;
        helpBox.TabStop = false;

        homePageLabel.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        homePageLabel.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        homePageLabel.LinkBehavior = LinkBehavior.NeverUnderline;
        homePageLabel.LinkColor = Color.Black;
        homePageLabel.Location = new Point(535, 251);
        homePageLabel.MinimumSize = new Size(0, 22);
        homePageLabel.Name = Module1.gm<string>(2722703796u);
        homePageLabel.Size = new Size(241, 22);
        homePageLabel.TabIndex = 271;
        homePageLabel.TabStop = true;
        homePageLabel.Text = Module1.gj<string>(3155298401u);
        homePageLabel.TextAlign = ContentAlignment.MiddleLeft;
        homePageLabel.Click += new EventHandler(OnHomePageClick);

        featureLabel01.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel01.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        featureLabel01.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel01.LinkColor = Color.Black;
        featureLabel01.Location = new Point(526, 235);
        featureLabel01.MinimumSize = new Size(0, 22);
        featureLabel01.Name = Module1.gk<string>(2068008125u);
        featureLabel01.Size = new Size(269, 22);
        featureLabel01.TabIndex = 263;
        featureLabel01.TabStop = true;
        featureLabel01.Text = Module1.gm<string>(2809698547u);
        featureLabel01.TextAlign = ContentAlignment.MiddleLeft;

        webLink.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        webLink.AutoSize = true;
        webLink.Font = new Font(Module1.gm<string>(2397270549u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        webLink.LinkBehavior = LinkBehavior.NeverUnderline;
        webLink.LinkColor = Color.Black;
        webLink.Location = new Point(266, 355);
        webLink.MinimumSize = new Size(0, 22);
        webLink.Name = Module1.gj<string>(2434124021u);
        webLink.Size = new Size(34, 22);
        webLink.TabIndex = 270;
        webLink.TabStop = true;
        webLink.Text = Module1.gk<string>(4245848432u);
        webLink.TextAlign = ContentAlignment.MiddleLeft;
        webLink.Click += new EventHandler(OnWebLinkClick);

        featureLabel02.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel02.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        featureLabel02.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel02.LinkColor = Color.Black;
        featureLabel02.Location = new Point(27, 315);
        featureLabel02.MinimumSize = new Size(0, 22);
        featureLabel02.Name = Module1.gj<string>(1000940685u);
        featureLabel02.Size = new Size(326, 22);
        featureLabel02.TabIndex = 269;
        featureLabel02.TabStop = true;
        featureLabel02.Text = Module1.gl<string>(1204205861u);
        featureLabel02.TextAlign = ContentAlignment.MiddleLeft;

        featureLabel03.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel03.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        featureLabel03.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel03.LinkColor = Color.Black;
        featureLabel03.Location = new Point(27, 415);
        featureLabel03.MinimumSize = new Size(0, 22);
        featureLabel03.Name = Module1.gn<string>(3728734926u);
        featureLabel03.Size = new Size(505, 22);
        featureLabel03.TabIndex = 268;
        featureLabel03.TabStop = true;
        featureLabel03.Text = Module1.gm<string>(637880221u);
        featureLabel03.TextAlign = ContentAlignment.MiddleLeft;

        featureLabel04.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel04.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        featureLabel04.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel04.LinkColor = Color.Black;
        featureLabel04.Location = new Point(27, 400);
        featureLabel04.MinimumSize = new Size(0, 22);
        featureLabel04.Name = Module1.gn<string>(4204443177u);
        featureLabel04.Size = new Size(481, 42);
        featureLabel04.TabIndex = 267;
        featureLabel04.TabStop = true;
        featureLabel04.Text = Module1.gn<string>(3064038706u);
        featureLabel04.TextAlign = ContentAlignment.MiddleCenter;

        featureLabel05.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel05.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        featureLabel05.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel05.LinkColor = Color.Black;
        featureLabel05.Location = new Point(27, 375);
        featureLabel05.MinimumSize = new Size(0, 22);
        featureLabel05.Name = Module1.gm<string>(4161041768u);
        featureLabel05.Size = new Size(439, 22);
        featureLabel05.TabIndex = 266;
        featureLabel05.TabStop = true;
        featureLabel05.Text = Module1.gm<string>(2806120705u);
        featureLabel05.TextAlign = ContentAlignment.MiddleLeft;

        featureLabel06.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel06.AutoSize = true;
        featureLabel06.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        featureLabel06.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel06.LinkColor = Color.Black;
        featureLabel06.Location = new Point(27, 355);
        featureLabel06.MinimumSize = new Size(0, 22);
        featureLabel06.Name = Module1.gl<string>(417230073u);
        featureLabel06.Size = new Size(242, 22);
        featureLabel06.TabIndex = 265;
        featureLabel06.TabStop = true;
        featureLabel06.Text = Module1.gk<string>(2422781694u);
        featureLabel06.TextAlign = ContentAlignment.MiddleLeft;

        featureLabel07.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        featureLabel07.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        featureLabel07.LinkBehavior = LinkBehavior.NeverUnderline;
        featureLabel07.LinkColor = Color.Black;
        featureLabel07.Location = new Point(27, 335);
        featureLabel07.MinimumSize = new Size(0, 22);
        featureLabel07.Name = Module1.gn<string>(4002075412u);
        featureLabel07.Size = new Size(326, 22);
        featureLabel07.TabIndex = 264;
        featureLabel07.TabStop = true;
        featureLabel07.Text = Module1.gj<string>(597662029u);
        featureLabel07.TextAlign = ContentAlignment.MiddleLeft;

        headerLabel.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        headerLabel.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        headerLabel.LinkBehavior = LinkBehavior.NeverUnderline;
        headerLabel.LinkColor = Color.Black;
        headerLabel.Location = new Point(171, 88);
        headerLabel.MinimumSize = new Size(0, 22);
        headerLabel.Name = Module1.gk<string>(1952252445u);
        headerLabel.Size = new Size(353, 22);
        headerLabel.TabIndex = 262;
        headerLabel.TabStop = true;
        headerLabel.Text = Module1.gm<string>(1762183693u);
        headerLabel.TextAlign = ContentAlignment.MiddleCenter;

        cornerBox.Cursor = Cursors.Hand;
        cornerBox.Image = (Image)resources.GetObject(Module1.gl<string>(2890352840u));
        cornerBox.Location = new Point(738, 480);
        cornerBox.Name = Module1.gj<string>(1790855745u);
        cornerBox.Size = new Size(57, 57);
        cornerBox.SizeMode = PictureBoxSizeMode.AutoSize;
        cornerBox.TabIndex = 261;
        cornerBox.TabStop = false;

        dividerBox.Cursor = Cursors.Default;
        dividerBox.Image = (Image)resources.GetObject(Module1.gl<string>(4238802742u));
        dividerBox.Location = new Point(436, 248);
        dividerBox.Name = Module1.gk<string>(2347556305u);
        dividerBox.Size = new Size(64, 8);
        dividerBox.SizeMode = PictureBoxSizeMode.AutoSize;
        dividerBox.TabIndex = 260;
        dividerBox.TabStop = false;
        dividerBox.Visible = false;

        markBox08.Cursor = Cursors.Hand;
        markBox08.Image = (Image)resources.GetObject(Module1.gj<string>(720550955u));
        markBox08.Location = new Point(220, 273);
        markBox08.Name = Module1.gj<string>(1069681365u);
        markBox08.Size = new Size(17, 14);
        markBox08.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox08.TabIndex = 259;
        markBox08.TabStop = false;

        markBox09.Cursor = Cursors.Default;
        markBox09.Image = (Image)resources.GetObject(Module1.gj<string>(1786273033u));
        markBox09.Location = new Point(382, 245);
        markBox09.Name = Module1.gm<string>(1692161194u);
        markBox09.Size = new Size(12, 12);
        markBox09.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox09.TabIndex = 258;
        markBox09.TabStop = false;

        markBox10.Cursor = Cursors.Default;
        markBox10.Image = (Image)resources.GetObject(Module1.gj<string>(4294343871u));
        markBox10.Location = new Point(302, 245);
        markBox10.Name = Module1.gn<string>(2900225274u);
        markBox10.Size = new Size(12, 12);
        markBox10.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox10.TabIndex = 257;
        markBox10.TabStop = false;

        markBox11.Cursor = Cursors.Default;
        markBox11.Image = (Image)resources.GetObject(Module1.gn<string>(3166875862u));
        markBox11.Location = new Point(222, 245);
        markBox11.Name = Module1.gl<string>(1483183280u);
        markBox11.Size = new Size(12, 12);
        markBox11.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox11.TabIndex = 256;
        markBox11.TabStop = false;

        markBox12.Cursor = Cursors.Default;
        markBox12.Image = (Image)resources.GetObject(Module1.gk<string>(1582301581u));
        markBox12.Location = new Point(222, 225);
        markBox12.Name = Module1.gj<string>(2493699277u);
        markBox12.Size = new Size(12, 12);
        markBox12.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox12.TabIndex = 255;
        markBox12.TabStop = false;

        markBox13.Cursor = Cursors.Default;
        markBox13.Image = (Image)resources.GetObject(Module1.gk<string>(1120613447u));
        markBox13.Location = new Point(222, 205);
        markBox13.Name = Module1.gm<string>(3689990018u);
        markBox13.Size = new Size(12, 12);
        markBox13.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox13.TabIndex = 254;
        markBox13.TabStop = false;

        markBox14.Cursor = Cursors.Default;
        markBox14.Image = (Image)resources.GetObject(Module1.gn<string>(1686018684u));
        markBox14.Location = new Point(222, 165);
        markBox14.Name = Module1.gl<string>(824866490u);
        markBox14.Size = new Size(12, 12);
        markBox14.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox14.TabIndex = 253;
        markBox14.TabStop = false;

        markBox15.Cursor = Cursors.Default;
        markBox15.Image = (Image)resources.GetObject(Module1.gn<string>(471812094u));
        markBox15.Location = new Point(454, 227);
        markBox15.Name = Module1.gk<string>(257950497u);
        markBox15.Size = new Size(31, 8);
        markBox15.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox15.TabIndex = 252;
        markBox15.TabStop = false;

        markBox16.Cursor = Cursors.Default;
        markBox16.Image = (Image)resources.GetObject(Module1.gl<string>(2672551572u));
        markBox16.Location = new Point(374, 227);
        markBox16.Name = Module1.gm<string>(1518171692u);
        markBox16.Size = new Size(31, 8);
        markBox16.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox16.TabIndex = 251;
        markBox16.TabStop = false;

        markBox17.Cursor = Cursors.Default;
        markBox17.Image = (Image)resources.GetObject(Module1.gk<string>(2566391167u));
        markBox17.Location = new Point(298, 227);
        markBox17.Name = Module1.gm<string>(794232250u);
        markBox17.Size = new Size(24, 8);
        markBox17.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox17.TabIndex = 250;
        markBox17.TabStop = false;

        columnLabel1.ActiveLinkColor = Color.FromArgb(200, 20, 20);
        columnLabel1.Font = new Font(Module1.gm<string>(2397270549u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        columnLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
        columnLabel1.LinkColor = Color.FromArgb(100, 20, 20);
        columnLabel1.Location = new Point(429, 114);
        columnLabel1.MinimumSize = new Size(0, 20);
        columnLabel1.Name = Module1.gj<string>(2649150263u);
        columnLabel1.Size = new Size(77, 20);
        columnLabel1.TabIndex = 249;
        columnLabel1.TabStop = true;
        columnLabel1.Text = Module1.gj<string>(905548031u);
        columnLabel1.TextAlign = ContentAlignment.MiddleCenter;

        columnLabel2.ActiveLinkColor = Color.FromArgb(200, 20, 20);
        columnLabel2.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        columnLabel2.LinkBehavior = LinkBehavior.NeverUnderline;
        columnLabel2.LinkColor = Color.FromArgb(100, 20, 20);
        columnLabel2.Location = new Point(349, 114);
        columnLabel2.MinimumSize = new Size(0, 20);
        columnLabel2.Name = Module1.gk<string>(1490564311u);
        columnLabel2.Size = new Size(77, 20);
        columnLabel2.TabIndex = 248;
        columnLabel2.TabStop = true;
        columnLabel2.Text = Module1.gj<string>(1259261153u);
        columnLabel2.TextAlign = ContentAlignment.MiddleCenter;

        columnLabel3.ActiveLinkColor = Color.FromArgb(200, 20, 20);
        columnLabel3.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        columnLabel3.LinkBehavior = LinkBehavior.NeverUnderline;
        columnLabel3.LinkColor = Color.FromArgb(100, 20, 20);
        columnLabel3.Location = new Point(269, 114);
        columnLabel3.MinimumSize = new Size(0, 20);
        columnLabel3.Name = Module1.gn<string>(1914114939u);
        columnLabel3.Size = new Size(77, 20);
        columnLabel3.TabIndex = 247;
        columnLabel3.TabStop = true;
        columnLabel3.Text = Module1.gl<string>(2619099161u);
        columnLabel3.TextAlign = ContentAlignment.MiddleCenter;

        columnLabel4.ActiveLinkColor = Color.FromArgb(200, 20, 20);
        columnLabel4.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        columnLabel4.LinkBehavior = LinkBehavior.NeverUnderline;
        columnLabel4.LinkColor = Color.FromArgb(100, 20, 20);
        columnLabel4.Location = new Point(189, 114);
        columnLabel4.MinimumSize = new Size(0, 20);
        columnLabel4.Name = Module1.gj<string>(2639984839u);
        columnLabel4.Size = new Size(77, 20);
        columnLabel4.TabIndex = 246;
        columnLabel4.TabStop = true;
        columnLabel4.Text = Module1.gj<string>(2869301050u);
        columnLabel4.TextAlign = ContentAlignment.MiddleCenter;

        markBox18.Cursor = Cursors.Default;
        markBox18.Image = (Image)resources.GetObject(Module1.gm<string>(3342011014u));
        markBox18.Location = new Point(461, 207);
        markBox18.Name = Module1.gn<string>(3957308330u);
        markBox18.Size = new Size(13, 8);
        markBox18.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox18.TabIndex = 245;
        markBox18.TabStop = false;

        markBox19.Cursor = Cursors.Default;
        markBox19.Image = (Image)resources.GetObject(Module1.gm<string>(2618071572u));
        markBox19.Location = new Point(381, 207);
        markBox19.Name = Module1.gm<string>(3641320662u);
        markBox19.Size = new Size(13, 8);
        markBox19.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox19.TabIndex = 244;
        markBox19.TabStop = false;

        markBox20.Cursor = Cursors.Default;
        markBox20.Image = (Image)resources.GetObject(Module1.gk<string>(579864541u));
        markBox20.Location = new Point(301, 207);
        markBox20.Name = Module1.gn<string>(1005113270u);
        markBox20.Size = new Size(13, 8);
        markBox20.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox20.TabIndex = 243;
        markBox20.TabStop = false;

        markBox21.Cursor = Cursors.Hand;
        markBox21.Image = (Image)resources.GetObject(Module1.gm<string>(1768811984u));
        markBox21.Location = new Point(457, 273);
        markBox21.Name = Module1.gn<string>(31351629u);
        markBox21.Size = new Size(24, 14);
        markBox21.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox21.TabIndex = 242;
        markBox21.TabStop = false;

        markBox22.Cursor = Cursors.Hand;
        markBox22.Image = (Image)resources.GetObject(Module1.gl<string>(3240332382u));
        markBox22.Location = new Point(378, 273);
        markBox22.Name = Module1.gm<string>(3909598427u);
        markBox22.Size = new Size(21, 14);
        markBox22.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox22.TabIndex = 241;
        markBox22.TabStop = false;

        markBox23.Cursor = Cursors.Hand;
        markBox23.Image = (Image)resources.GetObject(Module1.gm<string>(2973344088u));
        markBox23.Location = new Point(298, 273);
        markBox23.Name = Module1.gl<string>(1108756895u);
        markBox23.Size = new Size(21, 14);
        markBox23.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox23.TabIndex = 240;
        markBox23.TabStop = false;

        bevel02.Style = BevelStyle.Lowered;
        bevel02.Sides = BevelSide.LeftLine;
        bevel02.HighlightColor = SystemColors.ButtonHighlight;
        bevel02.Location = new Point(507, 114);
        bevel02.Name = Module1.gl<string>(2609981711u);
        bevel02.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel02.Size = new Size(1, 153);
        bevel02.TabIndex = 239;
        bevel02.Text = Module1.gl<string>(2609981711u);

        bevel03.Style = BevelStyle.Lowered;
        bevel03.Sides = BevelSide.LeftLine;
        bevel03.HighlightColor = SystemColors.ButtonHighlight;
        bevel03.Location = new Point(427, 114);
        bevel03.Name = Module1.gj<string>(317935986u);
        bevel03.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel03.Size = new Size(1, 153);
        bevel03.TabIndex = 238;
        bevel03.Text = Module1.gm<string>(503019163u);

        bevel04.Style = BevelStyle.Lowered;
        bevel04.Sides = BevelSide.LeftLine;
        bevel04.HighlightColor = SystemColors.ButtonHighlight;
        bevel04.Location = new Point(347, 114);
        bevel04.Name = Module1.gk<string>(2344053534u);
        bevel04.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel04.Size = new Size(1, 153);
        bevel04.TabIndex = 237;
        bevel04.Text = Module1.gn<string>(709427645u);

        bevel05.Style = BevelStyle.Lowered;
        bevel05.Sides = BevelSide.LeftLine;
        bevel05.HighlightColor = SystemColors.ButtonHighlight;
        bevel05.Location = new Point(267, 114);
        bevel05.Name = Module1.gj<string>(3179719946u);
        bevel05.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel05.Size = new Size(1, 153);
        bevel05.TabIndex = 236;
        bevel05.Text = Module1.gj<string>(3179719946u);

        bevel06.Style = BevelStyle.Lowered;
        bevel06.Sides = BevelSide.TopLine;
        bevel06.HighlightColor = SystemColors.ButtonHighlight;
        bevel06.Location = new Point(187, 113);
        bevel06.Name = Module1.gk<string>(296813590u);
        bevel06.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel06.Size = new Size(321, 1);
        bevel06.TabIndex = 235;
        bevel06.Text = Module1.gj<string>(3896311614u);

        bevel07.Style = BevelStyle.Lowered;
        bevel07.Sides = BevelSide.LeftLine;
        bevel07.HighlightColor = SystemColors.ButtonHighlight;
        bevel07.Location = new Point(21, 135);
        bevel07.Name = Module1.gm<string>(2539173382u);
        bevel07.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel07.Size = new Size(1, 132);
        bevel07.TabIndex = 234;
        bevel07.Text = Module1.gl<string>(2830239472u);

        bevel08.Style = BevelStyle.Lowered;
        bevel08.Sides = BevelSide.TopLine;
        bevel08.HighlightColor = SystemColors.ButtonHighlight;
        bevel08.Location = new Point(22, 292);
        bevel08.Name = Module1.gj<string>(4245442024u);
        bevel08.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel08.Size = new Size(486, 1);
        bevel08.TabIndex = 233;
        bevel08.Text = Module1.gm<string>(1178289249u);

        bevel09.Style = BevelStyle.Lowered;
        bevel09.Sides = BevelSide.LeftLine;
        bevel09.HighlightColor = SystemColors.ButtonHighlight;
        bevel09.Location = new Point(187, 114);
        bevel09.Name = Module1.gn<string>(3587820586u);
        bevel09.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel09.Size = new Size(1, 153);
        bevel09.TabIndex = 232;
        bevel09.Text = Module1.gn<string>(3587820586u);

        bevel10.Style = BevelStyle.Lowered;
        bevel10.Sides = BevelSide.TopLine;
        bevel10.HighlightColor = SystemColors.ButtonHighlight;
        bevel10.Location = new Point(22, 135);
        bevel10.Name = Module1.gm<string>(1602919043u);
        bevel10.ShadowColor = Color.FromArgb(100, 100, 100);
        bevel10.Size = new Size(486, 1);
        bevel10.TabIndex = 231;
        bevel10.Text = Module1.gk<string>(1220189858u);

        rowLabel01.ActiveLinkColor = Color.FromArgb(200, 20, 20);
        rowLabel01.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        rowLabel01.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel01.LinkColor = Color.FromArgb(100, 20, 20);
        rowLabel01.Location = new Point(27, 270);
        rowLabel01.MinimumSize = new Size(0, 22);
        rowLabel01.Name = Module1.gl<string>(2485172916u);
        rowLabel01.Size = new Size(116, 22);
        rowLabel01.TabIndex = 230;
        rowLabel01.TabStop = true;
        rowLabel01.Text = Module1.gk<string>(4102238959u);
        rowLabel01.TextAlign = ContentAlignment.MiddleLeft;

        rowLabel02.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        rowLabel02.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowLabel02.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel02.LinkColor = Color.Black;
        rowLabel02.Location = new Point(27, 240);
        rowLabel02.MinimumSize = new Size(0, 22);
        rowLabel02.Name = Module1.gm<string>(4199367163u);
        rowLabel02.Size = new Size(156, 22);
        rowLabel02.TabIndex = 229;
        rowLabel02.TabStop = true;
        rowLabel02.Text = Module1.gl<string>(4280799297u);
        rowLabel02.TextAlign = ContentAlignment.MiddleLeft;

        rowLabel03.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        rowLabel03.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowLabel03.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel03.LinkColor = Color.Black;
        rowLabel03.Location = new Point(27, 220);
        rowLabel03.MinimumSize = new Size(0, 22);
        rowLabel03.Name = Module1.gj<string>(1565097337u);
        rowLabel03.Size = new Size(156, 22);
        rowLabel03.TabIndex = 228;
        rowLabel03.TabStop = true;
        rowLabel03.Text = Module1.gl<string>(2589739332u);
        rowLabel03.TextAlign = ContentAlignment.MiddleLeft;

        rowLabel04.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        rowLabel04.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowLabel04.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel04.LinkColor = Color.Black;
        rowLabel04.Location = new Point(27, 200);
        rowLabel04.MinimumSize = new Size(0, 22);
        rowLabel04.Name = Module1.gm<string>(3475427721u);
        rowLabel04.Size = new Size(156, 22);
        rowLabel04.TabIndex = 227;
        rowLabel04.TabStop = true;
        rowLabel04.Text = Module1.gk<string>(1793798289u);
        rowLabel04.TextAlign = ContentAlignment.MiddleLeft;

        rowLabel05.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        rowLabel05.Font = new Font(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowLabel05.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel05.LinkColor = Color.Black;
        rowLabel05.Location = new Point(27, 160);
        rowLabel05.MinimumSize = new Size(0, 22);
        rowLabel05.Name = Module1.gm<string>(2434541158u);
        rowLabel05.Size = new Size(156, 22);
        rowLabel05.TabIndex = 226;
        rowLabel05.TabStop = true;
        rowLabel05.Text = Module1.gm<string>(898864474u);
        rowLabel05.TextAlign = ContentAlignment.MiddleLeft;

        rowLabel06.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        rowLabel06.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowLabel06.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel06.LinkColor = Color.Black;
        rowLabel06.Location = new Point(27, 140);
        rowLabel06.MinimumSize = new Size(0, 22);
        rowLabel06.Name = Module1.gl<string>(1202812151u);
        rowLabel06.Size = new Size(156, 22);
        rowLabel06.TabIndex = 225;
        rowLabel06.TabStop = true;
        rowLabel06.Text = Module1.gl<string>(701120478u);
        rowLabel06.TextAlign = ContentAlignment.MiddleLeft;

        detailsCaption.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        detailsCaption.Font = new Font(Module1.gm<string>(2397270549u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        detailsCaption.LinkBehavior = LinkBehavior.NeverUnderline;
        detailsCaption.LinkColor = Color.Black;
        detailsCaption.Location = new Point(27, 461);
        detailsCaption.MinimumSize = new Size(0, 22);
        detailsCaption.Name = Module1.gk<string>(3695925799u);
        detailsCaption.Size = new Size(98, 22);
        detailsCaption.TabIndex = 222;
        detailsCaption.TabStop = true;
        detailsCaption.Text = Module1.gj<string>(193539075u);
        detailsCaption.TextAlign = ContentAlignment.MiddleLeft;

        detailsFrame.Style = BevelStyle.Lowered;
        detailsFrame.Sides = BevelSide.Frame;
        detailsFrame.HighlightColor = SystemColors.ButtonHighlight;
        detailsFrame.Location = new Point(28, 489);
        detailsFrame.Name = Module1.gk<string>(2371574715u);
        detailsFrame.ShadowColor = Color.FromArgb(100, 100, 100);
        detailsFrame.Size = new Size(206, 44);
        detailsFrame.TabIndex = 221;
        detailsFrame.Text = Module1.gk<string>(2371574715u);

        statusFrame.Style = BevelStyle.Lowered;
        statusFrame.Sides = BevelSide.Frame;
        statusFrame.HighlightColor = SystemColors.ButtonHighlight;
        statusFrame.Location = new Point(523, 474);
        statusFrame.Name = Module1.gm<string>(2946165703u);
        statusFrame.ShadowColor = Color.FromArgb(100, 100, 100);
        statusFrame.Size = new Size(206, 72);
        statusFrame.TabIndex = 273;
        statusFrame.Text = Module1.gn<string>(737985533u);

        statusCaption.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        statusCaption.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        statusCaption.LinkBehavior = LinkBehavior.NeverUnderline;
        statusCaption.LinkColor = Color.Black;
        statusCaption.Location = new Point(521, 446);
        statusCaption.MinimumSize = new Size(0, 22);
        statusCaption.Name = Module1.gm<string>(501023500u);
        statusCaption.Size = new Size(209, 22);
        statusCaption.TabIndex = 223;
        statusCaption.TabStop = true;
        statusCaption.Text = Module1.gm<string>(362974165u);
        statusCaption.TextAlign = ContentAlignment.MiddleCenter;

        DetailsText.BackColor = Color.Gainsboro;
        DetailsText.BorderStyle = BorderStyle.None;
        DetailsText.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
        DetailsText.ForeColor = Color.Black;
        DetailsText.Location = new Point(30, 491);
        DetailsText.Multiline = true;
        DetailsText.Name = Module1.gm<string>(3223984380u);
        DetailsText.ReadOnly = true;
        DetailsText.Size = new Size(202, 40);
        DetailsText.TabIndex = 220;

        rowLabel07.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        rowLabel07.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowLabel07.LinkBehavior = LinkBehavior.NeverUnderline;
        rowLabel07.LinkColor = Color.Black;
        rowLabel07.Location = new Point(27, 180);
        rowLabel07.MinimumSize = new Size(0, 22);
        rowLabel07.Name = Module1.gm<string>(1835118813u);
        rowLabel07.Size = new Size(156, 22);
        rowLabel07.TabIndex = 284;
        rowLabel07.TabStop = true;
        rowLabel07.Text = Module1.gl<string>(1801346500u);
        rowLabel07.TextAlign = ContentAlignment.MiddleLeft;

        markBox24.Cursor = Cursors.Default;
        markBox24.Image = (Image)resources.GetObject(Module1.gl<string>(2457206797u));
        markBox24.Location = new Point(222, 185);
        markBox24.Name = Module1.gm<string>(3860929071u);
        markBox24.Size = new Size(12, 12);
        markBox24.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox24.TabIndex = 285;
        markBox24.TabStop = false;

        markBox25.Cursor = Cursors.Default;
        markBox25.Image = (Image)resources.GetObject(Module1.gk<string>(2781723258u));
        markBox25.Location = new Point(300, 183);
        markBox25.Name = Module1.gk<string>(3243411392u);
        markBox25.Size = new Size(16, 16);
        markBox25.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox25.TabIndex = 286;
        markBox25.TabStop = false;

        markBox26.Cursor = Cursors.Default;
        markBox26.Image = (Image)resources.GetObject(Module1.gk<string>(2320035124u));
        markBox26.Location = new Point(380, 183);
        markBox26.Name = Module1.gn<string>(2974027393u);
        markBox26.Size = new Size(16, 16);
        markBox26.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox26.TabIndex = 287;
        markBox26.TabStop = false;

        markBox27.Cursor = Cursors.Default;
        markBox27.Image = (Image)resources.GetObject(Module1.gk<string>(1457372174u));
        markBox27.Location = new Point(460, 183);
        markBox27.Name = Module1.gn<string>(3912064099u);
        markBox27.Size = new Size(16, 16);
        markBox27.SizeMode = PictureBoxSizeMode.AutoSize;
        markBox27.TabIndex = 288;
        markBox27.TabStop = false;

        priceLabel.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        priceLabel.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        priceLabel.LinkBehavior = LinkBehavior.NeverUnderline;
        priceLabel.LinkColor = Color.Black;
        priceLabel.Location = new Point(443, 240);
        priceLabel.MinimumSize = new Size(0, 22);
        priceLabel.Name = Module1.gn<string>(1255077515u);
        priceLabel.Size = new Size(57, 22);
        priceLabel.TabIndex = 289;
        priceLabel.TabStop = true;
        priceLabel.Text = Module1.gn<string>(3933785840u);
        priceLabel.TextAlign = ContentAlignment.MiddleCenter;

        statusNote.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        statusNote.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        statusNote.LinkBehavior = LinkBehavior.NeverUnderline;
        statusNote.LinkColor = Color.Black;
        statusNote.Location = new Point(514, 550);
        statusNote.MinimumSize = new Size(0, 22);
        statusNote.Name = Module1.gk<string>(3000558120u);
        statusNote.Size = new Size(227, 45);
        statusNote.TabIndex = 290;
        statusNote.TabStop = true;
        statusNote.Text = Module1.gj<string>(379561060u);
        statusNote.TextAlign = ContentAlignment.MiddleCenter;

        sideNote1.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        sideNote1.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        sideNote1.LinkBehavior = LinkBehavior.NeverUnderline;
        sideNote1.LinkColor = Color.Black;
        sideNote1.Location = new Point(526, 352);
        sideNote1.MinimumSize = new Size(0, 22);
        sideNote1.Name = Module1.gj<string>(851580396u);
        sideNote1.Size = new Size(198, 65);
        sideNote1.TabIndex = 291;
        sideNote1.TabStop = true;
        sideNote1.Text = Module1.gj<string>(2996772688u);
        sideNote1.TextAlign = ContentAlignment.MiddleLeft;

        sideNote2.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        sideNote2.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        sideNote2.LinkBehavior = LinkBehavior.NeverUnderline;
        sideNote2.LinkColor = Color.Black;
        sideNote2.Location = new Point(526, 276);
        sideNote2.MinimumSize = new Size(0, 22);
        sideNote2.Name = Module1.gl<string>(2550199270u);
        sideNote2.Size = new Size(198, 77);
        sideNote2.TabIndex = 292;
        sideNote2.TabStop = true;
        sideNote2.Text = Module1.gl<string>(3866832850u);
        sideNote2.TextAlign = ContentAlignment.MiddleLeft;

        topNote.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        topNote.Font = new Font(Module1.gm<string>(2397270549u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        topNote.LinkBehavior = LinkBehavior.NeverUnderline;
        topNote.LinkColor = Color.Black;
        topNote.Location = new Point(560, 33);
        topNote.MinimumSize = new Size(0, 22);
        topNote.Name = Module1.gj<string>(3704198932u);
        topNote.Size = new Size(209, 45);
        topNote.TabIndex = 293;
        topNote.TabStop = true;
        topNote.Text = Module1.gj<string>(2992189976u);
        topNote.TextAlign = ContentAlignment.MiddleCenter;

        popupCaption.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        popupCaption.Font = new Font(Module1.gj<string>(782839716u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        popupCaption.LinkBehavior = LinkBehavior.NeverUnderline;
        popupCaption.LinkColor = Color.Black;
        popupCaption.Location = new Point(19, 557);
        popupCaption.MinimumSize = new Size(0, 22);
        popupCaption.Name = Module1.gj<string>(2466203005u);
        popupCaption.Size = new Size(308, 22);
        popupCaption.TabIndex = 295;
        popupCaption.TabStop = true;
        popupCaption.Text = Module1.gl<string>(1990142200u);
        popupCaption.TextAlign = ContentAlignment.MiddleCenter;
        popupCaption.Visible = false;
        popupCaption.Click += new EventHandler(OnPopupCaptionClick);

        StatusLink.Text = Module1.gn<string>(1193146941u);
        StatusLink.Size = new Size(127, 13);
        StatusLink.TabIndex = 13;
        StatusLink.Name = Module1.gm<string>(2114405760u);
        StatusLink.TabStop = true;
        SetFont(StatusLink, CreateFont(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204));
        SetLinkBehavior(StatusLink, LinkBehavior.HoverUnderline);
        StatusLink.TextAlign = ContentAlignment.MiddleRight;
        StatusLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnCopyLinkClicked);
        SetLinkColor(StatusLink, Color.FromArgb(14, 121, 196));
        StatusLink.Location = new Point(110, 466);

        licenseLink.AutoSize = true;
        licenseLink.Font = new Font(Module1.gk<string>(2525027277u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        licenseLink.LinkBehavior = LinkBehavior.HoverUnderline;
        licenseLink.LinkColor = Color.FromArgb(14, 121, 196);
        licenseLink.Location = new Point(29, 15);
        licenseLink.Name = Module1.gk<string>(746827200u);
        licenseLink.Size = new Size(31, 13);
        licenseLink.TabIndex = 296;
        licenseLink.TabStop = true;
        licenseLink.Text = Module1.gm<string>(540541509u);
        licenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLicenseLinkClicked);

        licensePanel.Controls.Add(licenseLink);
        licensePanel.Cursor = Cursors.Hand;
        licensePanel.Location = new Point(241, 489);
        licensePanel.Name = Module1.gk<string>(2380748442u);
        licensePanel.Size = new Size(86, 44);
        licensePanel.TabIndex = 298;
        licensePanel.Paint += new PaintEventHandler(OnPanelPaint);
        licensePanel.MouseClick += new MouseEventHandler(OnLicensePanelMouseClick);
        licensePanel.MouseEnter += new EventHandler(OnLicensePanelMouseEnter);
        licensePanel.MouseLeave += new EventHandler(OnLicensePanelMouseLeave);

        firstPreviewBox.Cursor = Cursors.Hand;
        firstPreviewBox.Image = (Image)resources.GetObject(Module1.gl<string>(4180083084u));
        firstPreviewBox.Location = new Point(735, 292);
        firstPreviewBox.Name = Module1.gn<string>(2067342024u);
        firstPreviewBox.Size = new Size(65, 41);
        firstPreviewBox.SizeMode = PictureBoxSizeMode.AutoSize;
        firstPreviewBox.TabIndex = 299;
        firstPreviewBox.TabStop = false;
        firstPreviewBox.MouseDown += new MouseEventHandler(OnFirstPreviewMouseDown);

        popupCloseBox.Cursor = Cursors.Hand;
        popupCloseBox.Image = (Image)resources.GetObject(Module1.gl<string>(2408667372u));
        popupCloseBox.Location = new Point(347, 482);
        popupCloseBox.Name = Module1.gl<string>(636897399u);
        popupCloseBox.Size = new Size(100, 50);
        popupCloseBox.TabIndex = 138;
        popupCloseBox.TabStop = false;
        popupCloseBox.Visible = false;
        popupCloseBox.Click += new EventHandler(OnPopupCloseClick);

        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = Color.White;
        ClientSize = new Size(814, 605);
        this.DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        KeyPreview = true;
        MaximizeBox = false;
        this.Name = Module1.gn<string>(3487812828u);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Shown += new EventHandler(OnDialogShown);
        this.KeyDown += new KeyEventHandler(OnDialogKeyDown);

        this.Controls.Add(bevel09);
        this.Controls.Add(bevel10);
        this.Controls.Add(rowLabel01);
        this.Controls.Add(markBox25);
        this.Controls.Add(rowLabel04);
        this.Controls.Add(statusCaption);
        this.Controls.Add(StatusLink);
        this.Controls.Add(homePageLabel);
        this.Controls.Add(markBox15);
        this.Controls.Add(markBox16);
        this.Controls.Add(markBox17);
        this.Controls.Add(columnLabel1);
        this.Controls.Add(columnLabel2);
        this.Controls.Add(markBox01);
        this.Controls.Add(markBox02);
        this.Controls.Add(markBox03);
        this.Controls.Add(markBox04);
        this.Controls.Add(markBox18);
        this.Controls.Add(topNote);
        this.Controls.Add(statusNote);
        this.Controls.Add(largeImageBox);
        this.Controls.Add(featureLabel01);
        this.Controls.Add(webLink);
        this.Controls.Add(featureLabel02);
        this.Controls.Add(featureLabel06);
        this.Controls.Add(bevel01);
        this.Controls.Add(componentLabel);
        this.Controls.Add(indicatorBox4);
        this.Controls.Add(markBox26);
        this.Controls.Add(featureLabel05);
        this.Controls.Add(licensePanel);
        this.Controls.Add(sideNote2);
        this.Controls.Add(sideNote1);
        this.Controls.Add(detailsCaption);
        this.Controls.Add(markBox08);
        this.Controls.Add(markBox09);
        this.Controls.Add(markBox10);
        this.Controls.Add(markBox11);
        this.Controls.Add(DetailsText);
        this.Controls.Add(detailsFrame);
        this.Controls.Add(statusFrame);
        this.Controls.Add(markBox24);
        this.Controls.Add(featureLabel07);
        this.Controls.Add(headerLabel);
        this.Controls.Add(cornerBox);
        this.Controls.Add(dividerBox);
        this.Controls.Add(markBox13);
        this.Controls.Add(firstPreviewBox);
        this.Controls.Add(markBox27);
        this.Controls.Add(featureLabel03);
        this.Controls.Add(popupCloseBox);
        this.Controls.Add(logoBox);
        this.Controls.Add(popupCaption);
        this.Controls.Add(bevel04);
        this.Controls.Add(bevel05);
        this.Controls.Add(bevel06);
        this.Controls.Add(bevel07);
        this.Controls.Add(bevel08);
        this.Controls.Add(markBox19);
        this.Controls.Add(markBox20);
        this.Controls.Add(markBox21);
        this.Controls.Add(markBox22);
        this.Controls.Add(markBox23);
        this.Controls.Add(bevel02);
        this.Controls.Add(bevel03);
        this.Controls.Add(markBox05);
        this.Controls.Add(priceLabel);
        this.Controls.Add(indicatorBox3);
        this.Controls.Add(markBox06);
        this.Controls.Add(markBox07);
        this.Controls.Add(markBox14);
        this.Controls.Add(helpBox);
        this.Controls.Add(columnLabel3);
        this.Controls.Add(columnLabel4);
        this.Controls.Add(markBox12);
        this.Controls.Add(trialLink);
        this.Controls.Add(trialBox);
        this.Controls.Add(premiumBox);
        this.Controls.Add(enlargeBox);
        this.Controls.Add(indicatorBox1);
        this.Controls.Add(secondPreviewBox);
        this.Controls.Add(headerLogoBox);
        this.Controls.Add(popupImageBox);
        this.Controls.Add(indicatorBox2);
        this.Controls.Add(rowLabel05);
        this.Controls.Add(rowLabel06);
        this.Controls.Add(rowLabel07);
        this.Controls.Add(rowLabel02);
        this.Controls.Add(rowLabel03);
        this.Controls.Add(featureLabel04);

        ((ISupportInitialize)indicatorBox4).EndInit();
        ((ISupportInitialize)indicatorBox3).EndInit();
        ((ISupportInitialize)indicatorBox2).EndInit();
        ((ISupportInitialize)indicatorBox1).EndInit();
        ((ISupportInitialize)secondPreviewBox).EndInit();
        ((ISupportInitialize)headerLogoBox).EndInit();
        ((ISupportInitialize)enlargeBox).EndInit();
        ((ISupportInitialize)popupImageBox).EndInit();
        ((ISupportInitialize)largeImageBox).EndInit();
        ((ISupportInitialize)logoBox).EndInit();
        ((ISupportInitialize)trialBox).EndInit();
        ((ISupportInitialize)premiumBox).EndInit();
        ((ISupportInitialize)markBox01).EndInit();
        ((ISupportInitialize)markBox02).EndInit();
        ((ISupportInitialize)markBox03).EndInit();
        ((ISupportInitialize)markBox04).EndInit();
        ((ISupportInitialize)markBox05).EndInit();
        ((ISupportInitialize)markBox06).EndInit();
        ((ISupportInitialize)markBox07).EndInit();
        ((ISupportInitialize)helpBox).EndInit();
        ((ISupportInitialize)cornerBox).EndInit();
        ((ISupportInitialize)dividerBox).EndInit();
        ((ISupportInitialize)markBox08).EndInit();
        ((ISupportInitialize)markBox09).EndInit();
        ((ISupportInitialize)markBox10).EndInit();
        ((ISupportInitialize)markBox11).EndInit();
        ((ISupportInitialize)markBox12).EndInit();
        ((ISupportInitialize)markBox13).EndInit();
        ((ISupportInitialize)markBox14).EndInit();
        ((ISupportInitialize)markBox15).EndInit();
        ((ISupportInitialize)markBox16).EndInit();
        ((ISupportInitialize)markBox17).EndInit();
        ((ISupportInitialize)markBox18).EndInit();
        ((ISupportInitialize)markBox19).EndInit();
        ((ISupportInitialize)markBox20).EndInit();
        ((ISupportInitialize)markBox21).EndInit();
        ((ISupportInitialize)markBox22).EndInit();
        ((ISupportInitialize)markBox23).EndInit();
        ((ISupportInitialize)markBox24).EndInit();
        ((ISupportInitialize)markBox25).EndInit();
        ((ISupportInitialize)markBox26).EndInit();
        ((ISupportInitialize)markBox27).EndInit();
        licensePanel.ResumeLayout(false);
        licensePanel.PerformLayout();
        ((ISupportInitialize)firstPreviewBox).EndInit();
        ((ISupportInitialize)popupCloseBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    internal static Control.ControlCollection GetControls(Control control) {
        return control.Controls;
    }

    internal static void SetDialogResult(Form form, DialogResult result) {
        form.DialogResult = result;
    }

    internal static void SetLabelAlignment(Label label, ContentAlignment alignment) {
        label.TextAlign = alignment;
    }

    internal static void SetTop(Control control, int value) {
        control.Top = value;
    }

    internal static void SetVisible(Control control, bool value) {
        control.Visible = value;
    }

    /// <summary>
    /// C# string concatenation treats a null operand as empty, so a null argument yields just the
    /// other string.
    /// </summary>
    internal static string ConcatStrings(string first, string second) {
        return first + second;
    }

    internal static void SetText(Control control, string text) {
        control.Text = text;
    }

    internal static int GetTop(Control control) {
        return control.Top;
    }

    internal static int GetLeft(Control control) {
        return control.Left;
    }

    internal static void SetLeft(Control control, int value) {
        control.Left = value;
    }

    internal static int GetWidth(Control control) {
        return control.Width;
    }

    /// <summary>
    /// Calls Equals on first, so first must not be null; a null second simply returns false.
    /// </summary>
    internal static bool StringEquals(string first, string second) {
        return first.Equals(second);
    }

    internal static void SetForeColor(Control control, Color color) {
        control.ForeColor = color;
    }

    internal static Graphics GetGraphics(PaintEventArgs e) {
        return e.Graphics;
    }

    /// <summary>
    /// The returned pen must be disposed by the caller, as both paint handlers do with DisposePen.
    /// </summary>
    internal static Pen CreatePen(Color color) {
        return new Pen(color);
    }

    internal static int GetHeight(Control control) {
        return control.Height;
    }

    internal static void DrawRectangle(Graphics graphics, Pen pen, int x, int y, int width, int height) {
        graphics.DrawRectangle(pen, x, y, width, height);
    }

    internal static void DisposeGraphics(Graphics graphics) {
        graphics.Dispose();
    }

    internal static void DisposePen(Pen pen) {
        pen.Dispose();
    }

    internal static bool IsControlKeyDown(KeyEventArgs e) {
        return e.Control;
    }

    internal static bool IsAltKeyDown(KeyEventArgs e) {
        return e.Alt;
    }

    internal static Keys GetKeyCode(KeyEventArgs e) {
        return e.KeyCode;
    }

    internal static void SetSuppressKeyPress(KeyEventArgs e, bool value) {
        e.SuppressKeyPress = value;
    }

    internal static string GetControlText(Control control) {
        return control.Text;
    }

    /// <summary>
    /// With copy true the data stays on the clipboard after the application exits.
    /// </summary>
    internal static void SetClipboardData(object data, bool copy) {
        Clipboard.SetDataObject(data, copy);
    }

    /// <summary>
    /// Returns the started process, or null when no new process is started; both callers ignore the
    /// result.
    /// </summary>
    internal static Process StartProcess(string fileName) {
        return Process.Start(fileName);
    }

    internal static void SetWidth(Control control, int value) {
        control.Width = value;
    }

    internal static void SetHeight(Control control, int value) {
        control.Height = value;
    }

    internal static Assembly GetExecutingAssembly() {
        return Assembly.GetExecutingAssembly();
    }

    internal static string GetAssemblyLocation(Assembly assembly) {
        return assembly.Location;
    }

    internal static string GetDirectoryName(string path) {
        return Path.GetDirectoryName(path);
    }

    internal static bool FileExists(string path) {
        return File.Exists(path);
    }

    internal static void SetLinkBehavior(LinkLabel label, LinkBehavior behavior) {
        label.LinkBehavior = behavior;
    }

    internal static void DisposeComponent(Component component) {
        component.Dispose();
    }

    /// <summary>
    /// Forces a full collection so the disposed preview bitmap is reclaimed at once.
    /// </summary>
    internal static void CollectGarbage() {
        GC.Collect();
    }

    internal static Image GetImage(PictureBox box) {
        return box.Image;
    }

    /// <summary>
    /// Image.Clone returns object; ShowPreview casts the result to Bitmap, which holds only when
    /// the source is a bitmap.
    /// </summary>
    internal static object CloneImage(Image image) {
        return image.Clone();
    }

    internal static Form CreateForm() {
        return new Form();
    }

    internal static void SetName(Control control, string name) {
        control.Name = name;
    }

    internal static Screen GetPrimaryScreen() {
        return Screen.PrimaryScreen;
    }

    /// <summary>
    /// GetScreenBounds returns the whole screen area, including any taskbar region.
    /// </summary>
    internal static Rectangle GetScreenBounds(Screen screen) {
        return screen.Bounds;
    }

    internal static object GetTag(Image image) {
        return image.Tag;
    }

    internal static void CloseStream(Stream stream) {
        stream.Close();
    }

    internal static void DisposeStream(Stream stream) {
        stream.Dispose();
    }

    internal static void DisposeImage(Image image) {
        image.Dispose();
    }

    internal static void DisposeObject(IDisposable disposable) {
        disposable.Dispose();
    }

    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) {
        return Type.GetTypeFromHandle(handle);
    }

    internal static ComponentResourceManager CreateResourceManager(Type type) {
        return new ComponentResourceManager(type);
    }

    internal static LinkLabel CreateLinkLabel() {
        return new LinkLabel();
    }

    internal static PictureBox CreatePictureBox() {
        return new PictureBox();
    }

    internal static OpenFileDialog CreateOpenFileDialog() {
        return new OpenFileDialog();
    }

    internal static TextBox CreateTextBox() {
        return new TextBox();
    }

    internal static Panel CreatePanel() {
        return new Panel();
    }

    /// <summary>
    /// Each BeginInit in InitializeComponent is matched by an EndInit on the same picture box after
    /// the controls are added.
    /// </summary>
    internal static void BeginInit(ISupportInitialize component) {
        component.BeginInit();
    }

    internal static void SuspendControlLayout(Control control) {
        control.SuspendLayout();
    }

    internal static void SuspendFormLayout(Control control) {
        control.SuspendLayout();
    }

    internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet) {
        return new Font(familyName, emSize, style, unit, charSet);
    }

    internal static void SetFont(Control control, Font font) {
        control.Font = font;
    }

    internal static void SetLinkColor(LinkLabel label, Color color) {
        label.LinkColor = color;
    }
}
