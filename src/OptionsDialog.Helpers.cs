using System;
using System.Windows.Forms;
using System.Drawing;

partial class OptionsDialog
{
	/// <summary>
	/// Throws NullReferenceException when given null.
	/// </summary>
	internal static void DisposeComponent(System.IDisposable e)
	{
		e.Dispose();
	}
	internal static System.Windows.Forms.Panel CreatePanel()
	{
		return new System.Windows.Forms.Panel();
	}
	internal static CheckBox CreateCheckBox()
	{
		return new CheckBox();
	}
	internal static LinkLabel CreateLinkLabel()
	{
		return new LinkLabel();
	}
	internal static void SuspendControlLayout(Control arg)
	{
		arg.SuspendLayout();
	}
	internal static void SuspendFormLayout(Control arg)
	{
		arg.SuspendLayout();
	}
	internal static System.Windows.Forms.Control.ControlCollection GetControls(Control arg)
	{
		return arg.Controls;
	}
	internal static void AddControl(System.Windows.Forms.Control.ControlCollection arg1, Control arg2)
	{
		arg1.Add(arg2);
	}
	/// <summary>
	/// On a form shown modally, any value other than None closes it and is returned from
	/// ShowDialog.
	/// </summary>
	internal static void SetDialogResult(Form arg1, DialogResult arg2)
	{
		arg1.DialogResult = arg2;
	}
	internal static Graphics GetGraphics(PaintEventArgs arg)
	{
		return arg.Graphics;
	}
	internal static Pen CreatePen(Color e)
	{
		return new Pen(e);
	}
	internal static int GetWidth(Control arg)
	{
		return arg.Width;
	}
	internal static int GetHeight(Control arg)
	{
		return arg.Height;
	}
	internal static void DrawRectangle(Graphics arg1, Pen arg2, int x, int y, int width, int height)
	{
		arg1.DrawRectangle(arg2, x, y, width, height);
	}
	internal static void DisposeGraphics(Graphics e)
	{
		e.Dispose();
	}
	internal static void DisposePen(Pen e)
	{
		e.Dispose();
	}
	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}
	/// <summary>
	/// Returns false when the control cannot take focus, for example while hidden or disabled;
	/// callers here ignore it.
	/// </summary>
	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}
	/// <summary>
	/// KeyCode excludes modifier flags, so Keys.S matches whether or not Ctrl or Alt is also held.
	/// </summary>
	internal static Keys GetKeyCode(KeyEventArgs e)
	{
		return e.KeyCode;
	}
	internal static void SetSuppressKeyPress(KeyEventArgs args, bool suppress)
	{
		args.SuppressKeyPress = suppress;
	}
	/// <summary>
	/// True when either Alt key is down, in combination with any other modifiers.
	/// </summary>
	internal static bool IsAltPressed(KeyEventArgs args)
	{
		return args.Alt;
	}
	internal static void HideControl(System.Windows.Forms.Control arg)
	{
		arg.Hide();
	}
	internal static bool IsControlPressed(KeyEventArgs args)
	{
		return args.Control;
	}
}
