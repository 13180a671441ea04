using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Pairs a grid cell's position with its state value in the grid.
/// </summary>
public class CellState
{
	public Point Position;
	public int Value;
	public CellState(Point e, int i)
	{
		this.Position = e;
		this.Value = i;
	}
}
