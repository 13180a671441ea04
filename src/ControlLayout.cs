/*
 * Holds a control, its tooltip and the left, top, width and height meant for it; the constructor
 * copies them without checks.
 */
using System.Windows.Forms;

internal class ControlLayout
{
    public Control Target;
    public ToolTip Tooltip;
    public int Left;
    public int Top;
    public int Width;
    public int Height;

    public ControlLayout(Control target, ToolTip tooltip, int left, int top, int width, int height)
    {
        this.Target = target;
        this.Tooltip = tooltip;
        this.Left = left;
        this.Top = top;
        this.Width = width;
        this.Height = height;
    }
}
