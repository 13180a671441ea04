using System;
using System.Drawing;
using System.IO;

/// <summary>
/// Reads an image file's pixel size.
/// </summary>
public static class ImageSizer
{
	/// <summary>
	/// Reads the size from the file's header without decoding the pixels.
	/// </summary>
	public static Size GetImageSize(string path)
	{
		using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		using (Image image = Image.FromStream(stream, false, false))
		{
			return image.Size;
		}
	}
}
