/*
 * A Windows Forms update dialog that checks a version file and downloads the new installer. When
 * the form is shown, a worker thread stored in PlaybackState2.WorkerThread reads the file and
 * posts the version details back to the UI thread with BeginInvoke. It then starts an asynchronous
 * WebClient download into the internet cache folder, and the WebClient's events move the progress
 * bar and percentage label. The Install link launches the downloaded file and exits the process.
 * Cancel, Alt+X and closing the form abort the worker thread and cancel any running download.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

public class DownloadForm : Form
{
    /// <summary>
    /// The file is read as lines separated by Environment.NewLine: version number, download URL,
    /// then an optional beta flag.
    /// </summary>
    private const string VersionInfoUrl = "https://updates.example/version.txt";

    private IContainer components;
    public LinkLabel HomeLink;
    private Panel p1;
    private PictureBox pbDownload;
    private System.Windows.Forms.Timer timerUpdateDots;
    private Label updateText;
    private Label lAppVersion;
    private Label versionLabel;
    private Label arrowLabel;
    private Label lAppNewVersion;
    private LinkLabel linkEdition;
    private Label titleLabel;
    private Label onlineLabel;
    public LinkLabel RetryLink;
    private PictureBox pbApp;
    private Label percentL;

    /// <summary>
    /// Set by the constructor and used by the key and link handlers to set DialogResult.
    /// </summary>
    private static DownloadForm instance;
    /// <summary>
    /// Pixel width for pbDownload computed by UpdatePercentTo, from 0 up to 18 * 13 = 234.
    /// </summary>
    private static int barPercentSize;
    /// <summary>
    /// Filled from the second line of the version file; the download and RetryLink_LinkClicked both
    /// build the same temp path from its file name.
    /// </summary>
    private string downloadUrl;

    // Download a file from a url using Async
    static WebClient webClient = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadForm));
        this.updateText = new Label();
        this.lAppVersion = new Label();
        this.HomeLink = new LinkLabel();
        this.versionLabel = new Label();
        this.p1 = new Panel();
        this.pbDownload = new PictureBox();
        this.timerUpdateDots = new System.Windows.Forms.Timer(this.components);
        this.arrowLabel = new Label();
        this.lAppNewVersion = new Label();
        this.linkEdition = new LinkLabel();
        this.titleLabel = new Label();
        this.onlineLabel = new Label();
        this.RetryLink = new LinkLabel();
        this.pbApp = new PictureBox();
        this.percentL = new Label();
        this.p1.SuspendLayout();
        ((ISupportInitialize)(this.pbDownload)).BeginInit();
        ((ISupportInitialize)(this.pbApp)).BeginInit();
        this.SuspendLayout();

        this.updateText.BackColor = Color.Transparent;
        this.updateText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.updateText.ForeColor = Color.FromArgb(146, 77, 234);
        this.updateText.Location = new Point(13, 117);
        this.updateText.Name = "updateText";
        this.updateText.Size = new Size(240, 13);
        this.updateText.TabIndex = 131;
        this.updateText.Text = "Checking for updates";
        this.updateText.TextAlign = ContentAlignment.MiddleLeft;

        this.lAppVersion.AutoSize = true;
        this.lAppVersion.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.lAppVersion.ForeColor = Color.DimGray;
        this.lAppVersion.Location = new Point(14, 78);
        this.lAppVersion.Name = "lAppVersion";
        this.lAppVersion.Size = new Size(42, 12);
        this.lAppVersion.TabIndex = 132;
        this.lAppVersion.Text = "0.0.0";
        this.lAppVersion.TextAlign = ContentAlignment.MiddleLeft;

        this.HomeLink.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.HomeLink.LinkBehavior = LinkBehavior.HoverUnderline;
        this.HomeLink.LinkColor = Color.FromArgb(14, 121, 196);
        this.HomeLink.Location = new Point(13, 154);
        this.HomeLink.Name = "HomeLink";
        this.HomeLink.Size = new Size(99, 13);
        this.HomeLink.TabIndex = 8;
        this.HomeLink.TabStop = true;
        this.HomeLink.Text = "Cancel";
        this.HomeLink.TextAlign = ContentAlignment.MiddleLeft;
        this.HomeLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HomeLink_LinkClicked);

        this.versionLabel.AutoSize = true;
        this.versionLabel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.versionLabel.ForeColor = Color.FromArgb(146, 77, 234);
        this.versionLabel.Location = new Point(72, 78);
        this.versionLabel.Name = "versionLabel";
        this.versionLabel.Size = new Size(42, 12);
        this.versionLabel.TabIndex = 134;
        this.versionLabel.Text = "0.0.0";
        this.versionLabel.TextAlign = ContentAlignment.MiddleLeft;

        this.p1.Controls.Add(this.pbDownload);
        this.p1.Location = new Point(13, 95);
        this.p1.Name = "p1";
        this.p1.Size = new Size(239, 17);
        this.p1.TabIndex = 12;
        this.p1.Paint += new PaintEventHandler(this.p1_Paint);

        this.pbDownload.Image = ((Image)(resources.GetObject("pbDownload.Image")));
        this.pbDownload.Location = new Point(3, 3);
        this.pbDownload.Name = "pbDownload";
        this.pbDownload.Size = new Size(237, 13);
        this.pbDownload.TabIndex = 1;
        this.pbDownload.TabStop = false;

        this.timerUpdateDots.Enabled = true;
        this.timerUpdateDots.Interval = 500;
        this.timerUpdateDots.Tick += new EventHandler(this.timerUpdateDots_Tick);

        this.arrowLabel.AutoSize = true;
        this.arrowLabel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.arrowLabel.ForeColor = Color.DimGray;
        this.arrowLabel.Location = new Point(55, 78);
        this.arrowLabel.Name = "arrowLabel";
        this.arrowLabel.Size = new Size(17, 12);
        this.arrowLabel.TabIndex = 138;
        this.arrowLabel.Text = "->";
        this.arrowLabel.TextAlign = ContentAlignment.MiddleRight;

        this.lAppNewVersion.AutoSize = true;
        this.lAppNewVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.lAppNewVersion.ForeColor = Color.DimGray;
        this.lAppNewVersion.Location = new Point(12, 64);
        this.lAppNewVersion.Name = "lAppNewVersion";
        this.lAppNewVersion.Size = new Size(82, 13);
        this.lAppNewVersion.TabIndex = 136;
        this.lAppNewVersion.Text = "Version:";
        this.lAppNewVersion.TextAlign = ContentAlignment.MiddleRight;

        this.linkEdition.AutoSize = true;
        this.linkEdition.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.linkEdition.LinkBehavior = LinkBehavior.HoverUnderline;
        this.linkEdition.LinkColor = Color.FromArgb(14, 121, 196);
        this.linkEdition.Location = new Point(69, 31);
        this.linkEdition.Name = "linkEdition";
        this.linkEdition.Size = new Size(82, 13);
        this.linkEdition.TabIndex = 134;
        this.linkEdition.TabStop = true;
        this.linkEdition.Text = "Free edition";
        this.linkEdition.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkEdition_LinkClicked);

        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.titleLabel.ForeColor = Color.DimGray;
        this.titleLabel.Location = new Point(69, 16);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new Size(74, 18);
        this.titleLabel.TabIndex = 137;
        this.titleLabel.Text = "Video Thumbnails Maker";
        this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.titleLabel.UseCompatibleTextRendering = true;

        this.onlineLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.onlineLabel.ForeColor = Color.FromArgb(137, 196, 0);
        this.onlineLabel.Location = new Point(145, 19);
        this.onlineLabel.Name = "onlineLabel";
        this.onlineLabel.Size = new Size(42, 12);
        this.onlineLabel.TabIndex = 138;
        this.onlineLabel.Text = "Online";
        this.onlineLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.onlineLabel.UseCompatibleTextRendering = true;

        this.RetryLink.Enabled = false;
        this.RetryLink.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.RetryLink.LinkBehavior = LinkBehavior.HoverUnderline;
        this.RetryLink.LinkColor = Color.FromArgb(14, 121, 196);
        this.RetryLink.Location = new Point(195, 154);
        this.RetryLink.Name = "RetryLink";
        this.RetryLink.Size = new Size(99, 13);
        this.RetryLink.TabIndex = 139;
        this.RetryLink.TabStop = true;
        this.RetryLink.Text = "Install";
        this.RetryLink.TextAlign = ContentAlignment.MiddleRight;
        this.RetryLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.RetryLink_LinkClicked);

        this.pbApp.BackgroundImageLayout = ImageLayout.None;
        this.pbApp.Location = new Point(14, 10);
        this.pbApp.Name = "pbApp";
        this.pbApp.Size = new Size(46, 46);
        this.pbApp.TabIndex = 140;
        this.pbApp.TabStop = false;

        this.percentL.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.percentL.ForeColor = Color.DimGray;
        this.percentL.Location = new Point(259, 97);
        this.percentL.Name = "percentL";
        this.percentL.Size = new Size(37, 12);
        this.percentL.TabIndex = 142;
        this.percentL.Text = "0 %";
        this.percentL.TextAlign = ContentAlignment.MiddleCenter;

        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = Color.White;
        this.CancelButton = this.HomeLink;
        this.ClientSize = new Size(306, 177);
        this.Controls.Add(this.percentL);
        this.Controls.Add(this.pbApp);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.linkEdition);
        this.Controls.Add(this.HomeLink);
        this.Controls.Add(this.arrowLabel);
        this.Controls.Add(this.versionLabel);
        this.Controls.Add(this.updateText);
        this.Controls.Add(this.p1);
        this.Controls.Add(this.RetryLink);
        this.Controls.Add(this.lAppNewVersion);
        this.Controls.Add(this.onlineLabel);
        this.Controls.Add(this.lAppVersion);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DownloadForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Update";
        this.FormClosing += new FormClosingEventHandler(this.DownloadForm_FormClosing);
        this.Shown += new EventHandler(this.DownloadForm_Shown);
        this.KeyDown += new KeyEventHandler(this.DownloadForm_KeyDown);
        this.p1.ResumeLayout(false);
        ((ISupportInitialize)(this.pbDownload)).EndInit();
        ((ISupportInitialize)(this.pbApp)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public DownloadForm()
    {
        instance = this;

        // Designer

        InitializeComponent();

        // HiDPI / 100dpi

        if (PlaybackState2.ScaleY != 1d)
            ThumbnailGenerator.ScaleFontsRecursive(instance.Controls);
        if (PlaybackState2.ScaleX != 1d)
            p1.Size = new Size(239, 19);
        pbDownload.Height = 13;
        // Places the percentage label 5 pixels past the panel's right edge, e.g. 13 + 239 + 5 =
        // 257.
        percentL.Left = p1.Left + p1.Width + 5;

        Text = ConfigInitializer.UpdateTitleText;
        lAppNewVersion.Text = ConfigInitializer.NewVersionText;
        RetryLink.Text = ConfigInitializer.InstallText;
        onlineLabel.Text = "";

        pbApp.Image = (Bitmap)MainForm.IconListMedium.Images[0];

        // Setting 3 is parsed as an index into IconListSmall to pick the bar image; non-numeric
        // text makes Int32.Parse throw here.
        var config = Logger.GetSetting(3);
        if (config != null) // if the config value exists
        {
            int index = Int32.Parse(config);
            pbDownload.Image = (Bitmap)MainForm.IconListSmall.Images[index];
            config = null;
        }
        else
            pbDownload.Image = (Bitmap)MainForm.IconListSmall.Images[0];
    }

    private void HomeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Close the download thread
        PlaybackState2.WorkerThread.Abort();

        // Cancel a running download
        if (webClient != null && webClient.IsBusy)
            webClient.CancelAsync();

        // Blocks the UI thread for 200 ms before closing the dialog.
        Thread.Sleep(200);
        // DownloadForm_FormClosing also calls this handler, so the abort and cancel steps run
        // again on every close.
        instance.DialogResult = DialogResult.Cancel;
    }

    private void p1_Paint(object sender, PaintEventArgs e)
    {
        var g = e.Graphics;

        Pen pen2 = new Pen(Color.FromArgb(170, 170, 170));
        // Subtracting 1 keeps the 1-pixel border inside the panel, e.g. a 239-wide panel draws its
        // right edge at x = 238.
        int w = ((Panel) sender).Width - 1;
        int h = ((Panel) sender).Height - 1;
        g.DrawRectangle(pen2, 0, 0, w, h);
        pen2.Dispose();
    }

    private void DownloadForm_Shown(object sender, EventArgs e)
    {
        // The bar and labels are reset each time the form is shown, before a new worker thread
        // replaces the previous one.
        pbDownload.Width = 0;
        barPercentSize = 0;

        // Update the label with the current version
        lAppVersion.Text = ThumbnailGenerator.GetFullVersion();
        updateText.Text = ConfigInitializer.CheckingUpdatesText;
        percentL.Text = "0 %";
        titleLabel.Text = ConfigInitializer.AppTitleText + ":";
        // The title text is set first so the online label can sit right after the title's measured
        // width.
        onlineLabel.Left = titleLabel.Left + titleLabel.Width;
        HomeLink.Text = ConfigInitializer.CancelText;
        versionLabel.Text = "";

        // Set the thread function
        PlaybackState2.WorkerThread = new Thread(new ThreadStart(DownloadUpdateInfo));

        // Start thread
        PlaybackState2.WorkerThread.Start();
        GC.Collect();
    }

    private void DownloadForm_KeyDown(object sender, KeyEventArgs e)
    {
        // CTRL + S or ALT + S = Accept
        if ((e.Control || e.Alt) && e.KeyCode == Keys.S)
        {
            e.SuppressKeyPress = true;
            // Closing with OK still runs DownloadForm_FormClosing, which aborts the worker and
            // cancels an active download.
            instance.DialogResult = DialogResult.OK;
        }
        // ALT + X = Cancel
        else if (e.Alt && e.KeyCode == Keys.X)
        {
            e.SuppressKeyPress = true;

            PlaybackState2.WorkerThread.Abort();

            if (webClient != null && webClient.IsBusy)
                webClient.CancelAsync();

            Thread.Sleep(200);
            instance.DialogResult = DialogResult.Cancel;
        }
    }

    /// <summary>
    /// Maps 0–100 percent onto 18 steps of 13 pixels, e.g. 50 gives (int)(900 / 100) = 9 steps =
    /// 117 px, and 100 gives 18 steps = 234 px.
    /// </summary>
    private static void UpdatePercentTo(double num)
    {
        // Set the actual size of progressBar
        int barWidth = (int)(num * 18 / 100);
        if (barWidth > 18)
            barWidth = 18;   // A little failsafe

        if ((100 - num) < 0.01)
            barWidth = 18; // More failsafe/Bug-fix

        barPercentSize = barWidth * 13;
    }

    private void download_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
    {
        // Only a completion that was neither cancelled nor failed stops the dots and shows the
        // completed text.
        if (!e.Cancelled && e.Error == null)
        {
            Console.WriteLine("Download completed");
            timerUpdateDots.Enabled = false;
            updateText.Text = ConfigInitializer.DownloadCompleteText;
        }

        // The Install link is enabled whenever completion reports no error.
        RetryLink.Enabled = e.Error == null;
        Console.WriteLine("Download finished");
    }

    private void download_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
    {
        try
        {
            UpdatePercentTo(e.ProgressPercentage);

            percentL.Text = e.ProgressPercentage.ToString() + " %";
            percentL.Update();
        }
        catch
        {
            // Nothing...
        }

        // Runs outside the try, so the bar keeps the last computed width even if the label update
        // throws.
        pbDownload.Width = barPercentSize;
        pbDownload.Update();
    }

    private void timerUpdateDots_Tick(object sender, EventArgs e)
    {
        // Adds a dot every 500 ms; once eight dots have piled up they are removed, so the text
        // cycles back to its base.
        updateText.Text = updateText.Text + ".";

        if (updateText.Text.EndsWith("........"))
            updateText.Text = updateText.Text.Substring(0, updateText.Text.Length - 8);
    }

    private void DownloadUpdateInfo()
    {
        HttpWebResponse response = null;
        Stream stream = null;
        StreamReader sr = null;
        string versions = string.Empty;
        string newVersion = null;
        string tempFile = null;

        try
        {
            // Turns off cross-thread checks for the whole process, although this method still
            // routes its UI updates through Invoke and BeginInvoke.
            Control.CheckForIllegalCrossThreadCalls = false;

            var request = WebRequest.Create(VersionInfoUrl);

            request.Credentials = CredentialCache.DefaultCredentials;

            // Connection and HTTP failures throw WebException here, which the bottom handler shows
            // as "Connection failed".
            response = (HttpWebResponse)request.GetResponse();
            stream = response.GetResponseStream();

            sr = new StreamReader(stream);

            versions = sr.ReadToEnd();

            sr.Close();
            stream.Close();
            response.Close();

            newVersion = null;

            bool betaVersions = false;

            try
            {
                // If the file uses other line endings, the text stays one line and lines[1]
                // throws, which sends control to the catch below.
                string[] lines = versions.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                // File structure:
                //
                // 1)   Version number
                // 2)   Download URL
                // 3)   Beta versions flag

                newVersion = lines[0];
                downloadUrl = lines[1];

                try
                {
                    // A missing or unparsable third line leaves betaVersions false.
                    betaVersions = Convert.ToBoolean(lines[2]);
                }
                catch
                {
                    betaVersions = false;
                }

                BeginInvoke((MethodInvoker)delegate
                {
                    onlineLabel.Text = "Online";
                    onlineLabel.Update();

                    versionLabel.Text = newVersion;
                    if (betaVersions)
                        versionLabel.Text = newVersion + " beta";
                    versionLabel.Update();

                    // Centers the arrow in the gap between the two version labels, e.g. 14 + 42 =
                    // 56, gap to 72 is 16, so 56 + 8 − 8 − 1 = 55.
                    arrowLabel.Left = (int)(lAppVersion.Left + lAppVersion.Width + (versionLabel.Left - (lAppVersion.Left + lAppVersion.Width)) / 2d) - arrowLabel.Width / 2 - 1;
                });
            }
            catch
            {
                Console.WriteLine("DownloadForm.cs -> DownloadUpdateInfo()", 2);
                Logger.Log("DownloadForm.cs -> DownloadUpdateInfo()", 2);
                // Aborting the current thread raises ThreadAbortException, which the outer catch
                // takes, so the download below is skipped.
                PlaybackState2.WorkerThread.Abort();
            }

            // Exact string comparison with the label text, read on the UI thread. Only an equal
            // version without the beta flag stops here; any other text, including an older
            // version, goes on to download.
            if (newVersion.CompareTo((string)Invoke(new Func<string>(() => lAppVersion.Text))) == 0)
            {
                if (!betaVersions)
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        timerUpdateDots.Enabled = false;
                        updateText.Text = ConfigInitializer.UpToDateText;
                    });
                    PlaybackState2.WorkerThread.Abort();
                }
            }

            BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    // Created inside BeginInvoke, so the WebClient is built on the UI thread and
                    // the handlers that update controls run through it.
                    webClient = new WebClient();
                    webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(download_DownloadCompleted);
                    webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(download_DownloadProgressChanged);

                    // For example, a URL ending in setup.exe saves to the InternetCache folder +
                    // "\setup.exe"; an existing file of that name is overwritten.
                    tempFile = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + "\\" + Path.GetFileName(downloadUrl);

                    webClient.DownloadFileAsync(new Uri(downloadUrl), tempFile);
                    updateText.Text = ConfigInitializer.DownloadingText;
                }
                catch (Exception ex)
                {
                    Logger.Log("DownloadForm.cs -> DownloadUpdateInfo() download", 2);
                    Console.WriteLine(ex.ToString());
                }
            });
        }
        catch (ThreadAbortException)
        {
            Console.WriteLine("DownloadUpdateInfo() aborted");
        }
        catch (WebException)
        {
            // The dots timer keeps running after a connection failure; only the online label
            // changes.
            BeginInvoke((MethodInvoker)delegate
            {
                onlineLabel.ForeColor = Color.FromArgb(255, 200, 20, 20);
                onlineLabel.Text = "Connection failed";
            });
        }
    }

    private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Passes null event args, which HomeLink_LinkClicked never reads.
        HomeLink_LinkClicked(sender, null);
    }

    private void linkEdition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ThumbnailGenerator.ShowEditionNotice();
    }

    private void RetryLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            // Must match the path built in DownloadUpdateInfo, or the launched file will not be
            // the downloaded one.
            string tempFile = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + "\\" + Path.GetFileName(downloadUrl);

            Process process = new Process();

            process.StartInfo.FileName = tempFile;

            process.Start();
            process.Close();
            process.Dispose();
        }
        catch (Exception)
        {
            // If the file cannot be started, the handler returns and the application keeps
            // running.
            return;
        }

        // Reached only after the installer process starts; ends this process with exit code 0.
        Environment.Exit(0);
    }
}
