/*
 * Provides a borderless, double-buffered popup window whose whole client area is a docked
 * BevelPanel2 body. Activation and deactivation recolor the body's shadow and frame, and Escape or
 * Alt+X cancels the dialog.
 */
using System;
using System.Windows.Forms;

public class PopupForm : Form
{
    private bool isHighlighted;

    public bool IsHighlighted
    {
        get
        {
            return isHighlighted;
        }
        set
        {
            isHighlighted = value;
        }
    }

    public BevelPanel2 Body = new BevelPanel2();

    public PopupForm()
    {
        // Layout is suspended while properties and the docked body are set, then resumed without
        // forcing an immediate layout pass.
        this.SuspendLayout();
        this.IsHighlighted = false;
        this.BackColor = System.Drawing.Color.White;            
        this.ClientSize = new System.Drawing.Size(292, 273);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        // Lets the form's KeyDown handler see keys before the focused child control does, which
        // HandleKeyDown relies on.
        this.KeyPreview = true;            
        this.Name = "customForm";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        // With Manual placement the caller has to set Location before showing the popup.
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = false;
        this.Activated += new System.EventHandler(this.HandleActivated);
        this.Deactivate += new System.EventHandler(this.HandleDeactivated);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
        this.Body.Parent = this;
        this.Body.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ResumeLayout(false);
    }

    public PopupForm(PopupForm parentForm)
        : this()
    {
        // An owned form stays above its owner and is minimized and closed along with it.
        this.Owner = parentForm;
    }

    public virtual void Placeholder()
    {
    }

    public virtual void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape || (e.KeyCode == Keys.X && e.Alt == true))
        {
            // Setting DialogResult closes a popup shown with ShowDialog; X needs Alt held, while
            // Escape alone is enough.
            this.DialogResult = DialogResult.Cancel;
        }
    }

    public virtual void HandleActivated(object sender, EventArgs e)
    {
        Body.shadowColor = System.Drawing.Color.Navy;
        Body.frameColor = System.Drawing.Color.Lavender;
        // Refresh repaints the body at once so the new colors show immediately.
        Body.Refresh();
    }

    public virtual void HandleDeactivated(object sender, EventArgs e)
    {
        Body.shadowColor = UiTheme.MediumGray;
        Body.frameColor = UiTheme.BorderGray;
        Body.Refresh();
    }
}
