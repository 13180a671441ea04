/*
 * Draws a one-pixel bevel on a plain Control. OnPaint uses Sides to choose a frame, a box or a
 * two-pixel line along one edge, and each of these takes its pens from CreateEdgePen. Style
 * decides whether edge 0 gets the shadow or the highlight color, so a Lowered style swaps the two
 * colors against any other style. Every property setter stores its value and calls Refresh, which
 * repaints the control at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class BevelPanel : Control
{
  private BevelStyle style;
  private BevelSide sides = BevelSide.Frame;
  private Color shadowColor = UiTheme.Navy;
  private Color highlightColor = BevelPanel.GetDefaultHighlight();

  /// <summary>
  /// Lowered gives edge 0 the shadow color and edge 1 the highlight; any other style gives the
  /// reverse. In DrawBox, edge 0 strokes the left and top sides and edge 1 the right and bottom.
  /// The caller owns the returned pen and disposes it.
  /// </summary>
  protected virtual Pen CreateEdgePen(int edge)
  {
    Color color = Color.Black;
    if (edge.Equals(0))
      color = this.style.Equals((object) BevelStyle.Lowered) ? this.shadowColor : this.highlightColor;
    else
      color = this.style.Equals((object) BevelStyle.Lowered) ? this.highlightColor : this.shadowColor;
    return new Pen(color);
  }

  /// <summary>
  /// With the rectangle OnPaint passes, (0, 0, Width - 1, Height - 1), Right and Bottom are the
  /// last pixel column and row. A 100 x 20 control therefore gets lines at x 0 and 99 and at y 0
  /// and 19.
  /// </summary>
  protected virtual void DrawBox(Graphics e, Rectangle i)
  {
    Pen pen1 = this.CreateEdgePen(0);
    try
    {
      e.DrawLine(pen1, i.Left, i.Bottom, i.Left, i.Top);
      e.DrawLine(pen1, i.Left, i.Top, i.Right, i.Top);
    }
    finally
    {
      pen1?.Dispose();
    }
    Pen pen2 = this.CreateEdgePen(1);
    try
    {
      e.DrawLine(pen2, i.Right, i.Top, i.Right, i.Bottom);
      e.DrawLine(pen2, i.Right, i.Bottom, i.Left, i.Bottom);
    }
    finally
    {
      pen2?.Dispose();
    }
  }

  /// <summary>
  /// OnPaint passes (1, 1, Width - 1, Height - 1), so the edge-1 rectangle spans 1 to Width and
  /// only its left and top lines fall inside the control. The edge-0 rectangle, shifted by -1,
  /// spans 0 to Width - 1 (0..49 for a width of 50). It is drawn second, so it covers edge 1 where
  /// the two cross.
  /// </summary>
  protected virtual void DrawFrame(Graphics e, Rectangle i)
  {
    Pen pen1 = this.CreateEdgePen(1);
    try
    {
      BevelPanel.DrawRectangleWithPen(e, pen1, i);
    }
    finally
    {
      if (pen1 != null)
        BevelPanel.DisposeResource((IDisposable) pen1);
    }
    Pen pen3 = this.CreateEdgePen(0);
    try
    {
      Rectangle rect = new Rectangle(i.Left - 1, i.Top - 1, i.Width, i.Height);
      e.DrawRectangle(pen3, rect);
    }
    finally
    {
      pen3?.Dispose();
    }
  }

  /// <summary>
  /// Every line in the TopLine to RightLine cases goes through this overridable method. Its
  /// parameters come pen first, then Graphics, unlike the other Draw methods.
  /// </summary>
  protected virtual void DrawEdgeLine(
    Pen e,
    Graphics i,
    int x1,
    int y1,
    int x2,
    int y2)
  {
    BevelPanel.DrawLineWithPen(i, e, x1, y1, x2, y2);
  }

  /// <summary>
  /// Used only for Spacer in design mode, where it gives the otherwise invisible control a dotted
  /// black outline in the designer.
  /// </summary>
  protected virtual void DrawDesignOutline(Graphics e, Rectangle i)
  {
    Pen pen = BevelPanel.CreatePen(Color.Black);
    try
    {
      BevelPanel.SetDashStyle(pen, DashStyle.Dot);
      BevelPanel.DrawRectangleWithPen(e, pen, i);
    }
    finally
    {
      if (pen != null)
        BevelPanel.DisposeResource((IDisposable) pen);
    }
  }

  protected override void OnPaint(PaintEventArgs e)
  {
    // base.OnPaint raises the Paint event first, so whatever subscribers draw lies under the
    // bevel.
    base.OnPaint(e);
    // A Sides value with no case here draws nothing.
    switch (this.sides)
    {
      case BevelSide.Frame:
        this.DrawFrame(e.Graphics, new Rectangle(1, 1, this.Width - 1, this.Height - 1));
        break;
      case BevelSide.Box:
        this.DrawBox(BevelPanel.GetGraphics(e), new Rectangle(0, 0, BevelPanel.GetWidth((Control) this) - 1, BevelPanel.GetHeight((Control) this) - 1));
        break;
      // Each line case draws two adjacent one-pixel lines, edge 0 first and then edge 1. The lines
      // run to Width or Height, one past the last pixel.
      case BevelSide.TopLine:
        Pen pen2 = this.CreateEdgePen(0);
        try
        {
          this.DrawEdgeLine(pen2, e.Graphics, 0, 0, this.Width, 0);
        }
        finally
        {
          pen2?.Dispose();
        }
        Pen pen3 = this.CreateEdgePen(1);
        try
        {
          this.DrawEdgeLine(pen3, e.Graphics, 0, 1, this.Width, 1);
        }
        finally
        {
          pen3?.Dispose();
        }
        break;
      // Here edge 0 is the inner line at Height - 2 (Width - 2 for RightLine) and edge 1 the
      // outermost. This mirrors TopLine and LeftLine, where edge 0 is the outermost line.
      case BevelSide.BottomLine:
        Pen pen4 = this.CreateEdgePen(0);
        try
        {
          this.DrawEdgeLine(pen4, e.Graphics, 0, this.Height - 2, this.Width, this.Height - 2);
        }
        finally
        {
          pen4?.Dispose();
        }
        Pen pen5 = this.CreateEdgePen(1);
        try
        {
          this.DrawEdgeLine(pen5, e.Graphics, 0, this.Height - 1, this.Width, this.Height - 1);
        }
        finally
        {
          pen5?.Dispose();
        }
        break;
      case BevelSide.LeftLine:
        Pen pen6 = this.CreateEdgePen(0);
        try
        {
          this.DrawEdgeLine(pen6, e.Graphics, 0, 0, 0, this.Height);
        }
        finally
        {
          pen6?.Dispose();
        }
        Pen pen7 = this.CreateEdgePen(1);
        try
        {
          this.DrawEdgeLine(pen7, e.Graphics, 1, 0, 1, this.Height);
        }
        finally
        {
          pen7?.Dispose();
        }
        break;
      case BevelSide.RightLine:
        Pen pen8 = this.CreateEdgePen(0);
        try
        {
          this.DrawEdgeLine(pen8, e.Graphics, this.Width - 2, 0, this.Width - 2, this.Height);
        }
        finally
        {
          pen8?.Dispose();
        }
        Pen pen9 = this.CreateEdgePen(1);
        try
        {
          this.DrawEdgeLine(pen9, e.Graphics, this.Width - 1, 0, this.Width - 1, this.Height);
        }
        finally
        {
          pen9?.Dispose();
        }
        break;
      // At run time a Spacer paints nothing beyond the base control.
      case BevelSide.Spacer:
        if (this.DesignMode)
          this.DrawDesignOutline(e.Graphics, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        break;
    }
  }

  [Category("Bevel")]
  [Description("How to draw edge")]
  public BevelStyle Style
  {
    get => this.style;
    // Each setter repaints through Refresh, even when the new value equals the old one.
    set
    {
      this.style = value;
      BevelPanel.Redraw((Control) this);
    }
  }

  [Category("Bevel")]
  [Description("Where to draw edge")]
  public BevelSide Sides
  {
    get => this.sides;
    set
    {
      this.sides = value;
      BevelPanel.Redraw((Control) this);
    }
  }

  [Category("Bevel")]
  [Browsable(true)]
  public Color HighlightColor
  {
    get => this.highlightColor;
    set
    {
      this.highlightColor = value;
      BevelPanel.Redraw((Control) this);
    }
  }

  [Category("Bevel")]
  [Browsable(true)]
  public Color ShadowColor
  {
    get => this.shadowColor;
    set
    {
      this.shadowColor = value;
      BevelPanel.Redraw((Control) this);
    }
  }

  internal static void DrawRectangleWithPen(Graphics e, Pen i, Rectangle m) => e.DrawRectangle(i, m);

  internal static void DisposeResource(IDisposable e) => e.Dispose();

  internal static void DrawLineWithPen(Graphics e, Pen i, int x1, int y1, int x2, int y2)
  {
    e.DrawLine(i, x1, y1, x2, y2);
  }

  internal static Pen CreatePen(Color e) => new Pen(e);

  internal static void SetDashStyle(Pen e, DashStyle i) => e.DashStyle = i;

  internal static Graphics GetGraphics(PaintEventArgs e) => e.Graphics;

  internal static int GetWidth(Control e) => e.Width;

  internal static int GetHeight(Control e) => e.Height;

  /// <summary>
  /// Refresh invalidates the control and repaints it immediately instead of waiting for the next
  /// paint message.
  /// </summary>
  internal static void Redraw(Control e) => e.Refresh();

  internal static Color GetDefaultHighlight() => SystemColors.ButtonHighlight;
}
