using System.Windows.Forms;

/// <summary>
/// Grid column whose cells are StatusImageCells, each showing one of two icons for its row.
/// </summary>
public class IntImageColumn : DataGridViewImageColumn
{
	public IntImageColumn()
	{
		base.CellTemplate = new StatusImageCell();
		ValueType = typeof(int);
	}
}
