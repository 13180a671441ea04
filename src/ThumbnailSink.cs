using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The animated GIF writer. Frames are kept in a FrameCollection until Finish, which writes the
/// file: each frame gets its own colour table and its pixels go through GifLzwEncoder. A frame's
/// delay is kept as the fraction OffsetX / OffsetY seconds.
/// </summary>
public class ThumbnailSink
{
	private FrameCollection frames = new FrameCollection();

	private string outputPath;

	// -1 writes no loop extension (play once), 0 loops forever, n loops n times.
	private int repeat = -1;

	// in milliseconds
	private int delay;

	/// <summary>
	/// Sets the file that Finish writes.
	/// </summary>
	public void Start(string file)
	{
		frames.Dispose();
		outputPath = file;
	}

	public void Open(string file)
	{
		Start(file);
	}

	public void SetTitle(string file)
	{
		Start(file);
	}

	public void SetRepeat(int iter)
	{
		repeat = iter;
	}

	public void SetPage(int iter)
	{
		SetRepeat(iter);
	}

	public void SetProgress(int iter)
	{
		SetRepeat(iter);
	}

	/// <summary>
	/// The delay in milliseconds before the frames added after this call.
	/// </summary>
	public void SetTitle(int ms)
	{
		delay = ms;
	}

	public void SetCaption(int ms)
	{
		SetTitle(ms);
	}

	/// <summary>
	/// Copies the bitmap, since callers reuse theirs for the next frame.
	/// </summary>
	public void AddFrame(Bitmap image)
	{
		frames.AddFrame(new Bitmap(image), delay, 1000);
	}

	public void Add(Bitmap image)
	{
		AddFrame(image);
	}

	/// <summary>
	/// Writes the GIF with the frames added since Start, then releases them. Nothing is written
	/// without a file or frames.
	/// </summary>
	public void Finish()
	{
		try
		{
			if (outputPath != null && frames.Count > 0)
			{
				WriteFile(outputPath);
			}
		}
		finally
		{
			ReleaseFrames();
		}
	}

	public void Complete()
	{
		Finish();
	}

	/// <summary>
	/// Drops the frames and the file without writing anything.
	/// </summary>
	public void ReleaseFrames()
	{
		frames.Dispose();
		outputPath = null;
	}

	private void WriteFile(string path)
	{
		int width = 0;
		int height = 0;
		for (int i = 0; i < frames.Count; i++)
		{
			width = Math.Max(width, frames[i].Image.Width);
			height = Math.Max(height, frames[i].Image.Height);
		}
		using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
		{
			WriteString(stream, "GIF89a");
			// logical screen: no global colour table
			WriteShort(stream, width);
			WriteShort(stream, height);
			stream.WriteByte(0);
			stream.WriteByte(0);
			stream.WriteByte(0);
			if (repeat >= 0)
			{
				stream.WriteByte(0x21);
				stream.WriteByte(0xff);
				stream.WriteByte(11);
				WriteString(stream, "NETSCAPE2.0");
				stream.WriteByte(3);
				stream.WriteByte(1);
				WriteShort(stream, repeat);
				stream.WriteByte(0);
			}
			for (int i = 0; i < frames.Count; i++)
			{
				WriteFrame(stream, frames[i]);
			}
			stream.WriteByte(0x3b);
		}
	}

	private static void WriteFrame(Stream stream, Frame frame)
	{
		Bitmap image = frame.Image;
		int width = image.Width;
		int height = image.Height;
		byte[] indexes = new byte[width * height];
		byte[] palette = BuildPalette(image, indexes);
		int colorDepth = 1;
		while ((1 << colorDepth) * 3 < palette.Length)
		{
			colorDepth++;
		}
		// graphic control extension: the delay in hundredths of a second
		stream.WriteByte(0x21);
		stream.WriteByte(0xf9);
		stream.WriteByte(4);
		stream.WriteByte(0);
		WriteShort(stream, frame.OffsetY == 0 ? 0 : frame.OffsetX * 100 / frame.OffsetY);
		stream.WriteByte(0);
		stream.WriteByte(0);
		// image descriptor with a local colour table
		stream.WriteByte(0x2c);
		WriteShort(stream, 0);
		WriteShort(stream, 0);
		WriteShort(stream, width);
		WriteShort(stream, height);
		stream.WriteByte((byte)(0x80 | (colorDepth - 1)));
		stream.Write(palette, 0, palette.Length);
		stream.Write(new byte[(1 << colorDepth) * 3 - palette.Length], 0, (1 << colorDepth) * 3 - palette.Length);
		new GifLzwEncoder(width, height, indexes, colorDepth).WriteImageData(stream);
	}

	/// <summary>
	/// Median cut over colours reduced to 5 bits a channel: fills indexes with each pixel's
	/// palette entry and returns the palette (3 bytes an entry, at most 256 entries).
	/// </summary>
	private static byte[] BuildPalette(Bitmap image, byte[] indexes)
	{
		int width = image.Width;
		int height = image.Height;
		int[] pixels = new int[width * height];
		BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
		try
		{
			for (int y = 0; y < height; y++)
			{
				Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), pixels, y * width, width);
			}
		}
		finally
		{
			image.UnlockBits(data);
		}
		int[] counts = new int[32768];
		long[] sums = new long[32768 * 3];
		for (int i = 0; i < pixels.Length; i++)
		{
			int key = Key(pixels[i]);
			counts[key]++;
			sums[key * 3] += (pixels[i] >> 16) & 0xff;
			sums[key * 3 + 1] += (pixels[i] >> 8) & 0xff;
			sums[key * 3 + 2] += pixels[i] & 0xff;
		}
		List<int> keys = new List<int>();
		for (int key = 0; key < counts.Length; key++)
		{
			if (counts[key] > 0)
			{
				keys.Add(key);
			}
		}
		// boxes are ranges [start, end) of keys
		List<int[]> boxes = new List<int[]>();
		boxes.Add(new int[] { 0, keys.Count });
		while (boxes.Count < 256)
		{
			int best = -1;
			int bestRange = 0;
			int bestShift = 0;
			for (int b = 0; b < boxes.Count; b++)
			{
				if (boxes[b][1] - boxes[b][0] < 2)
				{
					continue;
				}
				for (int shift = 0; shift <= 10; shift += 5)
				{
					int min = 31;
					int max = 0;
					for (int k = boxes[b][0]; k < boxes[b][1]; k++)
					{
						int value = (keys[k] >> shift) & 31;
						min = Math.Min(min, value);
						max = Math.Max(max, value);
					}
					if (max - min > bestRange)
					{
						best = b;
						bestRange = max - min;
						bestShift = shift;
					}
				}
			}
			if (best < 0)
			{
				break;
			}
			int start = boxes[best][0];
			int end = boxes[best][1];
			int sortShift = bestShift;
			keys.Sort(start, end - start, Comparer<int>.Create((a, c) => ((a >> sortShift) & 31).CompareTo((c >> sortShift) & 31)));
			long total = 0;
			for (int k = start; k < end; k++)
			{
				total += counts[keys[k]];
			}
			// split where half of the box's pixels lie below, keeping both halves non-empty
			int split = start + 1;
			long below = counts[keys[start]];
			while (split < end - 1 && below * 2 < total)
			{
				below += counts[keys[split]];
				split++;
			}
			boxes[best] = new int[] { start, split };
			boxes.Add(new int[] { split, end });
		}
		byte[] palette = new byte[boxes.Count * 3];
		int[] map = new int[32768];
		for (int b = 0; b < boxes.Count; b++)
		{
			long r = 0, g = 0, bl = 0, n = 0;
			for (int k = boxes[b][0]; k < boxes[b][1]; k++)
			{
				int key = keys[k];
				r += sums[key * 3];
				g += sums[key * 3 + 1];
				bl += sums[key * 3 + 2];
				n += counts[key];
				map[key] = b;
			}
			if (n > 0)
			{
				palette[b * 3] = (byte)(r / n);
				palette[b * 3 + 1] = (byte)(g / n);
				palette[b * 3 + 2] = (byte)(bl / n);
			}
		}
		for (int i = 0; i < pixels.Length; i++)
		{
			indexes[i] = (byte)map[Key(pixels[i])];
		}
		return palette;
	}

	private static int Key(int argb)
	{
		return ((argb >> 9) & 0x7c00) | ((argb >> 6) & 0x3e0) | ((argb >> 3) & 0x1f);
	}

	private static void WriteShort(Stream stream, int value)
	{
		stream.WriteByte((byte)(value & 0xff));
		stream.WriteByte((byte)((value >> 8) & 0xff));
	}

	private static void WriteString(Stream stream, string text)
	{
		foreach (char c in text)
		{
			stream.WriteByte((byte)c);
		}
	}
}
