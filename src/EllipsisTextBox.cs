/*
 * Draws the text box's contents itself so that, once the caret or selection is past the first
 * character, the text is shortened from the front by TextEllipsis.TruncateWithEllipsis to fit the
 * control's width. OnPaint draws it at the top-left corner with a brush made from ForeColor.
 */
using System.Drawing;
using System.Windows.Forms;

public class EllipsisTextBox : TextBox
{
    public EllipsisTextBox()
    {
        // UserPaint sends drawing through OnPaint, and turning AutoSize off keeps Width fixed for
        // the fit calculation.
        SetStyle(ControlStyles.UserPaint, true);
        SetAutoSize(this, false);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        SolidBrush brush = CreateBrush(GetForeColor(this));
        string text = GetText(this);
        try
        {
            // With SelectionStart at 0 the full text is drawn. Any exception from truncation is
            // swallowed, including the one thrown when not even one character fits, and the full
            // text is drawn instead.
            if (GetSelectionStart(this) != 0)
            {
                // Passing true keeps the end of the text, and the width given is six pixels wider
                // than the control.
                text = TextEllipsis.TruncateWithEllipsis(GetText(this), GetFont(this), GetWidth(this) + 6, true);
            }
        }
        catch
        {
        }
        DrawText(GetGraphics(e), text, GetFont(this), brush, 0f, 0f);
        brush.Dispose();
    }

    internal static void SetAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
    }

    internal static Color GetForeColor(Control control)
    {
        return control.ForeColor;
    }

    internal static SolidBrush CreateBrush(Color color)
    {
        return new SolidBrush(color);
    }

    internal static string GetText(Control control)
    {
        return control.Text;
    }

    internal static int GetSelectionStart(TextBoxBase textBox)
    {
        return textBox.SelectionStart;
    }

    internal static Font GetFont(Control control)
    {
        return control.Font;
    }

    internal static int GetWidth(Control control)
    {
        return control.Width;
    }

    internal static Graphics GetGraphics(PaintEventArgs e)
    {
        return e.Graphics;
    }

    internal static void DrawText(Graphics graphics, string text, Font font, Brush brush, float x, float y)
    {
        graphics.DrawString(text, font, brush, x, y);
    }
}
