using System.Drawing;

/// <summary>
/// What a deferred grid tooltip shows: its text, the grid it belongs to and the point in that
/// grid's client area. It rides on the tooltip timer's Tag until the timer ticks.
/// </summary>
public class CellState2
{
	public string ejh;

	public RowTrackingGrid eji;

	public Point ejj;

	public CellState2(string text, RowTrackingGrid grid, Point point)
	{
		ejh = text;
		eji = grid;
		ejj = point;
	}
}
