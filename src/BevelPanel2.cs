/*
 * A Windows Forms control that paints a two-tone bevel: a box, a sunken frame, one edge line, or a
 * dotted outline shown only in the designer. EdgeSide picks which of these OnPaint draws, and
 * EdgeStyle decides which edge gets the highlight color and which gets the shadow color. Every
 * drawing path gets its pens from GetPen or CreatePen and disposes them in finally blocks. Each
 * property setter stores its value and calls Refresh, so a change repaints at once.
 */
using System;

using System.Drawing;

using System.Drawing.Drawing2D;

using System.Windows.Forms;

public class BevelPanel2 : Control {
	private BevelStyle style;

	/// <summary>
	/// Index 0 is the pen for the edge drawn first (top, left or outer) and any other index the pen
	/// for the opposite edge. With Lowered, index 0 is the shadow color, so the top-left is dark
	/// and the surface looks sunk. Any other style swaps the two colors. The caller owns the
	/// returned pen and must dispose it.
	/// </summary>
	protected virtual Pen GetPen(int index) {
		Color color;

		if (index.Equals(0)) {
			color = style.Equals(BevelStyle.Lowered) ? this.shadowColor : this.highlightColor;
		} else {
			color = style.Equals(BevelStyle.Lowered) ? this.highlightColor : this.shadowColor;
		}

		return new Pen(color);
	}

	/// <summary>
	/// Draws the left and top edges with pen 0, then the right and bottom edges with pen 1. OnPaint
	/// passes a rectangle of Width-1 by Height-1, so Right and Bottom land on the last visible
	/// pixel.
	/// </summary>
	protected virtual void DrawBox(Graphics e,
	 Rectangle i) {
		Pen m = this.GetPen(0);

		Pen @as;

		try {
			e.DrawLine(m, i.Left, i.Bottom, i.Left, i.Top);

			e.DrawLine(m, i.Left, i.Top, i.Right, i.Top);
		} finally {
			if (m != null) {
				m.Dispose();
			}
		}

		@as = this.GetPen(1);

		try {
			e.DrawLine(@as, i.Right, i.Top, i.Right, i.Bottom);

			e.DrawLine(@as, i.Right, i.Bottom, i.Left, i.Bottom);
		} finally {
			if (@as != null) {
				@as.Dispose();
			}
		}
	}

	protected virtual void DrawFrame(Graphics e,
	 Rectangle i) {
		Pen m = this.GetPen(1);

		Pen @as;

		Pen @do;

		Pen @if;

		try {
			DrawRect(e, m, i);
		} finally {
			if (m != null) {
				DisposeItem(m);
			}
		}

		// Moves the rectangle one pixel up and left without resizing it, so the pen-0 outline sits
		// offset from the pen-1 outline. For example, (1,1,W-2,H-2) becomes (0,0,W-2,H-2).
		i = new Rectangle(i.Left - 1, i.Top - 1, i.Width, i.Height);

		@as = this.GetPen(0);

		try {
			e.DrawRectangle(@as, i);
		} finally {
			if (@as != null) {
				@as.Dispose();
			}
		}

		// Six rectangles in frameColor, each inset one pixel per side, fill a six-pixel band.
		// Starting from (0,0,W-2,H-2), the loop ends at (6,6,W-14,H-14).
		for (int by = 0; by < 6; by++) {
			i = new Rectangle(i.Left + 1, i.Top + 1, i.Width - 2, i.Height - 2);

			@do = CreatePen(this.frameColor);

			try {
				e.DrawRectangle(@do, i);
			} finally {
				if (@do != null) {
					@do.Dispose();
				}
			}
		}

		// One more inset, (7,7,W-16,H-16) in the example, gives the inner pen-0 edge just inside
		// the band.
		i = new Rectangle(i.Left + 1, i.Top + 1, i.Width - 2, i.Height - 2);

		@if = this.GetPen(0);

		try {
			e.DrawRectangle(@if, i);
		} finally {
			if (@if != null) {
				@if.Dispose();
			}
		}
	}

	protected virtual void DrawEdgeLine(Pen e, Graphics i,
	 int m, int @as, int by, int @do) {
		DrawLineSegment(i, e, m, @as, by, @do);
	}

	/// <summary>
	/// A dotted black rectangle that marks the control's bounds.
	/// </summary>
	protected virtual void DrawSpacer(Graphics e,
	 Rectangle i) {
		Pen m = CreatePen(Color.Black);

		try {
			SetDashStyle(m, DashStyle.Dot);

			DrawRect(e, m, i);
		} finally {
			if (m != null) {
				DisposeItem(m);
			}
		}
	}

	protected override void OnPaint(PaintEventArgs e) {
		base.OnPaint(e);

		Pen i;

		Pen m;

		Pen @as;

		Pen by;

		Pen @do;

		Pen @if;

		Pen @in;

		Pen @is;

		// Any side value not handled by a case draws nothing beyond what base.OnPaint draws.
		BevelSide on = this.side;

		switch (on) {
			case BevelSide.Box:
			{
				this.DrawBox(GetGraphics(e), new Rectangle(0, 0, GetWidth(this) - 1, GetHeight(this) - 1));

				break;
			}

			case BevelSide.Frame:
			{
				this.DrawFrame(e.Graphics, new Rectangle(1, 1, Width - 2, Height - 2));

				break;
			}

			case BevelSide.TopLine:
			{
				i = this.GetPen(0);

				try {
					this.DrawEdgeLine(i, e.Graphics, 0, 0, Width, 0);
				} finally {
					if (i != null) {
						i.Dispose();
					}
				}

				m = this.GetPen(1);

				try {
					this.DrawEdgeLine(m, e.Graphics, 0, 1, Width, 1);
				} finally {
					if (m != null) {
						m.Dispose();
					}
				}

				break;
			}

			case BevelSide.BottomLine:
			{
				@as = this.GetPen(0);

				try {
					// Uses the last two pixel rows, Height-2 and Height-1, with pen 0 on the upper
					// row.
					this.DrawEdgeLine(@as, e.Graphics, 0, Height - 2, Width, Height - 2);
				} finally {
					if (@as != null) {
						@as.Dispose();
					}
				}

				by = this.GetPen(1);

				try {
					this.DrawEdgeLine(by, e.Graphics, 0, Height - 1, Width, Height - 1);
				} finally {
					if (by != null) {
						by.Dispose();
					}
				}

				break;
			}

			case BevelSide.LeftLine:
			{
				@do = this.GetPen(0);

				try {
					this.DrawEdgeLine(@do, e.Graphics, 0, 0, 0, Height);
				} finally {
					if (@do != null) {
						@do.Dispose();
					}
				}

				@if = this.GetPen(1);

				try {
					this.DrawEdgeLine(@if, e.Graphics, 1, 0, 1, Height);
				} finally {
					if (@if != null) {
						@if.Dispose();
					}
				}

				break;
			}

			case BevelSide.RightLine:
			{
				@in = this.GetPen(0);

				try {
					this.DrawEdgeLine(@in, e.Graphics, Width - 2, 0, Width - 2, Height);
				} finally {
					if (@in != null) {
						@in.Dispose();
					}
				}

				@is = this.GetPen(1);

				try {
					this.DrawEdgeLine(@is, e.Graphics, Width - 1, 0, Width - 1, Height);
				} finally {
					if (@is != null) {
						@is.Dispose();
					}
				}

				break;
			}

			case BevelSide.Spacer:
			{
				// At run time a Spacer paints nothing of its own; the outline only appears in the
				// designer.
				if (this.DesignMode) {
					this.DrawSpacer(e.Graphics, new Rectangle(0, 0, Width - 1, Height - 1));
				}

				break;
			}
		}
	}

	[System.ComponentModel.DescriptionAttribute("How to draw edge")]
	[System.ComponentModel.CategoryAttribute("Bevel")]
	public BevelStyle EdgeStyle {
		get {
		    return this.style;
		}

		set {
			// Refresh repaints right away, so the new style shows without waiting for another
			// invalidation.
			this.style = value;

			RefreshControl(this);
		}
	}

	[System.ComponentModel.CategoryAttribute("Bevel")]
	[System.ComponentModel.DescriptionAttribute("Where to draw edge")]
	public BevelSide EdgeSide {
		get {
			return this.side;
		}

		set {
			this.side = value;

			RefreshControl(this);
		}
	}

	[System.ComponentModel.CategoryAttribute("Bevel")]
	[System.ComponentModel.BrowsableAttribute(true)]
	public Color HighlightColor {
		get {
			return this.highlightColor;
		}

		set {
			this.highlightColor = value;

			RefreshControl(this);
		}
	}

	[System.ComponentModel.CategoryAttribute("Bevel")]
	[System.ComponentModel.BrowsableAttribute(true)]
	public Color ShadowColor {
		get {
			return this.shadowColor;
		}

		set {
			this.shadowColor = value;

			RefreshControl(this);
		}
	}

	/// <summary>
	/// Frame is the default, so a new control draws the framed bevel.
	/// </summary>
	private BevelSide side = BevelSide.Frame;

	/// <summary>
	/// shadowColor and frameColor are public fields. Assigning them directly skips Refresh, so the
	/// change only shows at the next paint.
	/// </summary>
	public Color shadowColor = UiTheme.MediumGray;

	/// <summary>
	/// The default highlight is the system ButtonHighlight color, read when the control is
	/// constructed.
	/// </summary>
	private Color highlightColor = GetDefaultHighlight();

	public Color frameColor = UiTheme.BorderGray;

	public BevelPanel2() {}

	static internal void DrawRect(Graphics e, Pen i, Rectangle m) {
		e.DrawRectangle(i, m);
	}

	static internal void DisposeItem(IDisposable e) {
		e.Dispose();
	}

	static internal void DrawLineSegment(Graphics e, Pen i, int m, int @as, int by, int @do) {
		e.DrawLine(i, m, @as, by, @do);
	}

	static internal Pen CreatePen(Color e) {
		return new Pen(e);
	}

	static internal void SetDashStyle(Pen e, DashStyle i) {
		e.DashStyle = i;
	}

	static internal Graphics GetGraphics(PaintEventArgs e) {
		return e.Graphics;
	}

	static internal int GetWidth(Control e) {
		return e.Width;
	}

	static internal int GetHeight(Control e) {
		return e.Height;
	}

	static internal void RefreshControl(Control e) {
		e.Refresh();
	}

	static internal Color GetDefaultHighlight() {
		return SystemColors.ButtonHighlight;
	}
}
