using System;
using System.Diagnostics.Contracts;
using System.Drawing;
using DirectShowLib;
using FFmpeg.AutoGen;
using System.Windows.Forms;
using System.Resources;
using VideoThumbnailsMaker.Methods;
using VideoThumbnailsMaker.Beans;
using System.Management;
using System.Security;
using System.Xml; //XML

public partial class OptionsPanel : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Copies every control's state into the bean passed by ref. Fields whose selector group has no
	/// match keep the value the caller supplied.
	/// </summary>
	private void LoadEnvironmentSettings(ref VideoThumbnailsMaker.Beans.EnvironmentBean environment)
	{
		environment.fileExt1 = this.IsChecked(this.LayoutSource.ExtensionCheck1);
		environment.fileExt2 = this.IsChecked(this.LayoutSource.ExtensionCheck2);
		environment.fileExt3 = this.IsChecked(this.LayoutSource.ExtensionCheck3);
		environment.fileExt4 = this.IsChecked(this.LayoutSource.ExtensionCheck4);
		environment.fileExt5 = this.IsChecked(this.LayoutSource.ExtensionCheck5);
		environment.fileExt6 = this.IsChecked(this.LayoutSource.ExtensionCheck6);
		environment.fileExt7 = this.IsChecked(this.LayoutSource.ExtensionCheck7);
		environment.fileExt8 = this.IsChecked(this.LayoutSource.ExtensionCheck8);
		environment.fileExt9 = this.IsChecked(this.LayoutSource.ExtensionCheck9);
		environment.fileExt10 = this.IsChecked(this.LayoutSource.ExtensionCheck10);
		environment.fileExt11 = this.IsChecked(this.LayoutSource.ExtensionCheck11);
		environment.fileExt12 = this.IsChecked(this.LayoutSource.ExtensionCheck12);
		environment.fileExt13 = this.IsChecked(this.LayoutSource.ExtensionCheck13);
		environment.fileExt14 = this.IsChecked(this.LayoutSource.ExtensionCheck14);
		environment.fileExt15 = this.IsChecked(this.LayoutSource.ExtensionCheck15);
		environment.fileExt16 = this.IsChecked(this.LayoutSource.ExtensionCheck16);
		environment.fileExt17 = this.IsChecked(this.LayoutSource.ExtensionCheck17);
		environment.fileExt18 = this.IsChecked(this.LayoutSource.ExtensionCheck18);
		environment.fileExt19 = this.IsChecked(this.LayoutSource.ExtensionCheck19);
		environment.fileExt20 = this.IsChecked(this.LayoutSource.ExtensionCheck20);
		environment.fileExt21 = this.IsChecked(this.LayoutSource.ExtensionCheck21);
		environment.fileExt22 = this.IsChecked(this.LayoutSource.ExtensionCheck22);
		environment.fileExt23 = this.IsChecked(this.LayoutSource.ExtensionCheck23);
		environment.fileExt24 = this.IsChecked(this.LayoutSource.ExtensionCheck24);
		environment.fileExt25 = this.IsChecked(this.LayoutSource.ExtensionCheck25);
		environment.fileExt26 = this.IsChecked(this.LayoutSource.ExtensionCheck26);
		environment.fileExt27 = this.IsChecked(this.LayoutSource.ExtensionCheck27);
		environment.fileExt28 = this.IsChecked(this.LayoutSource.ExtensionCheck28);
		environment.fileExt29 = this.IsChecked(this.LayoutSource.ExtensionCheck29);
		environment.fileExt30 = this.IsChecked(this.LayoutSource.ExtensionCheck30);
		environment.fileExt31 = this.IsChecked(this.LayoutSource.ExtensionCheck31);
		environment.fileExt32 = this.IsChecked(this.LayoutSource.ExtensionCheck32);
		environment.fileExt33 = this.IsChecked(this.LayoutSource.ExtensionCheck33);
		environment.fileExt34 = this.IsChecked(this.LayoutSource.ExtensionCheck34);
		environment.fileExt35 = this.IsChecked(this.LayoutSource.ExtensionCheck35);
		
		// Later matches overwrite earlier ones, so if more than one engine box carries tag 1, the
		// last one checked here wins; engineID is left untouched when no box is tagged 1.
		if((int)this.GetTag(this.FrameBoxG) == 1)
		{
			environment.engineID = 1;
		}
		if((int)this.GetTag(this.FooterPicture) == 1)
		{
			// Which ID this box yields depends on whether logging is enabled: 2 with logging on,
			// otherwise 4, the same value FrameBoxJ sets.
			environment.engineID = Logger.IsLogEnabled() ? 2 : 4;
		}
		if((int)this.GetTag(this.FrameBoxH) == 1)
		{
			environment.engineID = 3;
		}
		if((int)this.GetTag(this.FrameBoxJ) == 1)
		{
			environment.engineID = 4;
		}
		
		// The secondary engine follows the same rule as the primary one: the last box tagged 1
		// decides, the logging check picks 2 or 4, and with no match the value already in the bean
		// stays.
		if((int)this.GetTag(this.PanelCorner) == 1)
		{
			environment.secondaryEngineID = 1;
		}
		if((int)this.GetTag(this.PanelCenter) == 1)
		{
			environment.secondaryEngineID = Logger.IsLogEnabled() ? 2 : 4;
		}
		if((int)this.GetTag(this.PanelBottom) == 1)
		{
			environment.secondaryEngineID = 3;
		}
		if((int)this.GetTag(this.PanelTop) == 1)
		{
			environment.secondaryEngineID = 4;
		}
		
		// The combo index is zero-based and formatID is one-based, so the first entry gives 1;
		// with nothing selected, an index of -1 would give 0.
		environment.formatID = this.GetSelectedIndex(this.LanguageCombo2)+1;
		
		// DefaultModeRadio is checked last, so if more than one radio reports checked, 3 wins over
		// 1, which wins over 2.
		if(this.IsRadioChecked(this.DualModeRadio))
		{
			environment.animationFormatID = 2;
		}
		if(this.IsRadioChecked(this.ActualSizeRadio))
		{
			environment.animationFormatID = 1;
		}
		if(this.IsRadioChecked(this.DefaultModeRadio))
		{
			environment.animationFormatID = 3;
		}
		
		environment.separateTiles = this.IsChecked(this.CheckBox22);
		environment.applyEffects = this.IsChecked(this.CheckBox23);
		environment.applyWatermark = this.IsChecked(this.CheckBox24);
		environment.keepOriginalSize = this.IsChecked(this.CheckBox25);
		environment.addTime = this.IsChecked(this.CheckBox33);
		environment.animategGif = this.IsChecked(this.CheckBox50);
		// delay stores the raw combo index rather than a time value, so reordering the combo items
		// changes what the saved setting means.
		environment.delay = this.GetSelectedIndex(this.LanguageCombo);
		environment.combineInOne = this.IsChecked(this.AutoUpdateCheck);
		environment.horizontally = this.IsChecked(this.AutoSaveCheck);
		environment.combineParam = this.GetSelectedIndex(this.ThemeCombo);
		environment.substBlackFrames = this.IsChecked(this.AutoUpdateCheck2);
		environment.outputToYourFolder = this.IsChecked(this.AutoStartCheck);
		environment.outputPath = this.GetSelectedPath(this.OutputFolderDialog);
		environment.preserveFS = this.IsChecked(this.CheckBox28);
		environment.jpegQuality = this.GetTrackValue(this.OpacityTrack);
		environment.vtxExt = this.IsChecked(this.AccentBox);
		environment.removeVideoExt = this.IsChecked(this.CheckBox42);
		environment.classicOutput = this.IsChecked(this.CheckBox41);
		environment.fixedMatrix = this.IsChecked(this.FixedMatrixCheck);
		environment.vtmXML = this.IsChecked(this.BorderStyleBox);
		environment.vtmTXT = this.IsChecked(this.BorderWidthBox);
		environment.vtmCombinedXML = this.IsChecked(this.CheckBox47);
		environment.vtmCombinedTXT = this.IsChecked(this.CheckBox48);
		environment.skipExisting = this.IsChecked(this.CheckBox49);
		environment.itsOwnFolder = this.IsChecked(this.CheckBox52);
		environment.restorePosition = this.IsChecked(this.CheckBox54);
		environment.vtmVTT = this.IsChecked(this.AllowRoamingCheck);
		environment.vtmVTTString = this.GetText(this.CaptionTextBox);
		environment.incrementalFilenames = this.IsChecked(this.CheckBox55);
		
		// Language follows the same rule: the last box tagged 1 decides. FrameBoxE is checked
		// before FrameBoxD, so a tie between them resolves to 5.
		if((int)this.GetTag(this.FrameBoxA) == 1)
		{
			environment.langID = 1;
		}
		if((int)this.GetTag(this.FrameBoxB) == 1)
		{
			environment.langID = 2;
		}
		if((int)this.GetTag(this.FrameBoxC) == 1)
		{
			environment.langID = 3;
		}
		if((int)this.GetTag(this.FrameBoxE) == 1)
		{
			environment.langID = 4;
		}
		if((int)this.GetTag(this.FrameBoxD) == 1)
		{
			environment.langID = 5;
		}
		if((int)this.GetTag(this.FrameBoxF) == 1)
		{
			environment.langID = 6;
		}
		if((int)this.GetTag(this.FrameBoxK) == 1)
		{
			environment.langID = 7;
		}
		
		// These three values come from FeatureFlags rather than from any control on this panel.
		environment.txtStart = FeatureFlags.Text03;
		environment.txtFinish = FeatureFlags.Text04;
		environment.addRecursively_rule_for_FolderBrowser_Only = FeatureFlags.Flag61;
	}
	
	private void ToggleVtxExtOnClick(object sender, System.Windows.Forms.MouseEventArgs args)
	{
		this.SetChecked(this.AccentBox, !this.IsChecked(this.AccentBox));
	}
	
	private void ToggleClassicOutputOnClick(object sender, System.Windows.Forms.MouseEventArgs args)
	{
		this.SetChecked(this.CheckBox41, !this.IsChecked(this.CheckBox41));
	}
	
	private void ToggleAnimateGifOnClick(object sender, System.Windows.Forms.MouseEventArgs args)
	{
		this.SetChecked(this.CheckBox50, !this.IsChecked(this.CheckBox50));
	}
	
	/// <summary>
	/// Opens the first preview image in a borderless window, shrunk to fit the primary screen. Any
	/// earlier preview window and its child controls are disposed first.
	/// </summary>
	private void BuildScaledPreview()
	{
	// clean up
	if(this.LogoPicture != null)
	{
	DisposeComponent(this.LogoPicture);
	}
	if(this.ContentPanel != null)
	{
	DisposeComponent(this.ContentPanel);
	}
	if(this.OwnerForm != null)
	{
	DisposeComponent(this.OwnerForm);
	}
	
	// Collection runs after the old picture box is disposed and before the new clone is made, so
	// the earlier bitmap can be released first.
	this.RunGarbageCollection();
	// A clone is shown rather than the source image, so the stretched display never shares the
	// bitmap held by FirstPreview.
	Bitmap image = (Bitmap)this.CloneImage((Bitmap)this.GetPictureImage(this.FirstPreview));
	
	// form start
	this.OwnerForm = this.CreateForm();
	this.SetControlName(this.OwnerForm, Module1.gj<string>(3791270460u));
	float widthRatio = 1;
	float heightRatio = 1;
	// The width limit comes from the value returned by GetScreenBounds, while the height limit
	// uses the full Bounds of the primary screen.
	Rectangle workingArea = this.GetScreenBounds(this.GetPrimaryScreen());
	int screenWidth = workingArea.Width;
	Rectangle screenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
	int screenHeight = screenBounds.Height;
	
	// setting the zoom rate + container sizes
	if(image.Width > screenWidth)
	{
	widthRatio = (float)screenWidth/(float)image.Width;
	}
	if(image.Height > screenHeight)
	{
	heightRatio = (float)screenHeight/(float)image.Height;
	}
	
	// The smaller ratio is used so both sides fit. Example: a 3840x1080 image on a 1920x1080
	// screen gives a width ratio of 0.5 and a height ratio of 1, so zoom is 0.5 and the image
	// shows at 1920x540. An image that already fits keeps a zoom of 1 and is never enlarged.
	float zoom;
	if(widthRatio < heightRatio)
	{
	zoom = widthRatio;
	}
	else
	{
	zoom = heightRatio;
	}
	
	// The extra 4 pixels leave a 2-pixel margin on each side for the border drawn by PaintBorder.
	this.OwnerForm.Width = (int)(image.Width*zoom)+4;
	this.OwnerForm.Height = (int)(image.Height*zoom)+4;
	this.OwnerForm.ShowInTaskbar = false;
	this.OwnerForm.KeyPreview = true;
	this.OwnerForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	this.OwnerForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	// Pressing any key, losing focus, or clicking the picture all go to ReleasePreviewImage to
	// close the preview.
	this.OwnerForm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReleasePreviewImage);
	this.OwnerForm.Deactivate += new System.EventHandler(this.ReleasePreviewImage);
	this.OwnerForm.BringToFront();
	this.OwnerForm.Enabled = true;
	this.OwnerForm.Visible = true;
	
	// panel
	this.ContentPanel = new System.Windows.Forms.Panel();
	this.ContentPanel.Parent = this.OwnerForm;
	this.ContentPanel.Name = "panel1";
	this.ContentPanel.Width = (int)(image.Width*zoom)+4;
	this.ContentPanel.Height = (int)(image.Height*zoom)+4;
	this.ContentPanel.Left = 0;
	this.ContentPanel.Top = 0;
	this.ContentPanel.BringToFront();
	this.ContentPanel.Visible = true;
	this.ContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
	this.ContentPanel.Enabled = true;
	
	// pbox
	this.LogoPicture = new System.Windows.Forms.PictureBox();
	this.LogoPicture.Parent = this.ContentPanel;
	this.LogoPicture.Name = "pictureBox1";
	this.LogoPicture.Width = (int)(image.Width*zoom);
	this.LogoPicture.Height = (int)(image.Height*zoom);
	// The offset of 2 centres the picture inside the 4-pixel-larger panel, so the border stays
	// visible around it.
	this.LogoPicture.Left = 2;
	this.LogoPicture.Top = 2;
	this.LogoPicture.BringToFront();
	this.LogoPicture.Visible = true;
	this.LogoPicture.Click += new System.EventHandler(this.ReleasePreviewImage);
	this.LogoPicture.Enabled = true;
	// StretchImage draws the full bitmap at the zoomed box size, so the original pixels are scaled
	// for display rather than cropped.
	this.LogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
	this.LogoPicture.Image = (Image)image;
	this.LogoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
	}
	
	/// <summary>
	/// Same as BuildScaledPreview, but uses SecondPreview as the source. Property order differs;
	/// the resulting sizes, margins and handlers are the same.
	/// </summary>
	private void BuildFramedPreview()
	{
	// clean up
	if(this.LogoPicture != null)
	{
	DisposeComponent(this.LogoPicture);
	}
	if(this.ContentPanel != null)
	{
	DisposeComponent(this.ContentPanel);
	}
	if(this.OwnerForm != null)
	{
	DisposeComponent(this.OwnerForm);
	}
	
	this.RunGarbageCollection();
	// Here too a clone of SecondPreview's image is shown, so the preview never holds the control's
	// own bitmap.
	Bitmap image = (Bitmap)this.CloneImage((Bitmap)this.GetPictureImage(this.SecondPreview));
	
	// form start ---
	this.OwnerForm = this.CreateForm();
	this.SetControlName(this.OwnerForm, Module1.gl<string>(3783666349u));
	float widthRatio = 1;
	float heightRatio = 1;
	Rectangle workingArea = this.GetScreenBounds(this.GetPrimaryScreen());
	int screenWidth = workingArea.Width;
	Rectangle screenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
	int screenHeight = screenBounds.Height;
	
	// setting the zoom rate + container sizes
	if(image.Width > screenWidth)
	{
	widthRatio = (float)screenWidth/(float)image.Width;
	}
	if(image.Height > screenHeight)
	{
	heightRatio = (float)screenHeight/(float)image.Height;
	}
	
	float zoom;
	if(widthRatio < heightRatio)
	{
	zoom = widthRatio;
	}
	else
	{
	zoom = heightRatio;
	}
	
	this.OwnerForm.Width = (int)(image.Width*zoom)+4;
	this.OwnerForm.Height = (int)(image.Height*zoom)+4;
	this.OwnerForm.ShowInTaskbar = false;
	this.OwnerForm.KeyPreview = true;
	this.OwnerForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	this.OwnerForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	this.OwnerForm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReleasePreviewImage);
	this.OwnerForm.Deactivate += new System.EventHandler(this.ReleasePreviewImage);
	this.OwnerForm.BringToFront();
	this.OwnerForm.Enabled = true;
	this.OwnerForm.Visible = true;
	
	// panel
	this.ContentPanel = new System.Windows.Forms.Panel();
	this.ContentPanel.Parent = this.OwnerForm;
	this.ContentPanel.Name = "panel1";
	this.ContentPanel.Visible = true;
	this.ContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
	this.ContentPanel.Width = (int)(image.Width*zoom)+4;
	this.ContentPanel.Height = (int)(image.Height*zoom)+4;
	this.ContentPanel.Left = 0;
	this.ContentPanel.Top = 0;
	this.ContentPanel.BringToFront();
	this.ContentPanel.Enabled = true;
	
	// pbox
	this.LogoPicture = new System.Windows.Forms.PictureBox();
	this.LogoPicture.Parent = this.ContentPanel;
	this.LogoPicture.Name = "pictureBox1";
	this.LogoPicture.Left = 2;
	this.LogoPicture.Top = 2;
	this.LogoPicture.BringToFront();
	this.LogoPicture.Visible = true;
	this.LogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
	this.LogoPicture.Click += new System.EventHandler(this.ReleasePreviewImage);
	this.LogoPicture.Enabled = true;
	this.LogoPicture.Width = (int)(image.Width*zoom);
	this.LogoPicture.Height = (int)(image.Height*zoom);
	this.LogoPicture.Image = (Image)image;
	this.LogoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
	}
}
