/*
 * Provides a DataGridView image column whose cells show one of two toolbar icons per row.
 * ImageColumn installs IntImageCell as its template. Each IntImageCell copies icon 1 of
 * ToolbarIconsA and icon 8 of ToolbarIconsB into a static array shared by all cells.
 * GetFormattedValue picks between them from another cell in the same row of MainForm.ActiveGrid,
 * and borders are removed with white backgrounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

public class ImageColumn : DataGridViewImageColumn
{
	public ImageColumn() 
	{
		base.CellTemplate = new IntImageCell();
		ValueType = typeof(int);
	}
}

public class IntImageCell : DataGridViewImageCell
{
	/// <summary>
	/// The array is static, so each new cell replaces it and every cell shows the latest copies.
	/// </summary>
	static Image[] stored_images;

	public IntImageCell() : base()
	{
		stored_images = new Image[2];

		// A slot stays null when its image list is empty.
		if ( MainForm.ToolbarIconsA.Images.Count > 0 )
		{
			stored_images[0] = (Image) MainForm.ToolbarIconsA.Images[1].Clone();
		}
		if ( MainForm.ToolbarIconsB.Images.Count > 0 )
		{
			stored_images[1] = (Image) MainForm.ToolbarIconsB.Images[8].Clone();
		}

		ValueType = typeof(int);
	}

	protected override object GetFormattedValue( object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context ) 
	{
		// The cell's own int value is ignored. A true value in the other cell shows the second
		// icon, while false or null shows the first.
		if ( MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(2142688343u)].Value != null )
		{
			return (bool) MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(2142688343u)].Value ? stored_images[1] : stored_images[0];
		}
		return stored_images[0];
	}

	public override object DefaultNewRowValue 
	{
		get 
		{
			// New rows start at 0, matching the int ValueType.
			return 0;
		}
	}

	public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle( DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow ) 
	{
		dataGridViewAdvancedBorderStyleInput.Left = DataGridViewAdvancedCellBorderStyle.None;
		dataGridViewAdvancedBorderStyleInput.Top = DataGridViewAdvancedCellBorderStyle.None;
		dataGridViewAdvancedBorderStyleInput.Right = DataGridViewAdvancedCellBorderStyle.None;
		dataGridViewAdvancedBorderStyleInput.Bottom = DataGridViewAdvancedCellBorderStyle.None;
		
		// Making the selection color white as well keeps selected rows from highlighting the icon.
		base.Style.BackColor = Color.White;
		base.Style.SelectionBackColor = Color.White;
		
		return dataGridViewAdvancedBorderStyleInput;
	}
}
