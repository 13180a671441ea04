using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Pairs a grid cell's position with its index in the grid.
/// </summary>
public class CellState
{
	public Point Position;
	public int Index;
	public CellState(Point e, int i)
	{
		this.Position = e;
		this.Index = i;
	}
}
