/*
 * Provides a DataGridView image cell that ignores its stored integer and always displays one
 * shared image cloned from the first entry of MainForm.ToolbarIconsC. Each construction, including
 * the template built by ThumbnailColumn, replaces the static image array, so every cell of this
 * type shows whatever the latest constructor cloned. Border adjustment keeps only a right-hand
 * single line and makes the background white both normally and when selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class ThumbnailCell : DataGridViewImageCell
{
	/// <summary>
	/// Static, so all cells share it; slot 0 stays null when the image list is empty.
	/// </summary>
	private static Image[] images;

	public ThumbnailCell()
	{
		// A fresh array is allocated on each construction and replaces the one that existing cells
		// read.
		ThumbnailCell.images = new Image[1];
		if (ThumbnailCell.GetImageCount(ThumbnailCell.GetImages(MainForm.ToolbarIconsC)) > 0)
		{
			// Cloning gives the shared array its own Image object apart from the image list's
			// entry.
			ThumbnailCell.images[0] = (Image)ThumbnailCell.CloneImage(ThumbnailCell.GetImage(ThumbnailCell.GetImages(MainForm.ToolbarIconsC), 0));
		}
		// An int value type matches the DefaultNewRowValue of 0.
		ThumbnailCell.SetValueType(this, ThumbnailCell.GetTypeFromHandle(typeof(int).TypeHandle));
	}

	protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
	{
		// The same image is returned for every row, whatever the value or rowIndex; if the image
		// list was empty this is null.
		return ThumbnailCell.images[0];
	}

	public override object DefaultNewRowValue
	{
		get
		{
			// New rows start at 0, consistent with the int ValueType set in the constructor.
			return 0;
		}
	}

	public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle advancedBorderStylePlaceholder, DataGridViewAdvancedBorderStyle advancedBorderStyleInput, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
	{
		// The input style object is modified in place and returned, and the placeholder and
		// single-border flags are ignored; only the right edge stays, drawn as a column divider.
		ThumbnailCell.SetLeftBorder(advancedBorderStyleInput, DataGridViewAdvancedCellBorderStyle.None);
		ThumbnailCell.SetTopBorder(advancedBorderStyleInput, DataGridViewAdvancedCellBorderStyle.None);
		ThumbnailCell.SetRightBorder(advancedBorderStyleInput, DataGridViewAdvancedCellBorderStyle.Single);
		ThumbnailCell.SetBottomBorder(advancedBorderStyleInput, DataGridViewAdvancedCellBorderStyle.None);
		// Both colours are set on this cell's own Style on every border adjustment, so a selected
		// cell does not change colour.
		ThumbnailCell.SetBackColor(ThumbnailCell.GetCellStyle(this), Color.White);
		ThumbnailCell.SetSelectionBackColor(ThumbnailCell.GetCellStyle(this), Color.White);
		return advancedBorderStyleInput;
	}

	internal static ImageList.ImageCollection GetImages(ImageList imageList)
	{
		return imageList.Images;
	}

	internal static int GetImageCount(ImageList.ImageCollection collection)
	{
		return collection.Count;
	}

	internal static Image GetImage(ImageList.ImageCollection collection, int index)
	{
		return collection[index];
	}

	internal static object CloneImage(Image image)
	{
		return image.Clone();
	}

	internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static void SetValueType(DataGridViewCell cell, Type type)
	{
		cell.ValueType = type;
	}

	internal static void SetLeftBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Left = value;
	}

	internal static void SetTopBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Top = value;
	}

	internal static void SetRightBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
	{
		borderStyle.Right = value;
	}

	internal static void SetBottomBorder(DataGridViewAdvancedBorderStyle borderStyle, DataGridViewAdvancedCellBorderStyle value)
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
