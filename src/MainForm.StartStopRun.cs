/*
 * Drives a processing run from the form: StartUpdate rebinds the grid, shows the stop and cancel
 * controls and creates a BackgroundJob that runs ProcessVideos. While the work runs,
 * RunDownloadWork updates progress and turns a polled cancellation into DoWorkEventArgs.Cancel.
 * ResetLayout is the job's completion action: it hides those controls again and restores the
 * captions. Other handlers toggle the stop request, clear the log or show a message, open the
 * finished image, and save two checkbox settings.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

public partial class MainForm : Form
{
    // сброс интерфейса после окончания обработки
    public void ResetLayout()
    {
        ThumbnailGenerator.WriteProgressBar(0d);
        SetControlWidth(BannerPicture, PlaybackState2.TotalFrames);
        ProgressLabel.Text = "";
        ExitLink.Visible = false;
        ContactLink.Visible = false;
        BottomPicture.Visible = false;
        ErrorPicture.Visible = false;
        ContactLink.Text = ConfigInitializer.LinkCaption;
        // Centers the caption in the part of ErrorPicture to the right of a 34-pixel inset: with
        // Left 100, Width 200 and a 66-pixel caption, Left becomes 100+34+(200-34-66)/2 = 184.
        ContactLink.Left = ErrorPicture.Left + 34 + (ErrorPicture.Width - 34 - ContactLink.Width) / 2;
        HelpLink2.Text = PlaybackState2.ThumbnailDirectory;
        // The output directory is cleared before it is copied into DetailsLink, so the link text
        // ends up empty.
        PlaybackState2.OutputDirectory = "";
        DetailsLink.Text = PlaybackState2.OutputDirectory;
        UpdateRenderResults();
        ApplySkipStatus();

        // A pending close is carried out only here, after the layout has been restored.
        if (IsClosing)
        {
            Close();
        }
    }

    // шаг фоновой работы с проверкой отмены
    public void RunDownloadWork(ref DoWorkEventArgs e, int progress)
    {
        ThumbnailGenerator.WriteProgressBar(progress);
        BatchJob.ReportIndeterminateProgress();

        // Setting e.Cancel only flags the cancellation; the work loop that calls this must check
        // it and stop.
        if (BatchJob.PollCancellation())
        {
            e.Cancel = true;
        }
    }

    // переключение запроса на остановку
    private void ShowPendingState(object sender, MouseEventArgs e)
    {
        // The four controls stay disabled while the flag and caption change, and are enabled again
        // at the end.
        SetControlEnabledState(ExitLink, false);
        SetControlEnabledState(BottomPicture, false);
        SetControlEnabledState(ContactLink, false);
        SetControlEnabledState(ErrorPicture, false);
        RefreshControl(ResultsPanel);

        // Each call flips the request, so a second click withdraws a stop that was asked for
        // earlier.
        if (BatchJob.StopRequested)
        {
            BatchJob.StopRequested = false;
            ContactLink.Text = ConfigInitializer.LinkCaption;
        }
        else
        {
            BatchJob.StopRequested = true;
            ContactLink.Text = ConfigInitializer.StopRequestedCaption;
        }

        // The caption's width may differ between the two texts, so the link is centered again.
        ContactLink.Left = ErrorPicture.Left + 34 + (ErrorPicture.Width - 34 - ContactLink.Width) / 2;
        SetLinkBehavior(ContactLink, GetLinkStyle());
        SetControlEnabledState(ExitLink, true);

        SetControlEnabledState(BottomPicture, true);
        SetControlEnabledState(ContactLink, true);
        SetControlEnabledState(ErrorPicture, true);
        RefreshControl(ResultsPanel);
    }

    private void HandleMouseEnter(object sender, MouseEventArgs e)
    {
        ShowPendingState(null, null);
    }

    // отмена фоновой работы
    private void CancelDownload(object sender, MouseEventArgs e)
    {
        BatchJob.Cancel();
    }

    private void HandleCancelClick(object sender, MouseEventArgs e)
    {
        CancelDownload(null, null);
    }

    // старт обработки роликов
    private void StartUpdate(object sender, MouseEventArgs e)
    {
        // With no clips there is nothing to process, and the window is left as it is.
        if (AppState.Clips.Count <= 0)
        {
            return;
        }

        ClearAllFlags();
        // The width is set to -1 before the run starts.
        PlaybackState2.ThumbnailWidth = -1;
        Grid.ScrollBars = ScrollBars.None;
        // Setting the source to null first makes the grid drop its old binding, so the assignment
        // below rebinds it.
        Grid.DataSource = null;
        // Rebound at once, as after every other change of the list: the run shows its progress in the rows.
        Grid.DataSource = AppState.ClipTable;
        ColumnLayoutHelper.ApplyColumnLayout(Grid);
        RateLink.Visible = false;
        RefreshTimer2.Enabled = true;

        // A new BackgroundJob is created on every start, so BatchJob always refers to the latest run;
        // ResetLayout is its completion action and restores the window.
        BatchJob = new BackgroundJob(new BackgroundJob.WorkItemHandler(ProcessVideos), new BackgroundJob.CompletedAction(ResetLayout), new BackgroundJob.ProgressAction(ApplyLocalizedText));
        InvokeControl(this, new Action(LayoutLinks));

        ApplySkipStatus();
        // Uses the same centering as ResetLayout before the controls are shown.
        ContactLink.Left = ErrorPicture.Left + 34 + (ErrorPicture.Width - 34 - ContactLink.Width) / 2;
        ContactLink.Visible = true;
        ExitLink.Visible = true;
        BottomPicture.Visible = true;
        ErrorPicture.Visible = true;
    }

    private void HandleStartClick(object sender, MouseEventArgs e)
    {
        StartUpdate(null, null);
    }

    private void OnBlankLoad(object sender, EventArgs e)
    {
    }

    private void OnBlankShown(object sender, EventArgs e)
    {
    }

    // с Ctrl лог очищается, иначе показывается сообщение
    private void OpenLogFile(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Only Ctrl on its own counts; Ctrl with Shift or Alt shows the message instead.
        if (Control.ModifierKeys == Keys.Control)
        {
            try
            {
                // Deleting the file and then creating it again leaves an empty file at the same
                // resolved path.
                File.Delete(ThumbnailGenerator.ResolveFullPath(Module1.gm<string>(392675606u)));
                FileStream stream = File.Create(ThumbnailGenerator.ResolveFullPath(Module1.gm<string>(392675606u)));
                stream.Close();
                Logger.Log(Module1.gn<string>(1766510701u), 1);
            }
            catch
            {
            }

            RefreshControl(Grid);
        }
        else
        {
            ThumbnailGenerator.ShowResolvedMessage();
        }
    }

    private void HandleLogLinkClick(object sender, MouseEventArgs e)
    {
        OpenLogFile(null, null);
    }

    // показ готовой картинки
    private void ProcessQueuedItems(object sender, MouseEventArgs e)
    {
        // Only these three results have an image worth opening; for any other value the click does
        // nothing.
        if (PlaybackState2.ThumbnailOptions == ThumbnailResult.ReadOnly
            || PlaybackState2.ThumbnailOptions == ThumbnailResult.True
            || PlaybackState2.ThumbnailOptions == ThumbnailResult.Skipped)
        {
            try
            {
                // Checking first skips the load when the target path has no file.
                if (File.Exists(PlaybackState2.TitleText))
                {
                    LoadImageFile(PlaybackState2.TitleText);
                }
            }
            catch
            {
            }
        }
    }

    private void OnAutoCheckChanged(object sender, EventArgs e)
    {
        // The checkbox state goes into the flag and is saved at once, so the setting holds on the
        // next start.
        if (AutoInstallBox.CheckState == CheckState.Checked)
        {
            FeatureFlags.ItsOwnFolder = true;
        }
        else
        {
            FeatureFlags.ItsOwnFolder = false;
        }

        SettingsStore.Save();
        RefreshControl(Grid);
    }

    private void OnAutoInstallChanged(object sender, EventArgs e)
    {
        // Same pattern as above, for the incremental file names flag.
        if (ArchiveCheck.CheckState == CheckState.Checked)
        {
            FeatureFlags.IncrementalFilenames = true;
        }
        else
        {
            FeatureFlags.IncrementalFilenames = false;
        }

        SettingsStore.Save();
        RefreshControl(Grid);
    }

    protected override void Dispose(bool disposing)
    {
        // Components is disposed only on an explicit Dispose call, not when the finalizer runs.
        if (disposing && Components != null)
        {
            Components.Dispose();
        }

        base.Dispose(disposing);
    }
}
