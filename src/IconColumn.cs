/*
 * Defines an image column whose cells hold int values but always show one icon, cloned from index
 * 3 of MainForm.ToolbarIconsB, drawn borderless on white. The column installs IconCell as its
 * template, each cell constructor refills the shared static array, and formatting ignores the
 * value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class IconColumn : DataGridViewImageColumn
{
    public IconColumn()
    {
        CellTemplate = new IconCell();
        ValueType = typeof(int);
    }
}

public class IconCell : DataGridViewImageCell
{
    /// <summary>
    /// Shared by every cell; holds one image, replaced whenever a new cell is built.
    /// </summary>
    private static Image[] ImageArray;

    public IconCell()
        :base()
    {
        ImageArray = new Image[1];
        ImageArray[0] = (Image)((MainForm.ToolbarIconsB.Images[3]).Clone());
        this.ValueType = typeof(int);
    }

    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
        // The value is ignored, so a row holding 0 or 5 shows the same icon.
        return ImageArray[0];
    }

    public override object DefaultNewRowValue
    {
        get
        {
            // New rows start at 0, matching the int value type.
            return 0;
        }
    }

    public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
    {
        // This refers to the input object itself, so the changes below alter it before it is
        // returned.
        DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyle = dataGridViewAdvancedBorderStyleInput;

        dataGridViewAdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
        // A white selection color makes selected cells look the same as unselected ones.
        this.Style.SelectionBackColor = Color.White;
        this.Style.BackColor = Color.White;
        return dataGridViewAdvancedBorderStyle;
    }
}
