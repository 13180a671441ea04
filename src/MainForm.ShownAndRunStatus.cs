/*
 * Lays out the main window when it loads and then switches it between an idle state and a results
 * state. Picture sizes, fonts and label offsets are multiplied by PlaybackState2.ScaleX, and many
 * labels and links are moved onto picture controls so that their positions count from that
 * picture. The load step also creates three embedded panels, arranges them and restores a settings
 * file named by PlaybackState2.Caption, so the panels must exist before that file is read.
 * ApplyOutputFormat and ApplySkipStatus turn values held in PlaybackState2 into a picture box's
 * tag and image. ClearAllFlags disables most inputs, and UpdateRenderResults enables them again
 * and checks the clips in AppState.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;


public partial class MainForm : Form
{
	/// <summary>
	/// Builds the whole layout, then raises a fixed set of controls, then shows either an options
	/// form or the normal controls, and finally restores saved settings.
	/// </summary>
	private void HandleFormLoad(object sender, EventArgs args)
	{
		int linkWidth;
		int top;
		int gap;
		int titleOffset;
		int nameOffset;
		int retryOffset;
		ThumbnailOptions options;
		// Both links start hidden, so if the check below throws, the exception is logged and
		// RateLink stays hidden.
		SetControlVisible(RefreshLink, false);
		SetControlVisible(RateLink, false);
		try
		{
			if (SettingsStore.HasStoppedBatch())
			{
				SetControlVisible(RateLink, true);
			}
		}
		catch (System.Exception)
		{
			Logger.Log(Module1.gj<string>(3510519508u), 2);
			WriteLine(Module1.gk<string>(3686752072u));
		}

		// Sizes are multiplied by ScaleX and truncated, so 48 px at ScaleX 1.25 becomes 60;
		// SpinnerPicture has only its height scaled.
		SetControlWidth(MinimizeButtonPicture, (int)(GetControlWidth(MinimizeButtonPicture) * PlaybackState2.ScaleX));
		SetControlHeight(MinimizeButtonPicture, (int)(GetControlHeight(MinimizeButtonPicture) * PlaybackState2.ScaleX));
		SetControlWidth(IconPicture, (int)(GetControlWidth(IconPicture) * PlaybackState2.ScaleX));
		SetControlHeight(IconPicture, (int)(GetControlHeight(IconPicture) * PlaybackState2.ScaleX));
		SetControlHeight(SpinnerPicture, (int)(GetControlHeight(SpinnerPicture) * PlaybackState2.ScaleX));
		ThumbnailGenerator.ScaleFontsRecursive(GetControlCollection(this));

		top = (int)(0f * PlaybackState2.ScaleX);
		// gap is the vertical step between stacked links: 20 at scale 1, 30 at 1.5.
		gap = (int)(20f * PlaybackState2.ScaleX);
		// The left offset of the links is 36 at scale 1, otherwise 38 scaled and truncated, so 47
		// at 1.25.
		if (PlaybackState2.ScaleX == 1f)
		{
			linkWidth = (int)(36f * PlaybackState2.ScaleX);
		}
		else
		{
			linkWidth = (int)(38f * PlaybackState2.ScaleX);
		}

		SetControlWidth(BannerPicture, 0);
		// The three panels are created here and their root panels are placed on this form; their
		// own layout methods run only at the end of this method.
		ActiveDialog = new SettingsPanel();
		SetControlParent(ActiveDialog.ResetPanel, this);
		SetControlVisible(ActiveDialog.ResetPanel, true);
		ExportService = new OptionsPanel();
		SetControlParent(ExportService.Panel07, this);
		SetControlVisible(ExportService.Panel07, true);
		FileScanner = new InfoCard();
		SetControlParent(FileScanner.ContentPanel, this);
		SetControlVisible(FileScanner.ContentPanel, true);

		// The width depends on ScaleY and is not scaled: it is 240 only when ScaleY is exactly 1,
		// otherwise 239.
		if (PlaybackState2.ScaleY != 1d)
		{
			SetControlWidth(OverlayPanel, 239);
		}
		else
		{
			SetControlWidth(OverlayPanel, 240);
		}
		// After a control is re-parented, the Left and Top values set for it count from the new
		// parent picture, not from the form.
		SetControlParent(PreviewPicture, LoadingPicture);
		SetControlLeftPosition(PreviewPicture, (int)(14f * PlaybackState2.ScaleX));
		SetControlTopPosition(PreviewPicture, 1);
		SetControlParent(SubtitleLabel, IconPicture);
		SetControlLeftPosition(SubtitleLabel, (int)(40f * PlaybackState2.ScaleX));
		SetControlTopPosition(SubtitleLabel, (int)(8f * PlaybackState2.ScaleX));
		SetControlLeftPosition(VersionLink, (int)(22f * PlaybackState2.ScaleX));
		SetControlTopPosition(VersionLink, (int)(24f * PlaybackState2.ScaleX));
		SetControlParent(VersionLink, IconPicture);
		SetControlParent(ThumbnailPicture, IconPicture);
		// ThumbnailPicture sits just right of VersionLink (its left plus its width plus 3 scaled
		// pixels), so VersionLink must be placed first; it goes one pixel above VersionLink's top
		// when scaled and one pixel below at scale 1.
		SetControlLeftPosition(ThumbnailPicture, GetControlLeft(VersionLink) + GetControlWidth(VersionLink) + (int)(3f * PlaybackState2.ScaleX));
		if (PlaybackState2.ScaleX != 1d)
		{
			SetControlTopPosition(ThumbnailPicture, GetControlTop(VersionLink) - 1);
		}
		else
		{
			SetControlTopPosition(ThumbnailPicture, GetControlTop(VersionLink) + 1);
		}

		// All these links sit on MinimizeButtonPicture at left linkWidth; at scale 1 HelpLink,
		// OpenSourceLink and ShowStartLink stack at tops 0, 20 and 40, while ExportLink,
		// SettingsLink and BackLink share top 0 and CancelLink sits at 20.
		SetControlParent(ShowStartLink, MinimizeButtonPicture);
		SetControlParent(OpenSourceLink, MinimizeButtonPicture);
		SetControlParent(HelpLink, MinimizeButtonPicture);
		SetControlParent(ExportLink, MinimizeButtonPicture);
		SetControlParent(SettingsLink, MinimizeButtonPicture);
		SetControlLeftPosition(ExportLink, linkWidth);
		SetControlLeftPosition(SettingsLink, linkWidth);
		SetControlParent(BackLink, MinimizeButtonPicture);
		SetControlLeftPosition(ShowStartLink, linkWidth);
		SetControlLeftPosition(OpenSourceLink, linkWidth);
		SetControlLeftPosition(HelpLink, linkWidth);
		SetControlLeftPosition(CancelLink, linkWidth);
		SetControlParent(CancelLink, MinimizeButtonPicture);
		SetControlTopPosition(HelpLink, top);
		// Each top reads the top set on the line before, so these two lines must keep this order.
		SetControlTopPosition(OpenSourceLink, GetControlTop(HelpLink) + gap);
		SetControlTopPosition(ShowStartLink, GetControlTop(OpenSourceLink) + gap);
		SetControlTopPosition(BackLink, top);
		SetControlLeftPosition(BackLink, linkWidth);
		SetControlTopPosition(ExportLink, top);
		SetControlTopPosition(SettingsLink, top);
		SetControlTopPosition(CancelLink, top + gap);

		SetControlParent(TitleLabel, SpinnerPicture);
		SetControlLeftPosition(TitleLabel, (int)(10f * PlaybackState2.ScaleX));
		titleOffset = 43;
		// With titleOffset 43 the top is 43 at scale 1 and 53 at 1.25 after truncation.
		SetControlTopPosition(TitleLabel, top + (int)(titleOffset * PlaybackState2.ScaleX));

		SetControlParent(BuildLabel, SpinnerPicture);
		// With UseBuffer, the second top call wins, so the label ends at top -3 and left 41
		// scaled; without it, the label is at top 0 and left 42 scaled.
		if (PlaybackState2.UseBuffer)
		{
			SetControlTopPosition(BuildLabel, top + (int)(0f * PlaybackState2.ScaleX));
			SetControlTopPosition(BuildLabel, -3);
			SetControlLeftPosition(BuildLabel, (int)(41f * PlaybackState2.ScaleX));
		}
		else
		{
			SetControlTopPosition(BuildLabel, top + (int)(0f * PlaybackState2.ScaleX));
			SetControlLeftPosition(BuildLabel, (int)(42f * PlaybackState2.ScaleX));
		}
		// Raising the label makes it draw over its sibling controls inside SpinnerPicture.
		BringControlToFront(BuildLabel);

		SetControlParent(DetailLabel, SpinnerPicture);
		SetControlLeftPosition(DetailLabel, (int)(14f * PlaybackState2.ScaleX));
		if (PlaybackState2.UseBuffer)
		{
			SetControlTopPosition(DetailLabel, top + (int)(11f * PlaybackState2.ScaleX));
			SetControlLeftPosition(DetailLabel, (int)(13f * PlaybackState2.ScaleX));
		}
		else
		{
			SetControlTopPosition(DetailLabel, top + (int)(13f * PlaybackState2.ScaleX));
		}
		BringControlToFront(DetailLabel);

		SetControlParent(ExitLink2, SpinnerPicture);
		SetControlLeftPosition(ExitLink2, (int)(24f * PlaybackState2.ScaleX));
		SetControlTopPosition(ExitLink2, top + (int)(25f * PlaybackState2.ScaleX));
		SetControlParent(NameLabel, LoadingPicture);
		SetControlLeftPosition(NameLabel, (int)(0f * PlaybackState2.ScaleX));
		nameOffset = 41;
		// At scale 1 the label gets one extra pixel (top 42); otherwise the top is 41 scaled, so
		// 61 at 1.5.
		if (PlaybackState2.ScaleX == 1d)
		{
			SetControlTopPosition(NameLabel, top + (int)((nameOffset + 1) * PlaybackState2.ScaleX));
		}
		else
		{
			SetControlTopPosition(NameLabel, top + (int)(nameOffset * PlaybackState2.ScaleX));
		}

		SetControlParent(RetryLink, LoadingPicture);
		SetControlLeftPosition(RetryLink, (int)(11f * PlaybackState2.ScaleX));
		retryOffset = 23;
		// The same rule applies to RetryLink: top 24 at scale 1 and 34 at 1.5 (34.5 truncated).
		if (PlaybackState2.ScaleX == 1d)
		{
			SetControlTopPosition(RetryLink, top + (int)((retryOffset + 1) * PlaybackState2.ScaleX));
		}
		else
		{
			SetControlTopPosition(RetryLink, top + (int)(retryOffset * PlaybackState2.ScaleX));
		}

		SetControlParent(PathLabel, LoadingPicture);
		if (PlaybackState2.UseBuffer)
		{
			SetControlTopPosition(PathLabel, top + (int)(9f * PlaybackState2.ScaleX));
			SetControlLeftPosition(PathLabel, (int)(41f * PlaybackState2.ScaleX));
		}
		else
		{
			SetControlTopPosition(PathLabel, top + (int)(11f * PlaybackState2.ScaleX));
			SetControlLeftPosition(PathLabel, (int)(41f * PlaybackState2.ScaleX));
		}
		BringControlToFront(PathLabel);

		// These controls are raised after all re-parenting so that they draw above the ones moved
		// earlier.
		BringControlToFront(PrimaryButton);
		BringControlToFront(SecondaryButton);
		BringControlToFront(AboutLink);
		BringControlToFront(ContentPanel);
		BringControlToFront(HeaderPicture);
		BringControlToFront(OptionPicture4);
		BringControlToFront(FillerPicture);
		BringControlToFront(HelpLink3);

		UpdateControlStates();
		RefreshLayout();
		// In pipe-reading mode an options form is shown and then disposed; otherwise the normal
		// controls are configured.
		if (PlaybackState2.IsPipeReading)
		{
			options = new ThumbnailOptions();
			ShowFormDialog(options);
			DisposeComponent(options);
		}
		else
		{
			ConfigureControls();
		}
		// The panel layouts run here, and the settings load comes last because it passes its
		// values into ActiveDialog.
		ActiveDialog.ApplyLayout();
		ExportService.ArrangeControls();
		FileScanner.LoadContactDetails();
		LoadSettingsFile();
	}
	/// <summary>
	/// Does nothing when Caption is null. Any exception from building the file info or from loading
	/// is logged and swallowed, and a load that returns false changes nothing.
	/// </summary>
	private void LoadSettingsFile()
	{
		if (PlaybackState2.Caption != null)
		{
			System.IO.FileInfo file = null;
			VideoThumbnailsMaker.Beans.SettingsBean bean;
			try
			{
				file = CreateFileInfo(PlaybackState2.Caption);
			}
			catch (System.Exception)
			{
				Logger.Log(Module1.gl<string>(2957504760u), 2);
				WriteLine(Module1.gm<string>(3534441038u));
			}
			// If CreateFileInfo threw, file stays null and no load is attempted.
			if (file != null)
			{
				try
				{
					try
					{
						bean = new VideoThumbnailsMaker.Beans.SettingsBean();
						// On a successful load, the start view is shown before the loaded values
						// are applied to ActiveDialog.
						if (bean.LoadBeanFromFile(PlaybackState2.Caption))
						{
							ShowStartView();
							ActiveDialog.ApplySettings2(bean);
						}
					}
					catch (System.Exception)
					{
						Logger.Log(Module1.gm<string>(638683270u), 2);
						WriteLine(Module1.gm<string>(4209711124u));
					}
				}
				finally
				{
					bean = null;
					file = null;
				}
			}
		}
	}
	/// <summary>
	/// A value from 1 to 4 is stored as the tag and selects the GridImages image at index value
	/// minus 1, so 3 picks index 2; any other value leaves ThumbnailBox unchanged.
	/// </summary>
	private void ApplyOutputFormat()
	{
		if (PlaybackState2.ThumbnailHeight == 1)
		{
			SetControlTag(ThumbnailBox, (object)1);
			SetPictureBoxImage(ThumbnailBox, GetImageAt(GetImageCollection(GridImages), 0));
		}
		else if (PlaybackState2.ThumbnailHeight == 2)
		{
			SetControlTag(ThumbnailBox, (object)2);
			SetPictureBoxImage(ThumbnailBox, GetImageAt(GetImageCollection(GridImages), 1));
		}
		else if (PlaybackState2.ThumbnailHeight == 3)
		{
			SetControlTag(ThumbnailBox, (object)3);
			SetPictureBoxImage(ThumbnailBox, GetImageAt(GetImageCollection(GridImages), 2));
		}
		else if (PlaybackState2.ThumbnailHeight == 4)
		{
			SetControlTag(ThumbnailBox, (object)4);
			SetPictureBoxImage(ThumbnailBox, GetImageAt(GetImageCollection(GridImages), 3));
		}
	}
	/// <summary>
	/// Maps ThumbnailOptions to NavImagesA images: False uses 2, ReadOnly 13, Skipped 12,
	/// NonProcessed 0, and any other value is tagged True and uses 1. The status message is rebuilt
	/// in every case.
	/// </summary>
	private void ApplySkipStatus()
	{
		if (PlaybackState2.ThumbnailOptions == ThumbnailResult.False)
		{
			SetControlTag(FillerPicture, (object)ThumbnailResult.False);
			SetPictureBoxImage(FillerPicture, GetImageAt(GetImageCollection(NavImagesA), 2));
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.ReadOnly)
		{
			SetControlTag(FillerPicture, (object)ThumbnailResult.ReadOnly);
			SetPictureBoxImage(FillerPicture, GetImageAt(GetImageCollection(NavImagesA), 13));
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.Skipped)
		{
			SetControlTag(FillerPicture, (object)ThumbnailResult.Skipped);
			SetPictureBoxImage(FillerPicture, GetImageAt(GetImageCollection(NavImagesA), 12));
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.NonProcessed)
		{
			SetControlTag(FillerPicture, (object)ThumbnailResult.NonProcessed);
			SetPictureBoxImage(FillerPicture, GetImageAt(GetImageCollection(NavImagesA), 0));
		}
		else
		{
			SetControlTag(FillerPicture, (object)ThumbnailResult.True);
			SetPictureBoxImage(FillerPicture, GetImageAt(GetImageCollection(NavImagesA), 1));
		}
		BuildStatusMessage();
	}
	private void ClearAllFlags()
	{
		// The format is reset to FeatureFlags.EngineID and reapplied right away, so ThumbnailBox's
		// image follows the reset value before the box is shown.
		PlaybackState2.ThumbnailHeight = FeatureFlags.EngineID;
		ApplyOutputFormat();
		SetControlVisible(ThumbnailBox, true);
		SetControlVisible(GlowPicture, false);
		SetControlVisible(EdgePicture, false);
		SetControlVisible(DividerPicture, false);
		SetControlVisible(AccentPicture, false);
		SetControlVisible(HighlightPicture, false);
		SetControlVisible(DockPicture, false);
		SetControlVisible(OptionPicture2, false);
		SetControlVisible(RefreshLink, false);
		SetControlEnabled(ArchiveCheck, false);
		SetControlEnabled(ActionButton, false);
		SetControlEnabled(FormatComboBox, false);
		SetControlEnabled(VersionLink, false);
		SetControlEnabled(ShowStartLink, false);
		SetControlEnabled(HelpLink, false);
		SetControlEnabled(LicenseLink, false);
		SetControlVisible(BorderPicture, false);
		SetControlEnabled(OpenSourceLink, false);
		SetControlVisible(IconPicture2, false);
		RefreshControl(ResultsPanel);
		SetControlEnabled(SupportLink, false);
		SetControlEnabled(AutoInstallBox, false);
		SetToolStripItemEnabled(OpenMenuItem, false);
		SetControlEnabled(PrimaryButton, false);
		SetControlVisible(ResetPicture, false);
		SetControlVisible(ActionButton, false);
		SetControlEnabled(SecondaryButton, false);
		SetControlEnabled(ExportCheck, false);
		SetControlVisible(FooterPanel, false);
		SetControlVisible(HomeLink, false);
		SetControlVisible(CheckPicture, false);
		SetToolStripItemEnabled(SaveMenuItem, false);
		SetControlEnabled(AutoStartCheck, false);
		SetControlVisible(CursorPicture, false);
		SetControlEnabled(MinimizeToTrayCheck, false);
		SetControlEnabled(CompactModeCheck, false);
		SetControlEnabled(NotifyCheck, false);
		RefreshControl(StatusLabel2);
	}
	/// <summary>
	/// Mostly reverses ClearAllFlags: ThumbnailBox is hidden, PlaybackState2.IsEnabled is cleared,
	/// and the checks, buttons, combo box and VersionLink are enabled again.
	/// </summary>
	private void UpdateRenderResults()
	{
		SetControlVisible(ThumbnailBox, false);
		SetControlVisible(RefreshLink, false);
		// RefreshLink is shown if any clip ended with Success or Skip; with no clips, or none in
		// those states, it stays hidden.
		foreach (long key in AppState.Clips.Keys)
		{
			if (AppState.Clips[key].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Success || AppState.Clips[key].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Skip)
			{
				SetControlVisible(RefreshLink, true);
			}
		}
		// ContactLink gets its text here and is hidden a few lines below.
		SetControlText(ContactLink, ConfigInitializer.hyk);
		SetControlVisible(HomeLink, true);
		SetControlVisible(CheckPicture, true);
		PlaybackState2.IsEnabled = false;
		RefreshControl(ResultsPanel);
		SetControlVisible(ExitLink, false);
		SetControlVisible(BottomPicture, false);
		RefreshControl(ResultsPanel);
		SetControlVisible(ContactLink, false);
		SetControlEnabled(MinimizeToTrayCheck, true);
		SetControlEnabled(CompactModeCheck, true);
		SetControlEnabled(NotifyCheck, true);
		SetControlEnabled(ExportCheck, true);
		SetControlEnabled(ArchiveCheck, true);
		SetControlEnabled(AutoInstallBox, true);
		SetControlEnabled(PrimaryButton, true);
		SetControlEnabled(SecondaryButton, true);
		SetControlVisible(ActionButton, true);
		SetControlEnabled(ActionButton, true);
		SetControlEnabled(FormatComboBox, true);
		SetControlEnabled(VersionLink, true);
	}
	private void EmptyHookOne()
	{
	}
	private void EmptyHookTwo()
	{
	}
}
