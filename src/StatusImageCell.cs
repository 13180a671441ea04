/*
 * Provides a grid image cell that shows one of two status icons per row, chosen from a value held
 * in another, named column of the main form's active grid. The constructor copies one icon from
 * each of two toolbar image lists into a static array that every instance shares. The formatting
 * override reads the named cell in the same row to pick between them. The border override removes
 * all four borders and paints the cell white, also when it is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class StatusImageCell : DataGridViewImageCell
{
	/// <summary>
	/// Slot 0 is the default icon and slot 1 the flagged icon. Because the array is static, each
	/// new cell rebuilds it, so every cell draws with the icons from the latest construction.
	/// </summary>
	private static Image[] images;

	public StatusImageCell()
	{
		images = new Image[2];
		// An empty image list leaves its slot null, so that icon draws as nothing.
		if (GetImageCount(GetImages(MainForm.ToolbarIconsA)) > 0)
		{
			images[0] = (Image)CloneImage(GetImageAt(GetImages(MainForm.ToolbarIconsA), 2));
		}
		if (GetImageCount(GetImages(MainForm.ToolbarIconsB)) > 0)
		{
			images[1] = (Image)CloneImage(GetImageAt(GetImages(MainForm.ToolbarIconsB), 7));
		}
		// An int value type matches the default of 0 given to new rows below.
		SetValueType(this, ToType(typeof(int).TypeHandle));
	}

	protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
	{
		// The incoming value is not used; the icon depends only on the named cell in row rowIndex
		// of MainForm.ActiveGrid. A null there gives slot 0.
		if (GetCellValue(GetCellByName(GetCells(GetRow(GetRows(MainForm.ActiveGrid), rowIndex)), Module1.gk<string>(1571793268u))) != null)
		{
			// The cast unboxes, so the stored value must be a boxed long, or an
			// InvalidCastException follows. Any non-zero value, such as 1, picks slot 1, while 0
			// picks slot 0.
			if ((long)GetCellValue(GetCellByName(GetCells(GetRow(GetRows(MainForm.ActiveGrid), rowIndex)), Module1.gk<string>(1571793268u))) != 0L)
			{
				return images[1];
			}
			return images[0];
		}
		return images[0];
	}

	public override object DefaultNewRowValue => 0;

	public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
	{
		// The placeholder is filled in and returned, so the input border style has no effect and
		// every side is drawn with no border.
		ClearLeftBorder(dataGridViewAdvancedBorderStylePlaceholder, DataGridViewAdvancedCellBorderStyle.None);
		ClearTopBorder(dataGridViewAdvancedBorderStylePlaceholder, DataGridViewAdvancedCellBorderStyle.None);
		ClearRightBorder(dataGridViewAdvancedBorderStylePlaceholder, DataGridViewAdvancedCellBorderStyle.None);
		ClearBottomBorder(dataGridViewAdvancedBorderStylePlaceholder, DataGridViewAdvancedCellBorderStyle.None);
		SetBackColor(GetCellStyle(this), Color.White);
		// Giving the selection the same white as the background means a selected cell looks the
		// same as an unselected one.
		SetSelectionBackColor(GetCellStyle(this), Color.White);
		return dataGridViewAdvancedBorderStylePlaceholder;
	}

	/// <summary>
	/// This and the remaining members each wrap a single framework property read or write, with no
	/// checks of their own.
	/// </summary>
	internal static ImageList.ImageCollection GetImages(ImageList imageList)
	{
		return imageList.Images;
	}

	internal static int GetImageCount(ImageList.ImageCollection collection)
	{
		return collection.Count;
	}

	internal static Image GetImageAt(ImageList.ImageCollection collection, int index)
	{
		return collection[index];
	}

	internal static object CloneImage(Image image)
	{
		return image.Clone();
	}

	internal static Type ToType(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static void SetValueType(DataGridViewCell cell, Type type)
	{
		cell.ValueType = type;
	}

	internal static DataGridViewRowCollection GetRows(DataGridView grid)
	{
		return grid.Rows;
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

	internal static void ClearLeftBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Left = value;
	}

	internal static void ClearTopBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Top = value;
	}

	internal static void ClearRightBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Right = value;
	}

	internal static void ClearBottomBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Bottom = value;
	}

	internal static DataGridViewCellStyle GetCellStyle(DataGridViewCell cell)
	{
		return cell.Style;
	}

	internal static void SetBackColor(DataGridViewCellStyle style, Color color)
	{
		style.BackColor = color;
	}

	internal static void SetSelectionBackColor(DataGridViewCellStyle style, Color color)
	{
		style.SelectionBackColor = color;
	}
}
