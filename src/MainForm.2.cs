using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;


public partial class MainForm : Form
{
	private void HandleFormLoad(object sender, EventArgs args)
	{
		int linkWidth;
		int top;
		int gap;
		int titleOffset;
		int nameOffset;
		int retryOffset;
		ThumbnailOptions options;
		dwu(RefreshLink, false);
		dwu(RateLink, false);
		try
		{
			if (SettingsStore.bjq())
			{
				dwu(RateLink, true);
			}
		}
		catch (System.Exception)
		{
			Logger.Log(Module1.gj<string>(3510519508u), 2);
			dws(Module1.gk<string>(3686752072u));
		}

		dww(MinimizeButtonPicture, (int)(dwv(MinimizeButtonPicture) * PlaybackState2.ScaleX));
		dwy(MinimizeButtonPicture, (int)(dwx(MinimizeButtonPicture) * PlaybackState2.ScaleX));
		dww(IconPicture, (int)(dwv(IconPicture) * PlaybackState2.ScaleX));
		dwy(IconPicture, (int)(dwx(IconPicture) * PlaybackState2.ScaleX));
		dwy(SpinnerPicture, (int)(dwx(SpinnerPicture) * PlaybackState2.ScaleX));
		ThumbnailGenerator.ScaleFontsRecursive(dxf(this));

		// Offsets are scaled then cast to int, which truncates. At ScaleX 1.3, gap is (int)26.0 =
		// 26; at 1.25 it is 25.
		top = (int)(0f * PlaybackState2.ScaleX);
		gap = (int)(20f * PlaybackState2.ScaleX);
		// Exact float comparison: only a ScaleX of exactly 1 uses 36. Any other scale uses 38, so
		// at 1.5 linkWidth is 57.
		if (PlaybackState2.ScaleX == 1f)
		{
			linkWidth = (int)(36f * PlaybackState2.ScaleX);
		}
		else
		{
			linkWidth = (int)(38f * PlaybackState2.ScaleX);
		}

		dww(BannerPicture, 0);
		// The three panels are created here because ApplyLayout, ArrangeControls,
		// LoadContactDetails and LoadSettingsFile use them at the end of this method.
		ActiveDialog = new SettingsPanel();
		dwz(ActiveDialog.ResetPanel, this);
		dwu(ActiveDialog.ResetPanel, true);
		ExportService = new OptionsPanel();
		dwz(ExportService.Panel07, this);
		dwu(ExportService.Panel07, true);
		FileScanner = new InfoCard();
		dwz(FileScanner.ContentPanel, this);
		dwu(FileScanner.ContentPanel, true);

		if (PlaybackState2.ScaleY != 1d)
		{
			dww(OverlayPanel, 239);
		}
		else
		{
			dww(OverlayPanel, 240);
		}
		dwz(PreviewPicture, dns);
		dxa(PreviewPicture, (int)(14f * PlaybackState2.ScaleX));
		dxb(PreviewPicture, 1);
		dwz(SubtitleLabel, IconPicture);
		dxa(SubtitleLabel, (int)(40f * PlaybackState2.ScaleX));
		dxb(SubtitleLabel, (int)(8f * PlaybackState2.ScaleX));
		dxa(VersionLink, (int)(22f * PlaybackState2.ScaleX));
		dxb(VersionLink, (int)(24f * PlaybackState2.ScaleX));
		dwz(VersionLink, IconPicture);
		dwz(ThumbnailPicture, IconPicture);
		// ThumbnailPicture is placed from VersionLink's final position and width, so VersionLink
		// must be positioned first.
		dxa(ThumbnailPicture, dxc(VersionLink) + dwv(VersionLink) + (int)(3f * PlaybackState2.ScaleX));
		if (PlaybackState2.ScaleX != 1d)
		{
			// At unscaled size the picture sits one pixel lower than VersionLink's offset. At any
			// other scale it sits one pixel higher.
			dxb(ThumbnailPicture, dxd(VersionLink) - 1);
		}
		else
		{
			dxb(ThumbnailPicture, dxd(VersionLink) + 1);
		}

		dwz(ShowStartLink, MinimizeButtonPicture);
		dwz(OpenSourceLink, MinimizeButtonPicture);
		dwz(HelpLink, MinimizeButtonPicture);
		dwz(ExportLink, MinimizeButtonPicture);
		dwz(SettingsLink, MinimizeButtonPicture);
		dxa(ExportLink, linkWidth);
		dxa(SettingsLink, linkWidth);
		dwz(BackLink, MinimizeButtonPicture);
		dxa(ShowStartLink, linkWidth);
		dxa(OpenSourceLink, linkWidth);
		dxa(HelpLink, linkWidth);
		dxa(CancelLink, linkWidth);
		dwz(CancelLink, MinimizeButtonPicture);
		dxb(HelpLink, top);
		// Each link is stacked below the one above it, so HelpLink must be set before
		// OpenSourceLink, and OpenSourceLink before ShowStartLink.
		dxb(OpenSourceLink, dxd(HelpLink) + gap);
		dxb(ShowStartLink, dxd(OpenSourceLink) + gap);
		dxb(BackLink, top);
		dxa(BackLink, linkWidth);
		dxb(ExportLink, top);
		dxb(SettingsLink, top);
		dxb(CancelLink, top + gap);

		dwz(TitleLabel, SpinnerPicture);
		dxa(TitleLabel, (int)(10f * PlaybackState2.ScaleX));
		titleOffset = 43;
		// At ScaleX 1.5 this is (int)64.5 = 64 pixels below top.
		dxb(TitleLabel, top + (int)(titleOffset * PlaybackState2.ScaleX));

		dwz(BuildLabel, SpinnerPicture);
		if (PlaybackState2.UseBuffer)
		{
			dxb(BuildLabel, top + (int)(0f * PlaybackState2.ScaleX));
			// This overrides the value set on the line above, so with UseBuffer the final value is
			// -3 regardless of top.
			dxb(BuildLabel, -3);
			dxa(BuildLabel, (int)(41f * PlaybackState2.ScaleX));
		}
		else
		{
			dxb(BuildLabel, top + (int)(0f * PlaybackState2.ScaleX));
			dxa(BuildLabel, (int)(42f * PlaybackState2.ScaleX));
		}
		dxe(BuildLabel);

		dwz(DetailLabel, SpinnerPicture);
		dxa(DetailLabel, (int)(14f * PlaybackState2.ScaleX));
		if (PlaybackState2.UseBuffer)
		{
			dxb(DetailLabel, top + (int)(11f * PlaybackState2.ScaleX));
			dxa(DetailLabel, (int)(13f * PlaybackState2.ScaleX));
		}
		else
		{
			dxb(DetailLabel, top + (int)(13f * PlaybackState2.ScaleX));
		}
		dxe(DetailLabel);

		dwz(ExitLink2, SpinnerPicture);
		dxa(ExitLink2, (int)(24f * PlaybackState2.ScaleX));
		dxb(ExitLink2, top + (int)(25f * PlaybackState2.ScaleX));
		dwz(NameLabel, dns);
		dxa(NameLabel, (int)(0f * PlaybackState2.ScaleX));
		nameOffset = 41;
		// At exactly unscaled size one extra unit is added: 42 instead of 41. Scaled, it is 41 *
		// ScaleX, truncated.
		if (PlaybackState2.ScaleX == 1d)
		{
			dxb(NameLabel, top + (int)((nameOffset + 1) * PlaybackState2.ScaleX));
		}
		else
		{
			dxb(NameLabel, top + (int)(nameOffset * PlaybackState2.ScaleX));
		}

		dwz(RetryLink, dns);
		dxa(RetryLink, (int)(11f * PlaybackState2.ScaleX));
		retryOffset = 23;
		// Same adjustment as NameLabel: 24 at unscaled size, otherwise 23 * ScaleX.
		if (PlaybackState2.ScaleX == 1d)
		{
			dxb(RetryLink, top + (int)((retryOffset + 1) * PlaybackState2.ScaleX));
		}
		else
		{
			dxb(RetryLink, top + (int)(retryOffset * PlaybackState2.ScaleX));
		}

		dwz(PathLabel, dns);
		if (PlaybackState2.UseBuffer)
		{
			dxb(PathLabel, top + (int)(9f * PlaybackState2.ScaleX));
			dxa(PathLabel, (int)(41f * PlaybackState2.ScaleX));
		}
		else
		{
			dxb(PathLabel, top + (int)(11f * PlaybackState2.ScaleX));
			dxa(PathLabel, (int)(41f * PlaybackState2.ScaleX));
		}
		dxe(PathLabel);

		dxe(PrimaryButton);
		dxe(SecondaryButton);
		dxe(AboutLink);
		dxe(ContentPanel);
		dxe(HeaderPicture);
		dxe(OptionPicture4);
		dxe(FillerPicture);
		dxe(HelpLink3);

		UpdateControlStates();
		RefreshLayout();
		// The pipe path builds options from a fresh ThumbnailOptions instead of configuring the
		// controls.
		if (PlaybackState2.IsPipeReading)
		{
			options = new ThumbnailOptions();
			dxg(options);
			dxh(options);
		}
		else
		{
			ConfigureControls();
		}
		ActiveDialog.ApplyLayout();
		ExportService.ArrangeControls();
		FileScanner.LoadContactDetails();
		// Runs last so the settings reach a dialog whose layout has already been applied.
		LoadSettingsFile();
	}
	/// <summary>
	/// Loads the settings file named by PlaybackState2.Caption. A null Caption does nothing. A load
	/// failure is logged and reported, not rethrown.
	/// </summary>
	private void LoadSettingsFile()
	{
		if (PlaybackState2.Caption != null)
		{
			System.IO.FileInfo file = null;
			VideoThumbnailsMaker.Beans.SettingsBean bean;
			try
			{
				file = dxi(PlaybackState2.Caption);
			}
			catch (System.Exception)
			{
				Logger.Log(Module1.gl<string>(2957504760u), 2);
				dws(Module1.gm<string>(3534441038u));
			}
			// If dxi threw, file stays null and no load is attempted.
			if (file != null)
			{
				try
				{
					try
					{
						bean = new VideoThumbnailsMaker.Beans.SettingsBean();
						// The start view is shown and settings applied only when the bean reports
						// a successful load.
						if (bean.LoadBeanFromFile(PlaybackState2.Caption))
						{
							ShowStartView();
							ActiveDialog.ApplySettings2(bean);
						}
					}
					catch (System.Exception)
					{
						Logger.Log(Module1.gm<string>(638683270u), 2);
						dws(Module1.gm<string>(4209711124u));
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
	/// Only heights 1 to 4 are handled, each mapping to image index height - 1. Any other value
	/// leaves ThumbnailBox unchanged.
	/// </summary>
	private void ApplyOutputFormat()
	{
		if (PlaybackState2.ThumbnailHeight == 1)
		{
			dxj(ThumbnailBox, (object)1);
			dxm(ThumbnailBox, dxl(dxk(GridImages), 0));
		}
		else if (PlaybackState2.ThumbnailHeight == 2)
		{
			dxj(ThumbnailBox, (object)2);
			dxm(ThumbnailBox, dxl(dxk(GridImages), 1));
		}
		else if (PlaybackState2.ThumbnailHeight == 3)
		{
			dxj(ThumbnailBox, (object)3);
			dxm(ThumbnailBox, dxl(dxk(GridImages), 2));
		}
		else if (PlaybackState2.ThumbnailHeight == 4)
		{
			dxj(ThumbnailBox, (object)4);
			dxm(ThumbnailBox, dxl(dxk(GridImages), 3));
		}
	}
	private void ApplySkipStatus()
	{
		// Values not matched by the branches below, including True, fall through to the True image
		// at index 1.
		if (PlaybackState2.ThumbnailOptions == ThumbnailResult.False)
		{
			dxj(FillerPicture, (object)ThumbnailResult.False);
			dxm(FillerPicture, dxl(dxk(NavImagesA), 2));
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.ReadOnly)
		{
			dxj(FillerPicture, (object)ThumbnailResult.ReadOnly);
			dxm(FillerPicture, dxl(dxk(NavImagesA), 13));
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.Skipped)
		{
			dxj(FillerPicture, (object)ThumbnailResult.Skipped);
			dxm(FillerPicture, dxl(dxk(NavImagesA), 12));
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.NonProcessed)
		{
			dxj(FillerPicture, (object)ThumbnailResult.NonProcessed);
			dxm(FillerPicture, dxl(dxk(NavImagesA), 0));
		}
		else
		{
			dxj(FillerPicture, (object)ThumbnailResult.True);
			dxm(FillerPicture, dxl(dxk(NavImagesA), 1));
		}
		// Runs after the image is set, so the message is built with the current status.
		BuildStatusMessage();
	}
	private void ClearAllFlags()
	{
		// ApplyOutputFormat runs right after so the format box reflects the reset height.
		PlaybackState2.ThumbnailHeight = FeatureFlags.Number01;
		ApplyOutputFormat();
		dwu(ThumbnailBox, true);
		dwu(GlowPicture, false);
		dwu(EdgePicture, false);
		dwu(DividerPicture, false);
		dwu(AccentPicture, false);
		dwu(HighlightPicture, false);
		dwu(DockPicture, false);
		dwu(OptionPicture2, false);
		dwu(RefreshLink, false);
		dxo(ArchiveCheck, false);
		dxo(ActionButton, false);
		dxo(FormatComboBox, false);
		dxo(VersionLink, false);
		dxo(ShowStartLink, false);
		dxo(HelpLink, false);
		dxo(LicenseLink, false);
		dwu(BorderPicture, false);
		dxo(OpenSourceLink, false);
		dwu(IconPicture2, false);
		dxn(ResultsPanel);
		dxo(SupportLink, false);
		dxo(AutoInstallBox, false);
		dxp(OpenMenuItem, false);
		dxo(PrimaryButton, false);
		dwu(dom, false);
		dwu(ActionButton, false);
		dxo(SecondaryButton, false);
		dxo(ExportCheck, false);
		dwu(FooterPanel, false);
		dwu(HomeLink, false);
		dwu(CheckPicture, false);
		dxp(SaveMenuItem, false);
		dxo(AutoStartCheck, false);
		dwu(CursorPicture, false);
		dxo(MinimizeToTrayCheck, false);
		dxo(CompactModeCheck, false);
		dxo(NotifyCheck, false);
		dxn(dlm);
	}
	private void UpdateRenderResults()
	{
		dwu(ThumbnailBox, false);
		dwu(RefreshLink, false);
		// RefreshLink ends up on if at least one clip succeeded or was skipped. With no clips, or
		// only failures, it stays off.
		foreach (long key in AppState.Clips.Keys)
		{
			if (AppState.Clips[key].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Success || AppState.Clips[key].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Skip)
			{
				dwu(RefreshLink, true);
			}
		}
		dxq(ContactLink, ConfigInitializer.hyk);
		dwu(HomeLink, true);
		dwu(CheckPicture, true);
		// Cleared before the controls below are set back to true at the end of the job.
		PlaybackState2.IsEnabled = false;
		dxn(ResultsPanel);
		dwu(ExitLink, false);
		dwu(BottomPicture, false);
		dxn(ResultsPanel);
		dwu(ContactLink, false);
		dxo(MinimizeToTrayCheck, true);
		dxo(CompactModeCheck, true);
		dxo(NotifyCheck, true);
		dxo(ExportCheck, true);
		dxo(ArchiveCheck, true);
		dxo(AutoInstallBox, true);
		dxo(PrimaryButton, true);
		dxo(SecondaryButton, true);
		dwu(ActionButton, true);
		dxo(ActionButton, true);
		dxo(FormatComboBox, true);
		dxo(VersionLink, true);
	}
	private void EmptyHookOne()
	{
	}
	private void EmptyHookTwo()
	{
	}
}
