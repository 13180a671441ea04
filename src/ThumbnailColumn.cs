/*
 * Provides an image column whose template cell is a ThumbnailCell and whose value type is int, so
 * rows hold integers while every cell paints the shared thumbnail image.
 */
using System;
using System.Windows.Forms;

public class ThumbnailColumn : DataGridViewImageColumn
{
	public ThumbnailColumn()
	{
		// Building the template cell also refreshes ThumbnailCell's shared image.
		ThumbnailColumn.SetCellTemplate(this, new ThumbnailCell());
		ThumbnailColumn.SetValueType(this, ThumbnailColumn.GetTypeFromHandle(typeof(int).TypeHandle));
	}

	internal static void SetCellTemplate(DataGridViewColumn column, DataGridViewCell cell)
	{
		column.CellTemplate = cell;
	}

	internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static void SetValueType(DataGridViewColumn column, Type type)
	{
		column.ValueType = type;
	}
}
