/*
 * Makes a flat, theme-coloured Button that cannot take focus and shows a hand cursor. Its border
 * and hover colours change as the pointer enters and leaves. The constructor sets the starting
 * look between a layout suspend and resume. Two static mouse handlers then replace the border and
 * hover colours on the button that raised the event, and repaint it at once. The small internal
 * helpers each set or read one property.
 */
using System.Drawing;
using System.Windows.Forms;

public class FlatHoverButton : Button
{
	/// <summary>
	/// Returning false stops the dotted focus rectangle from being drawn.
	/// </summary>
	protected override bool ShowFocusCues
	{
		get
		{
			return false;
		}
	}

	public FlatHoverButton()
	{
		SuspendControlLayout(this);
		// Turning off Selectable means a click does not move keyboard focus onto the button.
		SetStyle(ControlStyles.Selectable, false);
		SetFlatStyle(this, FlatStyle.Flat);
		SetBorderSize(GetFlatAppearance(this), 1);
		SetBackColor(this, UiTheme.PaleWhite);
		// The starting border is MediumGray, but after the first mouse leave it becomes DarkGray,
		// so the resting border differs before and after any hover.
		SetBorderColor(GetFlatAppearance(this), UiTheme.MediumGray);
		SetMouseDownBackColor(GetFlatAppearance(this), UiTheme.LightGray);
		SetMouseOverBackColor(GetFlatAppearance(this), UiTheme.WhiteSmoke);
		SetButtonFont(this, UiTheme.DefaultFont);
		AddMouseEnterHandler(this, OnButtonMouseEnter);
		AddMouseLeaveHandler(this, OnButtonMouseLeave);
		SetControlCursor(this, GetHandCursor());
		ResumeControlLayout(this);
	}

	/// <summary>
	/// Static and cast from sender, so it works for any Button it is attached to; a sender that is
	/// not a Button throws InvalidCastException.
	/// </summary>
	public static void OnButtonMouseLeave(object sender, System.EventArgs e)
	{
		SetBorderColor(GetFlatAppearanceOf((Button)sender), UiTheme.DarkGray);
		SetMouseOverBackColor(GetFlatAppearanceOf((Button)sender), UiTheme.PaleWhite);
		// Refresh repaints at once, so the new colours show without waiting for the next paint.
		RefreshControl((Button)sender);
	}

	public static void OnButtonMouseEnter(object sender, System.EventArgs e)
	{
		SetBorderColor(GetFlatAppearanceOf((Button)sender), UiTheme.Navy);
		// Lavender is a fixed colour, not a UiTheme value, so theme changes do not affect the
		// hover fill.
		SetMouseOverBackColor(GetFlatAppearanceOf((Button)sender), Color.Lavender);
		RefreshControl((Button)sender);
	}

	internal static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetFlatStyle(ButtonBase button, FlatStyle style)
	{
		button.FlatStyle = style;
	}

	internal static FlatButtonAppearance GetFlatAppearance(ButtonBase button)
	{
		return button.FlatAppearance;
	}

	internal static void SetBorderSize(FlatButtonAppearance appearance, int size)
	{
		appearance.BorderSize = size;
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static void SetBorderColor(FlatButtonAppearance appearance, Color color)
	{
		appearance.BorderColor = color;
	}

	internal static void SetMouseDownBackColor(FlatButtonAppearance appearance, Color color)
	{
		appearance.MouseDownBackColor = color;
	}

	internal static void SetMouseOverBackColor(FlatButtonAppearance appearance, Color color)
	{
		appearance.MouseOverBackColor = color;
	}

	internal static void SetButtonFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void AddMouseEnterHandler(Control control, System.EventHandler handler)
	{
		control.MouseEnter += handler;
	}

	internal static void AddMouseLeaveHandler(Control control, System.EventHandler handler)
	{
		control.MouseLeave += handler;
	}

	internal static Cursor GetHandCursor()
	{
		return Cursors.Hand;
	}

	internal static void SetControlCursor(Control control, Cursor cursor)
	{
		control.Cursor = cursor;
	}

	internal static void ResumeControlLayout(Control control)
	{
		control.ResumeLayout();
	}

	internal static FlatButtonAppearance GetFlatAppearanceOf(ButtonBase button)
	{
		return button.FlatAppearance;
	}

	internal static void RefreshControl(Control control)
	{
		control.Refresh();
	}
}
