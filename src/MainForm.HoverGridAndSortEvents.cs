using System;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm : Form
{
	private void HandleHoverTooltip(object sender, MouseEventArgs e)
	{
		if (sender == null)
		{
			return;
		}
		Control control = null;
		// The first child whose bounds contain the point wins; the point is in the sender's client
		// coordinates.
		foreach (Control control2 in ((Control)sender).Controls)
		{
			if (control2.Bounds.Contains(new Point(e.X, e.Y)))
			{
				control = control2;
				break;
			}
		}
		// When the pointer is over no child control, any open tooltips are released.
		if (control == null)
		{
			this.ReleaseToolTips();
			return;
		}
		ToolTip toolTip = this.FindToolTip(control, null);
		if (toolTip == null)
		{
			return;
		}
		// The Tag is set to true once the tooltip has been shown, so later mouse moves over the
		// same control do not start another timer.
		if ((bool)toolTip.Tag)
		{
			return;
		}
		// Only one pending tooltip timer exists at a time; each move over a control restarts the
		// 500 ms delay.
		if (this.LoadTimer != null)
		{
			this.LoadTimer.Dispose();
		}
		this.LoadTimer = new Timer();
		this.LoadTimer.Interval = 500;
		this.LoadTimer.Tick += new EventHandler(this.OnTooltipTick);
		Point point = control.PointToClient(Cursor.Position);
		// The tooltip is placed half a cursor height plus one pixel below the pointer, so the
		// cursor does not cover it.
		this.LoadTimer.Tag = new ControlLayout(control, toolTip, point.X, point.Y + this.Cursor.Size.Height / 2 + 1, Cursor.Position.X, Cursor.Position.Y);
		this.LoadTimer.Enabled = true;
	}

	private void OnTooltipTick(object sender, EventArgs arg)
	{
		Timer timer = (Timer)sender;
		ControlLayout layout = (ControlLayout)timer.Tag;
		Point position = Cursor.Position;
		// The tooltip shows only if the cursor is still on the screen point captured when the
		// timer was armed, so any movement during the 500 ms cancels it.
		if (position.X == layout.Width)
		{
			Point position2 = Cursor.Position;
			if (position2.Y == layout.Height)
			{
				layout.Tooltip.Show(layout.Tooltip.GetToolTip(layout.Target), layout.Target, layout.Left, layout.Top);
				layout.Tooltip.Tag = true;
			}
		}
		// The timer is one-shot: it is stopped and disposed after a single tick, whether or not
		// the tooltip was shown.
		timer.Enabled = false;
		timer.Dispose();
	}

	private void HandleEmptyClick(object sender, MouseEventArgs arg)
	{
	}

	private void SetSiteLinkAlwaysUnderline(object sender, EventArgs arg)
	{
		this.HomeLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
	}

	private void SetSiteLinkHoverUnderline(object sender, EventArgs arg)
	{
		this.HomeLink.LinkBehavior = LinkBehavior.HoverUnderline;
	}

	private void SetContactLinkAlwaysUnderline(object sender, EventArgs arg)
	{
		this.ContactLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
	}

	private void SetContactLinkHoverUnderline(object sender, EventArgs arg)
	{
		this.ContactLink.LinkBehavior = LinkBehavior.HoverUnderline;
	}

	private void SetHelpLinkAlwaysUnderline(object sender, EventArgs arg)
	{
		this.ExitLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
	}

	private void SetHelpLinkHoverUnderline(object sender, EventArgs arg)
	{
		this.ExitLink.LinkBehavior = LinkBehavior.HoverUnderline;
	}

	private void RefreshGrid(object sender, EventArgs arg)
	{
		this.Grid.Refresh();
	}

	private void OnGridMouseDown(object sender, MouseEventArgs arg)
	{
		// Clicks are ignored while RefreshTimer2 runs, and the press position is not recorded.
		if (this.RefreshTimer2.Enabled)
		{
			return;
		}
		this.Grid.SpareKeyOne = arg.X;
		this.Grid.SpareKeyTwo = arg.Y;
		if (arg.Button != MouseButtons.Right)
		{
			return;
		}
		int rowIndex = this.Grid.HitTest(arg.X, arg.Y).RowIndex;
		if (rowIndex < 0)
		{
			return;
		}
		// Right-clicking an unselected row replaces the selection, while right-clicking inside an
		// existing selection keeps it.
		if (!this.Grid.Rows[rowIndex].Selected)
		{
			this.Grid.ClearSelection();
		}
		this.Grid.Rows[rowIndex].Selected = true;
		_ = (long)ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(95157303u)].Value;
	}

	private void OnGridCellClick(object sender, DataGridViewCellEventArgs arg)
	{
		this.UpdateToolTip(sender, this.Grid);
		// Resetting both indices lets the next cell enter show the menu again, even for the same
		// cell.
		this.LastHoverIndex = -1;
		this.LastClickIndex = -1;
		((DataGridView)sender).Rows[arg.RowIndex].DefaultCellStyle.BackColor = Color.White;
		this.Grid.Cursor = Cursors.Default;
	}

	private void OnGridCellEnter(object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex < 0)
		{
			return;
		}
		if (this.RefreshTimer2.Enabled)
		{
			return;
		}
		((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 248, 248);
		// Re-entering the same cell returns here, so the menu is not shown again, although the row
		// is still shaded.
		if (e.ColumnIndex == this.LastHoverIndex && e.RowIndex == this.LastClickIndex)
		{
			return;
		}
		this.LastHoverIndex = e.ColumnIndex;
		this.LastClickIndex = e.RowIndex;
		this.HelpTooltip.Hide(this.Grid);
		if (this.LastHoverIndex < 0)
		{
			return;
		}
		if (this.LastClickIndex < 0)
		{
			return;
		}
		this.ShowCellMenu(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
	}

	private void UpdateIndicators()
	{
		this.GlowPicture.Visible = true;
		this.BorderPicture.Visible = true;
		// A SortColumn of -1 hides all four order images; only one image, for the active column
		// and direction, is visible otherwise.
		if (AppState.SortColumn == -1)
		{
			this.DividerPicture.Visible = false;
			this.EdgePicture.Visible = false;
			this.IconPicture2.Visible = false;
			this.AccentPicture.Visible = false;
		}
		else if (AppState.SortColumn == 1)
		{
			if (AppState.FirstSortOrder == 1)
			{
				this.DividerPicture.Visible = true;
				this.EdgePicture.Visible = false;
			}
			else
			{
				this.DividerPicture.Visible = false;
				this.EdgePicture.Visible = true;
			}
			this.IconPicture2.Visible = false;
			this.AccentPicture.Visible = false;
		}
		else if (AppState.SortColumn == 2)
		{
			this.DividerPicture.Visible = false;
			this.EdgePicture.Visible = false;
			if (AppState.SecondSortOrder == 1)
			{
				this.IconPicture2.Visible = true;
				this.AccentPicture.Visible = false;
			}
			else
			{
				this.IconPicture2.Visible = false;
				this.AccentPicture.Visible = true;
			}
		}
	}

	private void OnFirstOptionClick(object sender, MouseEventArgs arg)
	{
		// Each click flips between order 1 and order 2; any value other than 2, including the
		// initial one, goes to 2 first.
		if (AppState.FirstSortOrder != 2)
		{
			AppState.ClipTable.DefaultView.Sort = Module1.gj<string>(2661029192u);
			AppState.FirstSortOrder = 2;
		}
		else
		{
			AppState.ClipTable.DefaultView.Sort = Module1.gn<string>(3752111167u);
			AppState.FirstSortOrder = 1;
		}
		AppState.SortColumn = 1;
		this.UpdateIndicators();
		this.Grid.Refresh();
	}

	private void OnSecondOptionClick(object sender, MouseEventArgs arg)
	{
		if (AppState.SecondSortOrder != 2)
		{
			AppState.ClipTable.DefaultView.Sort = Module1.gl<string>(4019607764u);
			AppState.SecondSortOrder = 2;
		}
		else
		{
			AppState.ClipTable.DefaultView.Sort = Module1.gj<string>(3377620860u);
			AppState.SecondSortOrder = 1;
		}
		AppState.SortColumn = 2;
		this.UpdateIndicators();
		this.Grid.Refresh();
	}

	private void OnResetClick(object sender, MouseEventArgs arg)
	{
		this.OnDetailsLinkClick(null, null);
		this.Grid.Refresh();
	}
}
