/*
 * Handles mouse actions on the clip grid, moves selected clip rows up or down, opens clip files
 * and shows delayed tooltips. Mouse-down handling looks at the clicked column and may confirm and
 * reindex the selection, open a preview, show the start view or reload map data for one clip.
 * Several of these actions are ignored while RefreshTimer2 is enabled. Row moves change
 * AppState.ClipTable directly and then reselect grid rows by id. Tooltips go through one shared
 * AnimationTimer, and each new schedule or hide disposes the one before it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VideoThumbnailsMaker;

public partial class MainForm : Form
{
	private void HandleCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// A negative column index means the row header, so it is ignored.
		if (e.ColumnIndex < 0)
		{
			return;
		}
		// This branch returns after its work, so none of the later column checks run. When no row
		// is selected, it returns before asking for confirmation.
		if (e.ColumnIndex == Grid.Columns[Module1.gk<string>(3026744715u)].Index && !RefreshTimer2.Enabled)
		{
			long count = Grid.Rows.GetRowCount(DataGridViewElementStates.Selected);
			if (count == 0)
			{
				return;
			}
			if (ConfirmAction(count) != DialogResult.OK)
			{
				return;
			}
			ReindexRows(count);
			CollectGarbage();
			FocusControl(Grid);
			UpdateControlStates();
			return;
		}
		if (e.ColumnIndex == Grid.Columns[Module1.gj<string>(2847051177u)].Index)
		{
			// The clip id is read from ActiveGrid at the clicked row and used as the key into
			// AppState.Clips.
			long previewId = (long)ActiveGrid.Rows[e.RowIndex].Cells[Module1.gn<string>(95157303u)].Value;
			ThumbnailEntry previewEntry = AppState.Clips[previewId];
			// A preview opens only on a left click when the status is Skip, Success or ReadOnly.
			if (e.Button == MouseButtons.Left
				&& (previewEntry.Status == RenderBeanReturnCode.Skip
					|| previewEntry.Status == RenderBeanReturnCode.Success
					|| previewEntry.Status == RenderBeanReturnCode.ReadOnly))
			{
				ShowPreview(previewId);
			}
		}
		if (e.ColumnIndex == Grid.Columns[Module1.gm<string>(333272724u)].Index && !RefreshTimer2.Enabled)
		{
			long renderId = (long)ActiveGrid.Rows[e.RowIndex].Cells[Module1.gn<string>(95157303u)].Value;
			ThumbnailEntry renderEntry = AppState.Clips[renderId];
			if (e.Button == MouseButtons.Left && renderEntry.NeedsRender)
			{
				// Only the clicked row is left selected, and playback is muted before the start
				// view is shown.
				Grid.ClearSelection();
				Grid.Rows[e.RowIndex].Selected = true;
				PlaybackState2.IsMuted = true;
				ShowStartView();
			}
		}
		if (e.ColumnIndex == Grid.Columns[Module1.gm<string>(545587621u)].Index && !RefreshTimer2.Enabled)
		{
			long loadId = (long)ActiveGrid.Rows[e.RowIndex].Cells[Module1.gn<string>(95157303u)].Value;
			ThumbnailEntry loadEntry = AppState.Clips[loadId];
			// This acts only when GetLoadState returns exactly 1.
			if (e.Button == MouseButtons.Left && loadEntry.GetLoadState() == 1L)
			{
				Grid.ClearSelection();
				Grid.Rows[e.RowIndex].Selected = true;
				ReloadMapData(null, null);
			}
		}
	}

	/// <summary>
	/// Moves each selected row up one place. Nothing happens when no ids are returned, when every
	/// clip is selected, or when the topmost selected row is already at index 0.
	/// </summary>
	private void RemoveSelectedRows()
	{
		long[] un = GetSelectedIds();
		if (un == null)
		{
			return;
		}
		if (un.Length == AppState.Clips.Count)
		{
			return;
		}
		DataRowCollection rows = AppState.ClipTable.Rows;
		int top = int.MaxValue;
		foreach (long id in un)
		{
			DataRow row = rows.Find(id);
			int index = rows.IndexOf(row);
			if (index < top)
			{
				top = index;
			}
		}
		if (top == int.MaxValue || top == 0)
		{
			return;
		}
		// Rows move in their order on the list, top first, so that a block moves as one.
		Array.Sort(un, (a, b) => rows.IndexOf(rows.Find(a)).CompareTo(rows.IndexOf(rows.Find(b))));
		// The variable first keeps the lowest original index that moved. For example, with rows 3
		// and 4 selected, row 3 goes to 2 and row 4 goes to 3, so first is 3 and the current cell
		// goes to row 2.
		int first = int.MaxValue;
		foreach (long id in un)
		{
			DataRow row = rows.Find(id);
			int index = rows.IndexOf(row);
			if (index == 0)
			{
				continue;
			}
			// The copy holds the same values, including the key, so later Find(id) calls locate
			// the copy.
			DataRow copy = AppState.ClipTable.NewRow();
			copy.ItemArray = row.ItemArray;
			rows.Remove(row);
			rows.InsertAt(copy, index - 1);
			if (index < first)
			{
				first = index;
			}
		}
		if (first != int.MaxValue && first - 1 >= 0 && first - 1 < Grid.Rows.Count)
		{
			Grid.CurrentCell = Grid.Rows[first - 1].Cells[Module1.gk<string>(4126589981u)];
		}
		// The selection is rebuilt by matching each grid row's id against the moved ids.
		Grid.ClearSelection();
		foreach (DataGridViewRow dataGridViewRow in Grid.Rows)
		{
			if (un.Contains((long)dataGridViewRow.Cells[Module1.gn<string>(95157303u)].Value))
			{
				dataGridViewRow.Selected = true;
			}
		}
	}

	/// <summary>
	/// Moves each selected row down one place. Nothing happens when the lowest selected row is
	/// already last.
	/// </summary>
	private void ReinsertSelectedRows()
	{
		long[] un = GetSelectedIds();
		if (un == null)
		{
			return;
		}
		if (un.Length == AppState.Clips.Count)
		{
			return;
		}
		DataRowCollection rows = AppState.ClipTable.Rows;
		int bottom = -1;
		foreach (long id in un)
		{
			DataRow row = rows.Find(id);
			int index = rows.IndexOf(row);
			if (index > bottom)
			{
				bottom = index;
			}
		}
		if (bottom == -1 || bottom == rows.Count - 1)
		{
			return;
		}
		// Bottom first, the mirror of the upward move.
		Array.Sort(un, (a, b) => rows.IndexOf(rows.Find(b)).CompareTo(rows.IndexOf(rows.Find(a))));
		// The variable last keeps the highest original index that moved. For example, with rows 5
		// and 6 of 10 selected, row 6 goes to 7 and row 5 goes to 6, so the current cell goes to
		// row 7.
		int last = -1;
		foreach (long id in un)
		{
			DataRow row = rows.Find(id);
			int index = rows.IndexOf(row);
			if (index == rows.Count - 1)
			{
				continue;
			}
			DataRow copy = AppState.ClipTable.NewRow();
			copy.ItemArray = row.ItemArray;
			rows.Remove(row);
			rows.InsertAt(copy, index + 1);
			if (index > last)
			{
				last = index;
			}
		}
		if (last != -1 && last + 1 < Grid.Rows.Count)
		{
			Grid.CurrentCell = Grid.Rows[last + 1].Cells[Module1.gk<string>(4126589981u)];
		}
		Grid.ClearSelection();
		foreach (DataGridViewRow dataGridViewRow in Grid.Rows)
		{
			if (un.Contains((long)dataGridViewRow.Cells[Module1.gn<string>(95157303u)].Value))
			{
				dataGridViewRow.Selected = true;
			}
		}
	}

	/// <summary>
	/// Starts the clip's FilePath through Process. Any exception in the block is swallowed.
	/// </summary>
	private void OpenClipFile(long e)
	{
		try
		{
			Process process = new Process();
			process.StartInfo.FileName = AppState.Clips[e].FilePath;
			process.Start();
			CloseProcess(process);
			process.Dispose();
		}
		catch
		{
		}
	}

	/// <summary>
	/// A DragWorker with this form and the clip id runs on a new thread only when the row keys
	/// match and the left or middle button is pressed.
	/// </summary>
	private void StartWorkerThread(object e, DataGridViewCellMouseEventArgs i)
	{
		if (((RowTrackingGrid)e).CurrentRowKey == ((RowTrackingGrid)e).PreviousRowKey)
		{
			DragWorker worker = new DragWorker();
			worker.Owner = this;
			worker.ClipId = (long)ActiveGrid.Rows[i.RowIndex].Cells[Module1.gn<string>(95157303u)].Value;
			if (i.Button == MouseButtons.Left || i.Button == MouseButtons.Middle)
			{
				Thread thread = new Thread(new ThreadStart(worker.Run));
				thread.Start();
			}
		}
	}

	private void ShowCellMenu(DataGridViewCellEventArgs e)
	{
		UpdateToolTip(Grid, Grid);
		string text = GetCellTooltip(e);
		Point pos = PointToClient(Cursor.Position);
		// The cursor position is made relative to the grid by subtracting the panel offsets. For
		// example, a cursor x of 300 with offsets 10, 20 and 30 gives 240.
		pos.X = pos.X - BottomPanel.Left - LeftPanel.Left - ContentPanel.Left;
		pos.Y = pos.Y - Grid.Top + 16;
		pos.Y = pos.Y - BottomPanel.Top - LeftPanel.Top - ContentPanel.Top;
		ScheduleTooltip(text, Grid, pos);
	}

	private void UpdateToolTip(object e, RowTrackingGrid i)
	{
		// Disposing the timer stops a pending tooltip from appearing. The hide runs only for a
		// grid that is not disposing.
		if (AnimationTimer != null)
		{
			AnimationTimer.Dispose();
		}
		if (i == null)
		{
			return;
		}
		if (IsDisposing(i))
		{
			return;
		}
		HelpTooltip.Hide(i);
	}

	private void ScheduleTooltip(string e, RowTrackingGrid i, Point m)
	{
		if (AnimationTimer != null)
		{
			AnimationTimer.Dispose();
		}
		// After 500 ms, OnTimerTick gets the text, grid and position through Tag.
		AnimationTimer = new System.Windows.Forms.Timer();
		AnimationTimer.Tag = new CellState2(e, i, m);
		AnimationTimer.Interval = 500;
		AnimationTimer.Tick += new EventHandler(OnTimerTick);
		AnimationTimer.Enabled = true;
	}
}
