/// <summary>
/// Shows a status icon by mapping a numeric status, read from another cell of the same row in
/// MainForm.ActiveGrid, onto one of five images copied from MainForm.ToolbarIconsB. The constructor
/// fills a static image array shared by every cell of this type, so each new cell replaces the
/// array all cells use. GetFormattedValue picks the image at paint time. AdjustCellBorderStyle
/// removes the borders and forces a white background, so the icon sits on a plain field.
/// </summary>
public class StatusImageCell2 : System.Windows.Forms.DataGridViewImageCell
{
    private static System.Drawing.Image[] statusImages;

    public StatusImageCell2()
    {
        // If the image list is empty, all five slots stay null and every status draws no image.
        statusImages = new System.Drawing.Image[5];
        if (MainForm.ToolbarIconsB.Images.Count > 0)
        {
            // Slots 0 to 2 take list images 0 to 2, and slots 3 and 4 take list images 12 and 13,
            // so a non-empty list needs at least 14 images.
            statusImages[0] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[0].Clone();
            statusImages[1] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[1].Clone();
            statusImages[2] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[2].Clone();
            statusImages[3] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[12].Clone();
            statusImages[4] = (System.Drawing.Image)MainForm.ToolbarIconsB.Images[13].Clone();
        }
        this.ValueType = typeof(int);
    }

    protected override object GetFormattedValue(object value, int rowIndex, ref System.Windows.Forms.DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.Windows.Forms.DataGridViewDataErrorContexts context)
    {
        // The cell's own value is not read; the status comes from this row's cell in the column
        // whose name the call returns. A null status falls through to slot 0.
        if(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value != null)
        {
            // Statuses 0 and 3 share slot 0, 1 maps to slot 1, 4 to slot 2, 2 to slot 3 and 5 to
            // slot 4; for example a value of "4" converts to 4L and returns slot 2.
            if(System.Convert.ToInt64(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value) == 0L)
            {
                return statusImages[0];
            }
            if(System.Convert.ToInt64(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value) == 3L)
            {
                return statusImages[0];
            }
            if(System.Convert.ToInt64(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value) == 1L)
            {
                return statusImages[1];
            }
            if(System.Convert.ToInt64(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value) == 4L)
            {
                return statusImages[2];
            }
            if(System.Convert.ToInt64(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value) == 2L)
            {
                return statusImages[3];
            }
            if(System.Convert.ToInt64(MainForm.ActiveGrid.Rows[rowIndex].Cells[Module1.gn<string>(1002283872u)].Value) == 5L)
            {
                return statusImages[4];
            }
            // Any other status draws no image and sets the cell background to white.
            this.Style.BackColor = System.Drawing.Color.White;
            return null;
        }
        return statusImages[0];
    }

    public override object DefaultNewRowValue
    {
        get
        {
            // New rows start at status 0, an int matching the ValueType set in the constructor.
            return 0;
        }
    }

    public override System.Windows.Forms.DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(System.Windows.Forms.DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, System.Windows.Forms.DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
    {
        // Setting all four sides to None and returning the placeholder removes every border of the
        // cell.
        dataGridViewAdvancedBorderStylePlaceholder.Left = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStylePlaceholder.Top = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStylePlaceholder.Right = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStylePlaceholder.Bottom = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
        this.Style.BackColor = System.Drawing.Color.White;
        // Matching the selection color to the normal color keeps a selected cell from looking
        // highlighted.
        this.Style.SelectionBackColor = System.Drawing.Color.White;
        return dataGridViewAdvancedBorderStylePlaceholder;
    }
}
