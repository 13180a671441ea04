using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using VideoThumbnailsMaker.Beans;

/// <summary>
/// Gathers one file's animated tile: the sheet's record (Current), the tile's place on the sheet
/// (Bounds) and the tile's frames (fle, also read as Entries). AddEntry, InsertEntry and
/// UpdateEntry write the animated sheet for the three animation formats; Close releases what was
/// gathered for the next file.
/// </summary>
public class LayoutSettings2
{
	public List<Bitmap> fle = new List<Bitmap>();

	public VTXBean Current;

	public Rectangle Bounds;

	public List<Bitmap> Entries
	{
		get
		{
			return fle;
		}
	}

	public void AddEntry(int index)
	{
		WriteAnimation(index);
	}

	public void InsertEntry(int index)
	{
		WriteAnimation(index);
	}

	public void UpdateEntry(int index)
	{
		WriteAnimation(index);
	}

	public void Close()
	{
		foreach (Bitmap frame in fle)
		{
			frame.Dispose();
		}
		fle.Clear();
		Current = null;
		Bounds = Rectangle.Empty;
	}

	/// <summary>
	/// Writes the clip's sheet (its ExtraInfo path) again as an animated PNG: the plain sheet as the
	/// hidden first frame, then the sheet with each gathered frame drawn into Bounds, 20 frames a
	/// second, and the sheet's record after the image data as SaveThumbnail appends it. The
	/// animation is made in a temporary file, so a failed encoder leaves the sheet as it was.
	/// </summary>
	private void WriteAnimation(int index)
	{
		string sheetPath = AppState.Clips[index].ExtraInfo;
		if (sheetPath == null || !File.Exists(sheetPath) || fle.Count == 0)
		{
			return;
		}
		string output = Path.ChangeExtension(sheetPath, ".png");
		string temporary = Path.GetTempFileName();
		FrameCollection frames = new FrameCollection();
		bool written = false;
		try
		{
			Bitmap sheet;
			using (FileStream stream = new FileStream(sheetPath, FileMode.Open, FileAccess.Read))
			{
				sheet = new Bitmap(stream);
			}
			frames.AddFrame(new Bitmap(sheet), 1, 20);
			foreach (Bitmap frame in fle)
			{
				Bitmap page = new Bitmap(sheet);
				using (Graphics graphics = Graphics.FromImage(page))
				{
					graphics.DrawImage(frame, Bounds);
				}
				frames.AddFrame(page, 1, 20);
			}
			sheet.Dispose();
			frames.SaveAnimation(temporary, true, true, ref written);
		}
		catch (Exception)
		{
			// The native encoder's library could not be loaded: the sheet stays as it was.
		}
		frames.Dispose();
		if (written)
		{
			File.Copy(temporary, output, true);
			if (Current != null)
			{
				using (FileStream stream = new FileStream(output, FileMode.Append, FileAccess.Write))
				{
					byte[] marker = Encoding.UTF8.GetBytes("@L_FP_V2@".ToCharArray(), 0, 8);
					stream.Write(marker, 0, marker.Length);
					int beanSize = Current.AppendBeanToStream(stream);
					byte[] sizeTag = Encoding.UTF8.GetBytes("@S" + beanSize.ToString() + "@");
					stream.Write(sizeTag, 0, sizeTag.Length);
				}
			}
		}
		try
		{
			File.Delete(temporary);
		}
		catch
		{
		}
	}
}
