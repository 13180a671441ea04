/*
 * Sort is overridden with an empty body, so calling it leaves the item order unchanged.
 */
using System.Windows.Forms;

internal class NoSortListBox : ListBox
{
    protected override void Sort()
    {
    }
}
