/*
 * Supplies a grid column whose cells draw one of five cloned toolbar icons, chosen by a long
 * status value read from another cell of the same row. The column installs the custom cell as its
 * template. Each cell constructor rebuilds a static image array shared by all cells, and
 * formatting maps status values 0 through 4 to its slots. Borders are removed and backgrounds kept
 * white, so the icon sits on a plain cell.
 */
using System.ComponentModel;
using System.Windows.Forms;

public class StatusImageColumn : DataGridViewImageColumn
{
    public StatusImageColumn()
    {
        // Every cell the grid creates for this column is cloned from this template.
        this.CellTemplate = new StatusImageCell3();
        base.ValueType = typeof(int);
    }
}

public class StatusImageCell3 : DataGridViewImageCell
{
    /// <summary>
    /// Static, so all instances share one array, filled by whichever constructor ran last.
    /// </summary>
    private static System.Drawing.Image[] diImage;
    
    public StatusImageCell3()
    {
        // Slots stay null when the matching image list is empty, so those statuses draw no image.
        diImage = new System.Drawing.Image[5];

        if (MainForm.ToolbarIconsA.Images.Count > 0)
        {                
            // Clone gives the array its own image copies rather than references to the image
            // list's images.
            diImage[0] = (System.Drawing.Image)MainForm.ToolbarIconsA.Images[0].Clone();                
        }

        if (MainForm.ToolbarIconsB.Images.Count > 0)
        {
            diImage[1] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[9].Clone();
            diImage[2] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[10].Clone();
            diImage[3] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[4].Clone();
            diImage[4] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[11].Clone();
        }

        base.ValueType = typeof(int);
    }
    
    /// <summary>
    /// Reads the row's progress cell rather than this cell's value; the casts need that value to
    /// be a boxed long, since unboxing an int or another type throws.
    /// </summary>
    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {           
        // A null status skips every branch and falls through to slot 0. For example, a stored 3L
        // returns diImage[3].
        if (MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gl<string>(573264755u)].Value != null)
        {                
            if ((long)MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gl<string>(573264755u)].Value == (long)0)
            {
                return diImage[0];
            }
            else if ((long)MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gl<string>(573264755u)].Value == (long)1)
            {
                return diImage[1];
            }
            else if ((long)MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gl<string>(573264755u)].Value == (long)2)
            {
                return diImage[2];
            }
            else if ((long)MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gl<string>(573264755u)].Value == (long)3)
            {
                return diImage[3];
            }
            else if ((long)MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gl<string>(573264755u)].Value == (long)4)
            {
                return diImage[4];
            }
            else
            {
                // A value outside 0 to 4, such as 7L, gets no image and a white background,
                // leaving the cell blank.
                base.Style.BackColor = System.Drawing.Color.White;
                return null;
            }
        }            
        return diImage[0];
    }

    public override object DefaultNewRowValue
    {
        get
        {
            // New rows start at 0 as a boxed int, which matches the column's int ValueType.
            return 0;
        }
    }

    public override System.Windows.Forms.DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(System.Windows.Forms.DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, System.Windows.Forms.DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)        {
        // All four borders of the incoming style are cleared and that same object is returned; the
        // placeholder argument is not used.
        dataGridViewAdvancedBorderStyleInput.Left = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStyleInput.Top = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStyleInput.Right = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStyleInput.Bottom = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        base.Style.BackColor = System.Drawing.Color.White;
        // Matching the selection color to the background keeps selected rows from highlighting
        // this cell.
        base.Style.SelectionBackColor = System.Drawing.Color.White;
        return dataGridViewAdvancedBorderStyleInput;
    }
}
