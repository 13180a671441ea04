/*
 * Shows a wait dialog that runs one piece of work on a background thread and closes when the work
 * ends. The constructor used decides which callback is stored, and ScanDirectories runs the first
 * non-null one. When the dialog is shown, it replaces the shared MainForm.Worker with a new
 * cancellable BackgroundWorker. On completion the progress visuals are hidden, the button is
 * revealed and DialogResult becomes OK.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public partial class LoadingDialog : PopupForm {
    #region Delegates

    public delegate void FailureCallback(string str);

    /// <summary>
    /// Receives the shared result list by ref and the worker's event args, so a visitor can add to
    /// the list and see the cancellation request.
    /// </summary>
    public delegate void DirectoryVisitor(ref ArrayList list, DirectoryInfo dir, ref DoWorkEventArgs workerEvent);

    public delegate void CompletionCallback();
    #endregion

    #region Dispose

    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing) {
        if (disposing && components is not null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion

    #region Declarations

    private System.ComponentModel.IContainer components;

    private CompletionCallback _Done;
    private FailureCallback _ChangingFolder;
    private DirectoryVisitor _BackgroundWork;
    private string _currentDir;
    private DirectoryInfo _dir;
    private List<DirectoryInfo> _dirs;
    /// <summary>
    /// The list handed to the visitor on each call; it is the caller's list when one of the
    /// DirectoryVisitor constructors is used.
    /// </summary>
    private ArrayList _files;
    #endregion

    #region Generated

    [DebuggerStepThrough()]
    private void InitializeComponent() {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingDialog));
        ActionButton = new FlatHoverButton();
        LinkLabel = new FlatLinkLabel();
        LogoPicture = new PictureBox();
        ProgressPicture = new PictureBox();
        ArrowPicture = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)(LogoPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ProgressPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ArrowPicture)).BeginInit();
        SuspendLayout();
        // 
        // ActionButton
        // 
        ActionButton.BackColor = Color.FromArgb(248, 248, 248);
        ActionButton.FlatAppearance.BorderColor = Color.FromArgb(100, 100, 100);
        ActionButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 234);
        ActionButton.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
        ActionButton.FlatStyle = FlatStyle.Flat;
        ActionButton.Cursor = Cursors.Hand;
        ActionButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        ActionButton.Location = new Point(94, 118);
        ActionButton.Name = "btnCancel";
        ActionButton.Size = new Size(111, 36);
        ActionButton.TabIndex = 8;
        ActionButton.Text = "Cancel";
        ActionButton.UseVisualStyleBackColor = false;
        ActionButton.MouseDown += ActionButton_MouseDown;
        // 
        // LinkLabel
        // 
        LinkLabel.ActiveLinkColor = Color.FromArgb(20, 20, 200);
        LinkLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        LinkLabel.ForeColor = Color.Black;
        LinkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
        LinkLabel.LinkColor = Color.Black;
        LinkLabel.Location = new Point(20, 85);
        LinkLabel.MinimumSize = new Size(0, 22);
        LinkLabel.Name = "lblOr";
        LinkLabel.Size = new Size(256, 35);
        LinkLabel.TabIndex = 5;
        LinkLabel.TabStop = true;
        LinkLabel.Text = "Please wait...";
        LinkLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // Body
        // 
        Body.Size = new Size(294, 176);
        // 
        // LogoPicture
        // 
        LogoPicture.Image = (Image)(resources.GetObject("picPleaseWait.Image"));
        LogoPicture.Location = new Point(126, 23);
        LogoPicture.Name = "picPleaseWait";
        LogoPicture.Size = new Size(55, 66);
        LogoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        LogoPicture.TabIndex = 10;
        LogoPicture.TabStop = false;
        // 
        // ProgressPicture
        // 
        ProgressPicture.Image = (Image)(resources.GetObject("picBackground.Image"));
        ProgressPicture.Location = new Point(69, 124);
        ProgressPicture.Name = "picBackground";
        ProgressPicture.Size = new Size(160, 24);
        ProgressPicture.TabIndex = 9;
        ProgressPicture.TabStop = false;
        // 
        // ArrowPicture
        // 
        ArrowPicture.Image = (Image)(resources.GetObject("btnNo.Image"));
        ArrowPicture.Location = new Point(138, 113);
        ArrowPicture.Name = "btnNo";
        ArrowPicture.Size = new Size(21, 9);
        ArrowPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        ArrowPicture.TabIndex = 11;
        ArrowPicture.TabStop = false;
        ArrowPicture.Visible = false;
        // 
        // LoadingDialog
        // 
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(294, 176);
        Controls.Add(ArrowPicture);
        Controls.Add(LogoPicture);
        Controls.Add(ProgressPicture);
        Controls.Add(ActionButton);
        Controls.Add(LinkLabel);
        Name = "LoadingDialog";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Capture Screenshots";
        Shown += Capture_Shown;
        KeyDown += Capture_KeyDown;
        Controls.SetChildIndex(Body, 0);
        Controls.SetChildIndex(LinkLabel, 0);
        Controls.SetChildIndex(ActionButton, 0);
        Controls.SetChildIndex(ProgressPicture, 0);
        Controls.SetChildIndex(LogoPicture, 0);
        Controls.SetChildIndex(ArrowPicture, 0);
        ((System.ComponentModel.ISupportInitialize)(LogoPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ProgressPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ArrowPicture)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    public FlatLinkLabel LinkLabel;
    public FlatHoverButton ActionButton;
    public PictureBox ProgressPicture;
    public PictureBox LogoPicture;
    public PictureBox ArrowPicture;
    #endregion

    #region Event Handlers

    public LoadingDialog(CompletionCallback done) : base() {
        // Removes HandleKeyDown from KeyDown so that the base handling runs only through
        // Capture_KeyDown, once the button is visible.
        KeyDown -= HandleKeyDown;
        InitializeComponent();
        _Done = done;
        _ChangingFolder = null;
        _BackgroundWork = null;
        _currentDir = null;
        _files = new ArrayList();
        PositionControls();
    }

    public LoadingDialog(FailureCallback changingFolder, string dir) {
        KeyDown -= HandleKeyDown;
        InitializeComponent();
        _Done = null;
        _ChangingFolder = changingFolder;
        _BackgroundWork = null;
        _currentDir = dir;
        _files = new ArrayList();
        PositionControls();
    }

    public LoadingDialog(DirectoryVisitor backgroundWork, ref ArrayList filez, DirectoryInfo dir) {
        KeyDown -= HandleKeyDown;
        InitializeComponent();
        _Done = null;
        _ChangingFolder = null;
        _BackgroundWork = backgroundWork;
        _currentDir = null;
        _dir = dir;
        _dirs = null;
        _files = filez;
        PositionControls();
    }

    /// <summary>
    /// Only this overload shows the arrow and listens for Escape or Alt+X to cancel the worker.
    /// </summary>
    public LoadingDialog(DirectoryVisitor backgroundWork, ref ArrayList filez, List<DirectoryInfo> dirs) {
        KeyDown -= HandleKeyDown;
        KeyDown += LoadingDialog_KeyDown;
        InitializeComponent();
        ArrowPicture.Visible = true;
        _Done = null;
        _ChangingFolder = null;
        _BackgroundWork = backgroundWork;
        _currentDir = null;
        _dir = null;
        _dirs = dirs;
        _files = filez;
        PositionControls();
    }

    public void PositionControls() {
        ProgressPicture.Size = new Size(160, 24);
        LogoPicture.Size = new Size(55, 66);
        // Centers both pictures over the label. With left 20 and width 256, the logo lands at 20 +
        // (256 - 55) / 2 + 6 = 126 and the progress bar at 20 + 48 = 68.
        LogoPicture.Left = LinkLabel.Left + (LinkLabel.Width - LogoPicture.Width) / 2 + 6;
        ProgressPicture.Left = LinkLabel.Left + (LinkLabel.Width - ProgressPicture.Width) / 2;
        ActionButton.Text = "Stop";
        LinkLabel.Text = ConfigInitializer.CaptureFetching;
        // Converts points to pixels at 96 per inch, truncated: 9.75 * 96 / 72 = 13 px.
        LinkLabel.Font = new Font(LinkLabel.Font.FontFamily, (int)(LinkLabel.Font.Size * 96.0 / 72.0), LinkLabel.Font.Style, GraphicsUnit.Pixel);
    }

    private void Capture_KeyDown(object sender, KeyEventArgs e) {
        // While the work runs, the button is hidden and every key is swallowed. After that, Return
        // confirms.
        if (ActionButton.Visible) {
            if (e.KeyCode == Keys.Return) {
                DialogResult = DialogResult.OK;
            }
            base.HandleKeyDown(sender, e);
        } else {
            e.Handled = true;
        }
    }

    private void LoadingDialog_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Escape || (e.Alt && e.KeyCode == Keys.X)) {
            // This only requests cancellation. The visitor must watch the worker's
            // CancellationPending flag to stop early.
            if (MainForm.Worker != null)
                MainForm.Worker.CancelAsync();
        }
    }

    /// <summary>
    /// Closes on mouse press rather than on a full click.
    /// </summary>
    private void ActionButton_MouseDown(object sender, MouseEventArgs e) {
        DialogResult = DialogResult.OK;
    }

    private void Capture_Shown(object sender, EventArgs e) {
        ActionButton.Visible = false;
        // Disposes any earlier worker before replacing it, because MainForm.Worker is shared and
        // each dialog starts its own.
        if (MainForm.Worker != null) {
            MainForm.Worker.Dispose();
        }

        MainForm.Worker = new BackgroundWorker();
        MainForm.Worker.WorkerSupportsCancellation = true;
        MainForm.Worker.DoWork += ScanDirectories;
        MainForm.Worker.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
        MainForm.Worker.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on the worker thread, so the callbacks must not touch controls directly. The callbacks
    /// are checked in a fixed order: _Done, then _ChangingFolder, then the visitor.
    /// </summary>
    public void ScanDirectories(object sender, DoWorkEventArgs e) {
        if (_Done is not null) {
            _Done();
            return;
        } else if (_ChangingFolder is not null) {
            _ChangingFolder(_currentDir);
            return;
        } else if (_BackgroundWork is not null) {
            // A single directory takes precedence. Otherwise each directory in _dirs is visited in
            // order against the same list.
            if (_dir is not null)
                _BackgroundWork(ref _files, _dir, ref e);
            else {
                foreach (var dir in _dirs) {
                    _BackgroundWork(ref _files, dir, ref e);
                }
            }
        }
    }

    /// <summary>
    /// Raised after the work ends, including after a cancellation. Setting DialogResult closes the
    /// modal dialog.
    /// </summary>
    private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
        ProgressPicture.Enabled = false;
        ProgressPicture.Visible = false;
        LinkLabel.Visible = false;
        ActionButton.Visible = true;
        Body.Focus();
        DialogResult = DialogResult.OK;
    }
    #endregion
}
