using System.Windows.Forms;

/// <summary>
/// The folder tree of FolderPickerForm, painted through a buffer so expanding large folders does
/// not flicker.
/// </summary>
public class DoubleBufferedTreeView : TreeView
{
	public DoubleBufferedTreeView()
	{
		DoubleBuffered = true;
	}
}
