using System.Windows.Forms;

/// <summary>
/// A plain text grid column that ColumnLayoutHelper puts in place of a designer column.
/// </summary>
public class TextBoxColumn : DataGridViewTextBoxColumn
{
}
