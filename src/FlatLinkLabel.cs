/*
 * Makes a LinkLabel with the theme font, no underline, black links that turn DarkBlue while
 * clicked, and centred text. AutoSize is off, so the size comes from the caller, with at least 22
 * pixels of height.
 */
using System.Windows.Forms;

public class FlatLinkLabel : LinkLabel
{
	public FlatLinkLabel()
	{
		SuspendLinkLayout(this);
		SetLinkFont(this, UiTheme.DefaultFont);
		SetLinkAutoSize(this, false);
		SetLinkBehavior(this, LinkBehavior.NeverUnderline);
		SetLinkColor(this, System.Drawing.Color.Black);
		SetTextAlignment(this, System.Drawing.ContentAlignment.MiddleCenter);
		// Width 0 sets no minimum width; only the height is held at 22.
		MinimumSize = new System.Drawing.Size(0, 22);
		ActiveLinkColor = UiTheme.DarkBlue;
		// Pairs with SuspendLinkLayout above, so the property changes are laid out once.
		ResumeLayout();
	}

	internal static void SuspendLinkLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetLinkFont(Control control, System.Drawing.Font font)
	{
		control.Font = font;
	}

	internal static void SetLinkAutoSize(Control control, bool autoSize)
	{
		control.AutoSize = autoSize;
	}

	internal static void SetLinkBehavior(LinkLabel label, LinkBehavior behavior)
	{
		label.LinkBehavior = behavior;
	}

	internal static void SetLinkColor(LinkLabel label, System.Drawing.Color color)
	{
		label.LinkColor = color;
	}

	internal static void SetTextAlignment(Label label, System.Drawing.ContentAlignment alignment)
	{
		label.TextAlign = alignment;
	}
}
