/*
 * Holds an image's raw bytes in a MemoryStream alongside a thumbnail, caption and selection flag,
 * all plain properties with no checks.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public class ImageItem
{
	public MemoryStream Data
	{
		get
		{
			return this.data;
		}
		set
		{
			this.data = value;
		}
	}

	public Image Thumbnail
	{
		get
		{
			return this.thumbnail;
		}
		set
		{
			this.thumbnail = value;
		}
	}

	public string Caption
	{
		get
		{
			return this.caption;
		}
		set
		{
			this.caption = value;
		}
	}

	public bool IsSelected
	{
		get
		{
			return this.isSelected;
		}
		set
		{
			this.isSelected = value;
		}
	}

	/// <summary>
	/// Leaves the stream, image and caption null and the item unselected.
	/// </summary>
	public ImageItem()
	{
	}

	private MemoryStream data;

	private Image thumbnail;

	private string caption;

	private bool isSelected;
}
