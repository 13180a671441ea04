/*
 * Extends DataGridView to record the keys of the two most recently clicked data rows. On each
 * mouse down in a cell, it reads a named cell of that row as a long. The old current key moves to
 * PreviousRowKey and the new one becomes CurrentRowKey. When the last row is removed, the grid
 * cursor is reset to the default.
 */
using System.Windows.Forms;

public class RowTrackingGrid : DataGridView
{
	public long SpareKeyOne;

	public long SpareKeyTwo;

	/// <summary>
	/// -1 means no row has been clicked yet; both trackers start there.
	/// </summary>
	public long CurrentRowKey = -1L;

	public long PreviousRowKey = -1L;

	public RowTrackingGrid()
	{
		AddRowsRemovedHandler(this, OnRowsRemoved);
		AddCellMouseDownHandler(this, OnCellMouseDown);
		// With StandardTab on, Tab moves focus to the next control instead of the next cell.
		SetStandardTab(this, true);
	}

	private void OnRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
	{
		// Only the case of zero rows left resets the cursor; removing some rows leaves it as it
		// is.
		if (GetRowCount(GetRowsOf((DataGridView)sender)) == 0)
		{
			SetGridCursor(this, GetDefaultCursor());
		}
	}

	private void OnCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// Header clicks report row index -1, so they leave both keys unchanged.
		if (GetRowIndex(e) < 0)
		{
			return;
		}
		// The unboxing cast needs the cell to hold a boxed long; a null, int or string value
		// throws before either key changes.
		long key = (long)GetCellValue(GetCellByName(GetCells(GetRow(GetRowCollection(this), GetRowIndex(e))), Module1.gn<string>(95157303u)));
		// The shift must come before the overwrite. For example, clicking a row with key 7 and
		// then one with key 12 leaves Previous 7 and Current 12. Clicking the same row twice makes
		// both keys equal.
		PreviousRowKey = CurrentRowKey;
		CurrentRowKey = key;
	}

	internal static void AddRowsRemovedHandler(DataGridView grid, DataGridViewRowsRemovedEventHandler handler)
	{
		grid.RowsRemoved += handler;
	}

	internal static void AddCellMouseDownHandler(DataGridView grid, DataGridViewCellMouseEventHandler handler)
	{
		grid.CellMouseDown += handler;
	}

	internal static void SetStandardTab(DataGridView grid, bool standardTab)
	{
		grid.StandardTab = standardTab;
	}

	internal static DataGridViewRowCollection GetRowsOf(DataGridView grid)
	{
		return grid.Rows;
	}

	internal static int GetRowCount(DataGridViewRowCollection rows)
	{
		return rows.Count;
	}

	internal static Cursor GetDefaultCursor()
	{
		return Cursors.Default;
	}

	internal static void SetGridCursor(Control control, Cursor cursor)
	{
		control.Cursor = cursor;
	}

	internal static DataGridViewRowCollection GetRowCollection(DataGridView grid)
	{
		return grid.Rows;
	}

	internal static int GetRowIndex(DataGridViewCellMouseEventArgs args)
	{
		return args.RowIndex;
	}

	internal static DataGridViewRow GetRow(DataGridViewRowCollection rows, int index)
	{
		return rows[index];
	}

	internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
	{
		return row.Cells;
	}

	internal static DataGridViewCell GetCellByName(DataGridViewCellCollection cells, string columnName)
	{
		return cells[columnName];
	}

	internal static object GetCellValue(DataGridViewCell cell)
	{
		return cell.Value;
	}
}
