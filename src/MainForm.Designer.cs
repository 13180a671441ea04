using System;
using System.Linq;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public partial class MainForm : Form
{
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        if (FeatureFlags.RestorePosition)
        {
            try
            {
                FeatureFlags.RestorePositionX = GetControlLeft(this);
                FeatureFlags.RestorePositionY = GetControlTop(this);
                SettingsStore.Save();
            }
            catch
            {
            }
        }
        if (RenderJob != null && !RenderJob.HasFinished)
        {
            RenderJob.Cancel();
            SetControlVisible(this, false);
            SetCancelFlag(e, true);
            IsClosing = true;
            return;
        }
        if (ActiveDialog != null)
        {
            if (ActiveDialog.DefaultSettings != null)
            {
                ActiveDialog.DefaultSettings = null;
            }
            if (ActiveDialog.CurrentSettings != null)
            {
                ActiveDialog.CurrentSettings = null;
            }
            if (ActiveDialog.WorkingSettings != null)
            {
                ActiveDialog.WorkingSettings = null;
            }
            if (ActiveDialog.PreviewSettings != null)
            {
                ActiveDialog.PreviewSettings = null;
            }
            if (ActiveDialog.SavedSettings != null)
            {
                ActiveDialog.SavedSettings = null;
            }
            DisposeComponent(ActiveDialog);
            ActiveDialog = null;
        }
        if (FileScanner != null)
        {
            if (GetPictureBoxImage(FileScanner.ProfileIcon) != null)
            {
                DisposeImage(GetPictureBoxImage(FileScanner.ProfileIcon));
            }
            DisposeComponent(FileScanner);
            FileScanner = null;
        }
        if (ActiveJob != null)
        {
            DisposeComponent(ActiveJob);
            ActiveJob = null;
        }
        if (PlaybackState2.TimeFont != null)
        {
            DisposeFont(PlaybackState2.TimeFont);
            PlaybackState2.TimeFont = null;
        }
        if (PlaybackState2.DetailsFont != null)
        {
            DisposeFont(PlaybackState2.DetailsFont);
            PlaybackState2.DetailsFont = null;
        }
        StatusLabel = null;
        MainPictureBox = null;
        IconListSmall = null;
        if (AppState.Clips != null)
        {
            AppState.Clips.Clear();
            AppState.Clips = null;
        }
        if (PlaybackState2.PlaylistEntries != null)
        {
            for (int m = 0; m < PlaybackState2.PlaylistEntries.Count; m++)
            {
                PlaybackState2.PlaylistEntries[m] = null;
            }
            PlaybackState2.PlaylistEntries = null;
        }
        if (PlaybackState2.FrameIndices != null)
        {
            PlaybackState2.FrameIndices = null;
        }
        if (PlaybackState2.RecentFiles != null)
        {
            PlaybackState2.RecentFiles = null;
        }
        if (PlaybackState2.FrameAnalyzer != null)
        {
            try
            {
                PlaybackState2.FrameAnalyzer.Release();
            }
            catch (Exception)
            {
            }
            PlaybackState2.FrameAnalyzer = null;
        }
        CollectGarbage();
    }

    private void UpdateControlStates()
    {
        SetControlText(SiteLink, ConcatObjectArray(new object[]
        {
            "✅ ",
            ConfigInitializer.ClipsCaption,
            "(",
            AppState.Clips.Count,
            "✅ )"
        }));
        if (AppState.Clips.Count > 0)
        {
            UpdateIndicators();
            SetControlVisible(ResetPicture, true);
            SetControlVisible(HighlightPicture, true);
            SetControlVisible(DockPicture, true);
            SetControlVisible(OptionPicture2, true);
            SetToolStripItemEnabled(SaveMenuItem, true);
            SetToolStripItemEnabled(OpenMenuItem, true);
            SetControlVisible(HomeLink, true);
            SetControlVisible(CheckPicture, true);
            if (PlaybackState2.IsEnabled)
            {
                SetControlVisible(FooterPanel, false);
            }
            SetControlVisible(RefreshLink, false);
            foreach (long key in AppState.Clips.Keys)
            {
                if (AppState.Clips[key].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Success || AppState.Clips[key].Status == VideoThumbnailsMaker.RenderBeanReturnCode.Skip)
                {
                    SetControlVisible(RefreshLink, true);
                    break;
                }
            }
            RefreshControl(ResultsPanel);
            SetToolStripItemEnabled(MenuOpenItem, true);
            SetToolStripItemEnabled(MenuSaveItem, true);
            SetToolStripItemEnabled(MenuCloseItem, true);
            return;
        }
        SetControlVisible(GlowPicture, false);
        SetControlVisible(EdgePicture, false);
        SetControlVisible(DividerPicture, false);
        SetControlVisible(BorderPicture, false);
        SetControlVisible(AccentPicture, false);
        SetControlVisible(IconPicture2, false);
        SetControlVisible(ResetPicture, false);
        SetControlVisible(HighlightPicture, false);
        SetControlVisible(DockPicture, false);
        SetControlVisible(OptionPicture2, false);
        SetToolStripItemEnabled(SaveMenuItem, false);
        SetToolStripItemEnabled(OpenMenuItem, false);
        SetControlVisible(HomeLink, false);
        SetControlVisible(CheckPicture, false);
        SetControlVisible(FooterPanel, false);
        SetControlVisible(RefreshLink, false);
        RefreshControl(ResultsPanel);
        SetToolStripItemEnabled(FileMenuItem, false);
        SetToolStripItemVisible(FileMenuItem, false);
        SetToolStripItemVisible(MenuSeparator, false);
        SetToolStripItemEnabled(CloseMenuItem, false);
        SetToolStripItemVisible(CloseMenuItem, false);
        SetToolStripItemEnabled(MenuOpenItem, false);
        SetToolStripItemEnabled(MenuSaveItem, false);
        SetToolStripItemEnabled(MenuCloseItem, false);
    }

    private void HandleStartLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        PlaybackState2.IsMuted = false;
        ShowStartView();
    }

    private void HandleReviewLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ShowReviewView();
    }

    private void HandleSettingsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ShowSettingsView();
    }

    private void HandleSaveLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (!PlaybackState2.IsMuted)
        {
            SetControlVisible(ExportLink, false);
            SetControlVisible(CancelLink, false);
            ActiveDialog.CollectSettings();
            ShowHomeView();
            return;
        }
        SettingsBean settings = new SettingsBean();
        ActiveDialog.CollectSettings(ref settings);
        long[] ids = GetSelectedIds();
        foreach (long id in ids)
        {
            AppState.Clips[id].NeedsRender = true;
            AppState.Clips[id].Settings = settings;
        }
        TableOperations.FillRows(ids.ToList());
        PlaybackState2.IsMuted = false;
        RefreshControl(Grid);
        SetControlVisible(ExportLink, false);
        SetControlVisible(CancelLink, false);
        ShowHomeView();
    }

    public void HandleBackLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        SetControlVisible(SettingsLink, false);
        SetControlVisible(CancelLink, false);
        ExportService.CollectSettings();
        SetListSelectedIndex(FormatComboBox, FeatureFlags.CombineParam);
        ConfigInitializer.Initialize(FeatureFlags.LangID);
        ConfigureControls();
        ActiveDialog.ApplyLayout();
        ExportService.ArrangeControls();
        FileScanner.LoadContactDetails();
        ShowHomeView();
    }

    public void HandleHomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        PlaybackState2.IsMuted = false;
        SetControlVisible(ExportLink, false);
        SetControlVisible(SettingsLink, false);
        SetControlVisible(CancelLink, false);
        SetControlVisible(BackLink, false);
        SetControlVisible(HelpLink, false);
        ShowHomeView();
    }

    private void HandleCancelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        SetControlVisible(BackLink, false);
        ShowHomeView();
    }

    private void ShowHomeView()
    {
        SetControlVisible(OpenSourceLink, true);
        SetControlVisible(ShowStartLink, true);
        SetControlVisible(HelpLink, true);
        SetControlVisible(BackLink, false);
        SetControlVisible(ExportLink, false);
        SetControlVisible(SettingsLink, false);
        SetControlVisible(BackLink, false);
        RefreshLayout();
        BringControlToFront(ContentPanel);
        SetControlVisible(PrimaryButton, true);
        SetControlVisible(SecondaryButton, true);
        BringControlToFront(PrimaryButton);
        BringControlToFront(SecondaryButton);
        BringControlToFront(AboutLink);
        BringControlToFront(HelpLink3);
        BringControlToFront(HeaderPicture);
        BringControlToFront(OptionPicture4);
        BringControlToFront(FillerPicture);
        FocusControl(Grid);
    }

    private SettingsBean FindMatchingSettings()
    {
        if (!PlaybackState2.IsMuted)
        {
            return null;
        }
        long[] ids = GetSelectedIds();
        if (ids == null)
        {
            return null;
        }
        int count = 0;
        foreach (long id in ids)
        {
            if (AppState.Clips[id].NeedsRender)
            {
                count++;
            }
        }
        if (count != ids.Length)
        {
            return null;
        }
        SettingsBean first = AppState.Clips[ids[0]].Settings;
        if (count == 1)
        {
            return first;
        }
        count = 1;
        foreach (long id in ids)
        {
            if (AppState.Clips[id].Settings == first && id != ids[0])
            {
                count++;
            }
        }
        if (count == ids.Length)
        {
            return first;
        }
        return null;
    }

    private void ShowStartView()
    {
        SetControlVisible(OpenSourceLink, false);
        SetControlVisible(ShowStartLink, false);
        SetControlVisible(HelpLink, false);
        SetControlVisible(BackLink, false);
        SetControlVisible(SettingsLink, false);
        ActiveDialog.ApplySettings(FindMatchingSettings());
        BringControlToFront(ActiveDialog.ResetPanel);
        SetControlVisible(ExportLink, true);
        SetControlVisible(CancelLink, true);
        SetControlVisible(PrimaryButton, false);
        SetControlVisible(SecondaryButton, false);
    }

    private void ShowReviewView()
    {
        SetControlVisible(OpenSourceLink, false);
        SetControlVisible(ShowStartLink, false);
        SetControlVisible(HelpLink, false);
        SetControlVisible(ExportLink, false);
        SetControlVisible(BackLink, false);
        ExportService.RefreshControls();
        BringControlToFront(ExportService.Panel07);
        SetControlVisible(SettingsLink, true);
        SetControlVisible(CancelLink, true);
        SetControlVisible(PrimaryButton, false);
        SetControlVisible(SecondaryButton, false);
    }

    private void ShowSettingsView()
    {
        FileScanner.LoadContactDetails();
        SetControlVisible(OpenSourceLink, false);
        SetControlVisible(ShowStartLink, false);
        SetControlVisible(ExportLink, false);
        SetControlVisible(SettingsLink, false);
        SetControlVisible(HelpLink, false);
        SetControlVisible(CancelLink, false);
        BringControlToFront(FileScanner.ContentPanel);
        SetControlVisible(BackLink, true);
        SetControlVisible(PrimaryButton, false);
        SetControlVisible(SecondaryButton, false);
    }
}
