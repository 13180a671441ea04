/*
 * A link label that shades its background while the pointer is over it and frames itself with a
 * one-pixel gray border on every paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class HoverLinkLabel : FlatLinkLabel
{
    public HoverLinkLabel()
    {
        this.SuspendLayout();

        this.AutoSize = false;
        this.ForeColor = UiTheme.DimGray;
        this.LinkColor = UiTheme.DimGray;
        this.MouseEnter += new System.EventHandler(this.HoverLinkLabel_MouseEnter);
        this.MouseLeave += new System.EventHandler(this.HoverLinkLabel_MouseLeave);

        this.ResumeLayout();
    }

    private void HoverLinkLabel_MouseEnter(object sender, System.EventArgs e)
    {
        this.BackColor = UiTheme.WhiteSmoke;
    }

    private void HoverLinkLabel_MouseLeave(object sender, System.EventArgs e)
    {
        this.BackColor = Color.White;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // The base label paints first, so the border is drawn over its text and background.
        base.OnPaint(e);

        //_Border
        this.CreateBorder(e.Graphics, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
    }

    /// <summary>
    /// Virtual so a subclass can draw a different border; the caller passes Width-1 and Height-1
    /// because DrawRectangle covers one pixel more than the rectangle's size, which keeps the right
    /// and bottom edges visible.
    /// </summary>
    protected virtual void CreateBorder(Graphics g, Rectangle rect)
    {
        using (Pen p = new Pen(UiTheme.MediumGray))
        {
            g.DrawRectangle(p, rect);
        }
    }
}
