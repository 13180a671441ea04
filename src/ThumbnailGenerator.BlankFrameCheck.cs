/*
 * Judges whether a bitmap is nearly uniform by sampling every second pixel of every second row,
 * averaging each pixel's three bytes into a gray level and histogramming the levels; it reports
 * blank when one level, or three neighbouring levels, exceed 80% or 70% of samples.
 */
using System.Drawing;
using System.Drawing.Imaging;

public partial class ThumbnailGenerator
{
	private static unsafe bool IsMostlyBlank(ref Bitmap e)
	{
		// Locking as 24bpp RGB makes each pixel exactly three bytes, which the offset arithmetic
		// below relies on.
		BitmapData bitmapData = e.LockBits(new Rectangle(0, 0, GetImageWidth(e), GetImageHeight(e)), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
		long samples = 0L;
		long sum = 0L;
		int levels = 256;
		long[] histogram = new long[levels];
		byte* ptr = (byte*)(void*)bitmapData.Scan0;
		for (int row = 0; row < bitmapData.Height; row += 2)
		{
			for (int column = 0; column < bitmapData.Width; column += 2)
			{
				ptr = (byte*)(void*)bitmapData.Scan0 + row * bitmapData.Stride + column * 3;
				sum = 0L;
				sum += *ptr;
				sum += *(ptr + 1);
				sum += *(ptr + 2);
				samples++;
				// Integer division truncates, e.g. bytes 10, 20, 31 give 61 / 3 = 20, so the index
				// always stays within 0–255.
				sum = sum / 3L;
				histogram[sum]++;
				ptr += 3;
			}
			ptr += bitmapData.Stride - bitmapData.Width * 3;
		}
		e.UnlockBits(bitmapData);
		for (int level = 0; level < levels; level++)
		{
			if (histogram[level] * 1.0 / samples > 0.8)
			{
				return true;
			}
		}
		for (int level = 0; level < levels - 2; level++)
		{
			if ((histogram[level] + histogram[level + 1] + histogram[level + 2]) * 1.0 / samples > 0.7)
			{
				return true;
			}
		}
		return false;
	}
}
