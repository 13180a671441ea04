/*
 * Copies the options panel's control states into an environment settings object, and shows either
 * of two preview images enlarged in a borderless popup window. LoadEnvironmentSettings fills the
 * object passed by ref: checkbox states become flags, and groups of tag-marked or radio selectors
 * become numeric IDs. Both preview builders share the OwnerForm, ContentPanel and LogoPicture
 * fields, disposing whatever an earlier call left in them before building a new set. Each builder
 * scales its image to fit the primary screen. The form's key and deactivate events and the
 * picture's click are all wired to ReleasePreviewImage.
 */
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
	private void LoadEnvironmentSettings(ref VideoThumbnailsMaker.Beans.EnvironmentBean environment)
	{
		environment.fileExt1 = IsChecked(this.LayoutSource.Option1);
		environment.fileExt2 = IsChecked(this.LayoutSource.Option2);
		environment.fileExt3 = IsChecked(this.LayoutSource.Option3);
		environment.fileExt4 = IsChecked(this.LayoutSource.Option4);
		environment.fileExt5 = IsChecked(this.LayoutSource.Option5);
		environment.fileExt6 = IsChecked(this.LayoutSource.Option6);
		environment.fileExt7 = IsChecked(this.LayoutSource.Option7);
		environment.fileExt8 = IsChecked(this.LayoutSource.Option8);
		environment.fileExt9 = IsChecked(this.LayoutSource.Option9);
		environment.fileExt10 = IsChecked(this.LayoutSource.Option10);
		environment.fileExt11 = IsChecked(this.LayoutSource.Option11);
		environment.fileExt12 = IsChecked(this.LayoutSource.Option12);
		environment.fileExt13 = IsChecked(this.LayoutSource.Option13);
		environment.fileExt14 = IsChecked(this.LayoutSource.Option14);
		environment.fileExt15 = IsChecked(this.LayoutSource.Option15);
		environment.fileExt16 = IsChecked(this.LayoutSource.Option16);
		environment.fileExt17 = IsChecked(this.LayoutSource.Option17);
		environment.fileExt18 = IsChecked(this.LayoutSource.Option18);
		environment.fileExt19 = IsChecked(this.LayoutSource.Option19);
		environment.fileExt20 = IsChecked(this.LayoutSource.Option20);
		// The extension flags do not map to option controls in numeric order: fileExt21 reads
		// Option24, fileExt22 reads Option21 and fileExt24 reads Option22. Later flags jump to
		// Option108–113 and Option135–137, so check this table before reordering controls or
		// flags.
		environment.fileExt21 = IsChecked(this.LayoutSource.Option24);
		environment.fileExt22 = IsChecked(this.LayoutSource.Option21);
		environment.fileExt23 = IsChecked(this.LayoutSource.Option23);
		environment.fileExt24 = IsChecked(this.LayoutSource.Option22);
		environment.fileExt25 = IsChecked(this.LayoutSource.Option25);
		environment.fileExt26 = IsChecked(this.LayoutSource.Option26);
		environment.fileExt27 = IsChecked(this.LayoutSource.Option108);
		environment.fileExt28 = IsChecked(this.LayoutSource.Option109);
		environment.fileExt29 = IsChecked(this.LayoutSource.Option110);
		environment.fileExt30 = IsChecked(this.LayoutSource.Option111);
		environment.fileExt31 = IsChecked(this.LayoutSource.Option112);
		environment.fileExt32 = IsChecked(this.LayoutSource.Option113);
		environment.fileExt33 = IsChecked(this.LayoutSource.Option135);
		environment.fileExt34 = IsChecked(this.LayoutSource.Option136);
		environment.fileExt35 = IsChecked(this.LayoutSource.Option137);
		
		// Each tag check runs on its own, so if several boxes carry tag 1, the last match in this
		// sequence sets engineID. If none does, engineID keeps whatever value the object already
		// had.
		if((int)GetTag(this.FrameBoxG) == 1)
		{
			environment.engineID = 1;
		}
		if((int)GetTag(this.FooterPicture) == 1)
		{
			// This choice depends on logging: with Logger enabled it yields 2, otherwise 4, the
			// same ID that FrameBoxJ gives.
			environment.engineID = Logger.IsLogEnabled() ? 2 : 4;
		}
		if((int)GetTag(this.FrameBoxH) == 1)
		{
			environment.engineID = 3;
		}
		if((int)GetTag(this.FrameBoxJ) == 1)
		{
			environment.engineID = 4;
		}
		
		// The secondary engine follows the same scheme as engineID, with its own four panels and
		// the same logging-dependent value for PanelCenter.
		if((int)GetTag(this.PanelCorner) == 1)
		{
			environment.secondaryEngineID = 1;
		}
		if((int)GetTag(this.PanelCenter) == 1)
		{
			environment.secondaryEngineID = Logger.IsLogEnabled() ? 2 : 4;
		}
		if((int)GetTag(this.PanelBottom) == 1)
		{
			environment.secondaryEngineID = 3;
		}
		if((int)GetTag(this.PanelTop) == 1)
		{
			environment.secondaryEngineID = 4;
		}
		
		// formatID is one-based, so combo index 0 is stored as 1.
		environment.formatID = GetSelectedIndex(this.LanguageCombo2)+1;
		
		// The radio IDs do not follow control order: DualModeRadio gives 2, ActualSizeRadio 1 and
		// DefaultModeRadio 3. If none is checked, animationFormatID is left unchanged.
		if(IsRadioChecked(this.DualModeRadio))
		{
			environment.animationFormatID = 2;
		}
		if(IsRadioChecked(this.ActualSizeRadio))
		{
			environment.animationFormatID = 1;
		}
		if(IsRadioChecked(this.DefaultModeRadio))
		{
			environment.animationFormatID = 3;
		}
		
		environment.separateTiles = IsChecked(this.CheckBox22);
		environment.applyEffects = IsChecked(this.CheckBox23);
		environment.applyWatermark = IsChecked(this.CheckBox24);
		environment.keepOriginalSize = IsChecked(this.CheckBox25);
		environment.addTime = IsChecked(this.CheckBox33);
		environment.animategGif = IsChecked(this.CheckBox50);
		// Unlike formatID, delay and combineParam store the raw zero-based index.
		environment.delay = GetSelectedIndex(this.LanguageCombo);
		environment.combineInOne = IsChecked(this.AutoUpdateCheck);
		environment.horizontally = IsChecked(this.AutoSaveCheck);
		environment.combineParam = GetSelectedIndex(this.ThemeCombo);
		environment.substBlackFrames = IsChecked(this.AutoUpdateCheck2);
		environment.outputToYourFolder = IsChecked(this.AutoStartCheck);
		environment.outputPath = GetSelectedPath(this.OutputFolderDialog);
		environment.preserveFS = IsChecked(this.CheckBox28);
		environment.jpegQuality = GetTrackValue(this.OpacityTrack);
		environment.vtxExt = IsChecked(this.AccentBox);
		environment.removeVideoExt = IsChecked(this.CheckBox42);
		environment.classicOutput = IsChecked(this.CheckBox41);
		environment.fixedMatrix = IsChecked(this.CheckBox43);
		environment.vtmXML = IsChecked(this.BorderStyleBox);
		environment.vtmTXT = IsChecked(this.BorderWidthBox);
		environment.vtmCombinedXML = IsChecked(this.CheckBox47);
		environment.vtmCombinedTXT = IsChecked(this.CheckBox48);
		environment.skipExisting = IsChecked(this.CheckBox49);
		environment.itsOwnFolder = IsChecked(this.CheckBox52);
		environment.restorePosition = IsChecked(this.CheckBox54);
		environment.vtmVTT = IsChecked(this.AllowRoamingCheck);
		environment.vtmVTTString = GetText(this.CaptionTextBox);
		environment.incrementalFilenames = IsChecked(this.CheckBox55);
		
		// Language IDs run 1 to 7, but FrameBoxE maps to 4 and FrameBoxD to 5. As with the engine
		// IDs, the last box tagged 1 wins.
		if((int)GetTag(this.FrameBoxA) == 1)
		{
			environment.langID = 1;
		}
		if((int)GetTag(this.FrameBoxB) == 1)
		{
			environment.langID = 2;
		}
		if((int)GetTag(this.FrameBoxC) == 1)
		{
			environment.langID = 3;
		}
		if((int)GetTag(this.FrameBoxE) == 1)
		{
			environment.langID = 4;
		}
		if((int)GetTag(this.FrameBoxD) == 1)
		{
			environment.langID = 5;
		}
		if((int)GetTag(this.FrameBoxF) == 1)
		{
			environment.langID = 6;
		}
		if((int)GetTag(this.FrameBoxK) == 1)
		{
			environment.langID = 7;
		}
		
		// These three values come from FeatureFlags rather than from any control on this panel.
		environment.txtStart = FeatureFlags.TxtStart;
		environment.txtFinish = FeatureFlags.TxtFinish;
		environment.addRecursively_rule_for_FolderBrowser_Only = FeatureFlags.AddRecursively;
	}
	
	/// <summary>
	/// Each of these mouse handlers inverts one checkbox's state on every click.
	/// </summary>
	private void ToggleVtxExtOnClick(object sender, System.Windows.Forms.MouseEventArgs args)
	{
		SetChecked(this.AccentBox, !IsChecked(this.AccentBox));
	}
	
	private void ToggleClassicOutputOnClick(object sender, System.Windows.Forms.MouseEventArgs args)
	{
		SetChecked(this.CheckBox41, !IsChecked(this.CheckBox41));
	}
	
	private void ToggleAnimateGifOnClick(object sender, System.Windows.Forms.MouseEventArgs args)
	{
		SetChecked(this.CheckBox50, !IsChecked(this.CheckBox50));
	}
	
	/// <summary>
	/// Shows the FirstPreview image in a popup. Any form, panel or picture box left from an earlier
	/// preview is disposed first, and the fields are then reassigned.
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
	
	RunGarbageCollection();
	Bitmap image = (Bitmap)CloneImage((Bitmap)GetPictureImage(FirstPreview));
	
	// form start
	this.OwnerForm = CreateForm();
	SetControlName(this.OwnerForm, Module1.gj<string>(3791270460u));
	float widthRatio = 1;
	float heightRatio = 1;
	// The width limit comes from GetScreenBounds on the primary screen, while the height limit
	// uses the primary screen's full Bounds.
	Rectangle workingArea = GetScreenBounds(GetPrimaryScreen());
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
	
	// Taking the smaller ratio keeps the aspect ratio while fitting both sides. Example: a
	// 3000×1000 image on a 1920×1080 screen gives widthRatio 0.64 and heightRatio 1, so zoom 0.64
	// yields a 1920×640 picture in a 1924×644 form.
	float zoom;
	if(widthRatio < heightRatio)
	{
	zoom = widthRatio;
	}
	else
	{
	zoom = heightRatio;
	}
	
	// The extra 4 pixels leave a 2-pixel margin on every side of the picture, which sits at
	// Left/Top 2. The panel, painted by PaintBorder, shows through in that margin.
	this.OwnerForm.Width = (int)(image.Width*zoom)+4;
	this.OwnerForm.Height = (int)(image.Height*zoom)+4;
	this.OwnerForm.ShowInTaskbar = false;
	// KeyPreview lets the form see key presses before its child controls do, so KeyDown fires even
	// while the picture box has focus.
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
	// Setting Parent adds the panel to the form's Controls, so disposing the form also reaches it.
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
	this.LogoPicture.Left = 2;
	this.LogoPicture.Top = 2;
	this.LogoPicture.BringToFront();
	this.LogoPicture.Visible = true;
	this.LogoPicture.Click += new System.EventHandler(this.ReleasePreviewImage);
	this.LogoPicture.Enabled = true;
	// StretchImage draws the full-size bitmap into the zoomed box size computed above.
	this.LogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
	this.LogoPicture.Image = (Image)image;
	this.LogoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
	}
	
	/// <summary>
	/// Mirrors BuildScaledPreview but shows the SecondPreview image and uses a different form name.
	/// Properties are set in a different order but reach the same final state, so a change to one
	/// builder usually belongs in both.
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
	
	RunGarbageCollection();
	Bitmap image = (Bitmap)CloneImage((Bitmap)GetPictureImage(SecondPreview));
	
	// form start ---
	this.OwnerForm = CreateForm();
	SetControlName(this.OwnerForm, Module1.gl<string>(3783666349u));
	float widthRatio = 1;
	float heightRatio = 1;
	Rectangle workingArea = GetScreenBounds(GetPrimaryScreen());
	int screenWidth = workingArea.Width;
	// As in BuildScaledPreview, the height limit uses the screen's full Bounds while the width
	// uses the GetScreenBounds result.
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
	// The panel keeps the same 2-pixel margin on each side, so its size is the zoomed image plus
	// 4.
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
	// The picture box size is set after StretchImage here; the box still ends at the zoomed image
	// size.
	this.LogoPicture.Width = (int)(image.Width*zoom);
	this.LogoPicture.Height = (int)(image.Height*zoom);
	this.LogoPicture.Image = (Image)image;
	this.LogoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
	}
}
