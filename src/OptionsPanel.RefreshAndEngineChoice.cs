using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public partial class OptionsPanel : UserControl
{
	/// <summary>
	/// Fills every control from the current settings (FeatureFlags), the reverse of
	/// CollectSettings, so the panel shows what is in force when it is brought up.
	/// </summary>
	public void RefreshControls()
	{
		CheckBox[] types = { LayoutSource.Option1, LayoutSource.Option2, LayoutSource.Option3, LayoutSource.Option4, LayoutSource.Option5, LayoutSource.Option6, LayoutSource.Option7,
			LayoutSource.Option8, LayoutSource.Option9, LayoutSource.Option10, LayoutSource.Option11, LayoutSource.Option12, LayoutSource.Option13, LayoutSource.Option14,
			LayoutSource.Option15, LayoutSource.Option16, LayoutSource.Option17, LayoutSource.Option18, LayoutSource.Option19, LayoutSource.Option20, LayoutSource.Option24,
			LayoutSource.Option21, LayoutSource.Option23, LayoutSource.Option22, LayoutSource.Option25, LayoutSource.Option26, LayoutSource.Option108, LayoutSource.Option109,
			LayoutSource.Option110, LayoutSource.Option111, LayoutSource.Option112, LayoutSource.Option113, LayoutSource.Option135, LayoutSource.Option136, LayoutSource.Option137 };
		bool[] flags = { FeatureFlags.FileExt1, FeatureFlags.FileExt2, FeatureFlags.FileExt3, FeatureFlags.FileExt4, FeatureFlags.FileExt5, FeatureFlags.FileExt6, FeatureFlags.FileExt7,
			FeatureFlags.FileExt8, FeatureFlags.FileExt9, FeatureFlags.FileExt10, FeatureFlags.FileExt11, FeatureFlags.FileExt12, FeatureFlags.FileExt13, FeatureFlags.FileExt14,
			FeatureFlags.FileExt15, FeatureFlags.FileExt16, FeatureFlags.FileExt17, FeatureFlags.FileExt18, FeatureFlags.FileExt19, FeatureFlags.FileExt20, FeatureFlags.FileExt21,
			FeatureFlags.FileExt22, FeatureFlags.FileExt23, FeatureFlags.FileExt24, FeatureFlags.FileExt25, FeatureFlags.FileExt26, FeatureFlags.FileExt27, FeatureFlags.FileExt28,
			FeatureFlags.FileExt29, FeatureFlags.FileExt30, FeatureFlags.FileExt31, FeatureFlags.FileExt32, FeatureFlags.FileExt33, FeatureFlags.FileExt34, FeatureFlags.FileExt35 };
		for (int n = 0; n < types.Length; n++)
		{
			SetChecked(types[n], flags[n]);
		}
		SetPreviewImages(FeatureFlags.EngineID);
		HandleModeChange(FeatureFlags.SecondaryEngineID);
		SetSelectedIndex(LanguageCombo2, FeatureFlags.FormatID - 1);
		if (FeatureFlags.AnimationFormatID == 1)
		{
			SetRadioChecked(ActualSizeRadio, true);
		}
		else if (FeatureFlags.AnimationFormatID == 2)
		{
			SetRadioChecked(DualModeRadio, true);
		}
		else if (FeatureFlags.AnimationFormatID == 3)
		{
			SetRadioChecked(DefaultModeRadio, true);
		}
		SetChecked(CheckBox22, FeatureFlags.SeparateTiles);
		SetChecked(CheckBox23, FeatureFlags.ApplyEffects);
		SetChecked(CheckBox24, FeatureFlags.ApplyWatermark);
		SetChecked(CheckBox25, FeatureFlags.KeepOriginalSize);
		SetChecked(CheckBox33, FeatureFlags.AddTime);
		SetChecked(CheckBox50, FeatureFlags.AnimatedGif);
		SetSelectedIndex(LanguageCombo, FeatureFlags.Delay);
		SetChecked(AutoUpdateCheck, FeatureFlags.CombineInOne);
		SetChecked(AutoSaveCheck, FeatureFlags.Horizontally);
		SetSelectedIndex(ThemeCombo, FeatureFlags.CombineParam);
		SetChecked(AutoUpdateCheck2, FeatureFlags.SubstBlackFrames);
		SetSelectedPath(OutputFolderDialog, FeatureFlags.OutputPath);
		SetChecked(AutoStartCheck, FeatureFlags.OutputToYourFolder);
		SetChecked(CheckBox28, FeatureFlags.PreserveFS);
		SetTrackValue(OpacityTrack, FeatureFlags.JpegQuality);
		SetChecked(AccentBox, FeatureFlags.VtxExt);
		SetChecked(CheckBox42, FeatureFlags.RemoveVideoExt);
		SetChecked(CheckBox41, FeatureFlags.ClassicOutput);
		SetChecked(CheckBox43, FeatureFlags.FixedMatrix);
		SetChecked(AnimateBox, FeatureFlags.EconomyMode);
		SetChecked(BorderStyleBox, FeatureFlags.XmlFile);
		SetChecked(BorderWidthBox, FeatureFlags.TxtFile);
		SetChecked(CheckBox47, FeatureFlags.CombinedXmlFile);
		SetChecked(CheckBox48, FeatureFlags.CombinedTxtFile);
		SetChecked(CheckBox49, FeatureFlags.SkipExisting);
		SetChecked(CheckBox52, FeatureFlags.ItsOwnFolder);
		SetChecked(CheckBox54, FeatureFlags.RestorePosition);
		SetChecked(AllowRoamingCheck, FeatureFlags.VttFile);
		SetText(CaptionTextBox, FeatureFlags.VttCaption);
		SetChecked(CheckBox55, FeatureFlags.IncrementalFilenames);
		ApplyStepImages(FeatureFlags.LangID);
		if (FeatureFlags.OutputToYourFolder)
		{
			SetText(Label06, FeatureFlags.OutputPath);
			SetVisible(ArrowLeftPicture, true);
			SetVisible(ArrowRightPicture, true);
		}
		UpdateCheckboxState(null, null);
		UpdateRelatedControls(null, null);
		UpdatePathState(null, null);
		UpdateWarningColor();
	}

	/// <summary>
	/// Marks the language box of the given id (1 to 7, the ids CollectSettings reads from the
	/// boxes' tags) with tag 1 and a frame, the others with tag 0. An id of 0 keeps the current
	/// choice and only draws the boxes again.
	/// </summary>
	private void ApplyStepImages(int language)
	{
		PictureBox[] boxes = { FrameBoxA, FrameBoxB, FrameBoxC, FrameBoxE, FrameBoxD, FrameBoxF, FrameBoxK };
		for (int n = 0; n < boxes.Length; n++)
		{
			if (language != 0 || GetTag(boxes[n]) == null)
			{
				SetTag(boxes[n], n + 1 == language ? 1 : 0);
			}
			SetPictureImage(boxes[n], GetImageAt(GetImages(IconList), n));
			boxes[n].BorderStyle = (int)GetTag(boxes[n]) == 1 ? BorderStyle.FixedSingle : BorderStyle.None;
		}
	}

	/// <summary>
	/// Marks the box of the given engine (1 to 4) among FrameBoxG, FooterPicture, FrameBoxH and
	/// FrameBoxJ, each showing its engine's icon, the one MainForm shows for that engine.
	/// </summary>
	private void SetPreviewImages(int engine)
	{
		MarkEngineBox(new PictureBox[] { FrameBoxG, FooterPicture, FrameBoxH, FrameBoxJ }, engine);
	}

	/// <summary>
	/// Marks the box of the given second engine (1 to 4) among PanelCorner, PanelCenter,
	/// PanelBottom and PanelTop; -1 (ClearPreset) marks none. BannerPicture shows the chosen
	/// engine's icon, or the context menu's icon for none.
	/// </summary>
	private void HandleModeChange(int engine)
	{
		MarkEngineBox(new PictureBox[] { PanelCorner, PanelCenter, PanelBottom, PanelTop }, engine);
		if (MainForm.IconListLarge != null)
		{
			SetPictureImage(BannerPicture, GetImageAt(GetImages(MainForm.IconListLarge), engine >= 1 && engine <= 4 ? engine - 1 : 5));
		}
	}

	private void MarkEngineBox(PictureBox[] boxes, int engine)
	{
		for (int n = 0; n < boxes.Length; n++)
		{
			SetTag(boxes[n], n + 1 == engine ? 1 : 0);
			if (MainForm.IconListLarge != null)
			{
				SetPictureImage(boxes[n], GetImageAt(GetImages(MainForm.IconListLarge), n));
			}
			boxes[n].BorderStyle = n + 1 == engine ? BorderStyle.FixedSingle : BorderStyle.None;
		}
	}

	private void OnPresetSevenClick(object sender, MouseEventArgs e)
	{
		ApplyStepImages(7);
	}

	private void OnRateOneClick(object sender, MouseEventArgs e)
	{
		HandleModeChange(1);
	}

	private void OnRateTwoClick(object sender, MouseEventArgs e)
	{
		HandleModeChange(2);
	}

	private void OnRateThreeClick(object sender, MouseEventArgs e)
	{
		HandleModeChange(3);
	}

	private void OnRateFourClick(object sender, MouseEventArgs e)
	{
		HandleModeChange(4);
	}

	/// <summary>
	/// Opens the second-engine menu under BannerPicture. Each item carries the icon of its
	/// engine (MainForm.IconListLarge index engine - 1), the first one the icon for none.
	/// </summary>
	private void OnIdleMouseUp(object sender, MouseEventArgs e)
	{
		ContextMenu.Show(BannerPicture, GetMouseX(e), GetMouseY(e));
	}

	private void OnIdleEnter(object sender, EventArgs e)
	{
		HandleModeChange(4);
	}

	private void OnIdleLeave(object sender, EventArgs e)
	{
		HandleModeChange(2);
	}

	private void OnIdlePaint(object sender, EventArgs e)
	{
		HandleModeChange(1);
	}

	private void OnIdleResize(object sender, EventArgs e)
	{
		HandleModeChange(3);
	}

	private void OnRefreshClick(object sender, EventArgs e)
	{
		ThumbnailGenerator.ShowExpiryNotice();
	}

	private void OnRefreshAllClick(object sender, EventArgs e)
	{
		ThumbnailGenerator.ShowRegistrationNotice();
	}

	private void OnRefreshListClick(object sender, EventArgs e)
	{
		ThumbnailGenerator.ShowRegistrationNotice();
	}

	/// <summary>
	/// The icon beside the per-video TXT report box shows that box's help.
	/// </summary>
	private void OnSettingsClick(object sender, EventArgs e)
	{
		ToolTip tip = ResolveToolTip(BorderWidthBox);
		tip.Show(tip.GetToolTip(BorderWidthBox), PictureBox18, 0, GetHeight(PictureBox18));
		SetToolTipTag(tip, true);
	}

	/// <summary>
	/// The icon of the per-video TXT report is only shown while that report is on.
	/// </summary>
	private void OnToggleCheckedChanged(object sender, EventArgs e)
	{
		SetVisible(PictureBox18, IsChecked(BorderWidthBox));
	}

	private void UpdateHighlightColor(object sender, EventArgs e)
	{
		UpdateWarningColor();
	}

	/// <summary>
	/// Copies the output folder's path and opens it, as MainForm's output folder link does.
	/// </summary>
	private void OnLoadSettings(object sender, EventArgs e)
	{
		try
		{
			SetClipboardData(GetSelectedPath(OutputFolderDialog), true);
			StartProcess(Module1.gl<string>(603215019u), GetSelectedPath(OutputFolderDialog));
		}
		catch
		{
		}
	}

	/// <summary>
	/// Saves the options as they stand on the panel to a settings file (EnvironmentBean) chosen
	/// in SaveDialog, which starts in the program's folder.
	/// </summary>
	private void OnEnvironmentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		EnvironmentBean environment = new EnvironmentBean();
		environment.SetBeanFromGlobals();
		LoadEnvironmentSettings(ref environment);
		SetInitialDirectory(SaveDialog, GetDirectoryName(GetAssemblyLocation(GetExecutingAssembly())));
		SetFileName(SaveDialog, "");
		if (ShowDialogResult(SaveDialog) == DialogResult.OK)
		{
			environment.SaveBeanToFile(GetFileName(SaveDialog));
		}
	}

	/// <summary>
	/// Disabled controls raise no tooltip of their own: while the mouse is over one on this
	/// panel, its help tooltip is shown here, and hidden again when the mouse leaves it.
	/// </summary>
	private void ShowTooltipOnHover(object sender, MouseEventArgs e)
	{
		System.Collections.IEnumerator controls = GetElementEnumerator(GetControls((Control)sender));
		while (controls.MoveNext())
		{
			Control control = (Control)GetCurrentElement(controls);
			ToolTip tip = ResolveToolTip(control);
			if (tip == null || IsEnabled(control))
			{
				continue;
			}
			bool shown = tip.Tag is bool && (bool)tip.Tag;
			if (GetBounds(control).Contains(GetMouseX(e), GetMouseY(e)))
			{
				if (!shown)
				{
					tip.Show(tip.GetToolTip(control), (Control)sender, GetMouseX(e), GetMouseY(e) + 20);
					SetToolTipTag(tip, true);
				}
			}
			else if (shown)
			{
				HideToolTip(tip, (Control)sender);
				SetToolTipTag(tip, false);
			}
		}
	}
}
