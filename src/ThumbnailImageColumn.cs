/*
 * Image grid column whose cells come from StatusImageCell2 and whose values are ints.
 */
using System;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public class ThumbnailImageColumn : DataGridViewImageColumn
{
    public ThumbnailImageColumn()
    {
        this.CellTemplate = new StatusImageCell2();
        this.ValueType = typeof(int);
    }
}
