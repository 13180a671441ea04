using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using DirectShowLib;
using Xunit;

public class DirectShowTests
{
	/// <summary>
	/// The grab the sheet engine makes for modes 0 (VMR7) and 1 (VMR9): the graph is built, the
	/// file rendered, the position set and the graph paused; the current image is a packed DIB.
	/// </summary>
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void FrameAtTheSeekPositionComesBackAsTheVideosPicture(int mode)
	{
		string video = Videos.Make("three.mp4", 3);
		string expected = Path.Combine(Videos.Folder, "at1.5.png");
		Videos.Run("ffmpeg", "-v error -y -ss 1.5 -i \"" + video + "\" -frames:v 1 \"" + expected + "\"");
		// The graph's video window is the main window's picture box.
		MainForm.MainPictureBox = new System.Windows.Forms.PictureBox();
		ThumbnailGenerator.BuildGraph(IntPtr.Zero, mode);
		try
		{
			Assert.Equal(0, PlaybackState2.FilterGraph.RenderFile(video, null));
			int width = 0, height = 0, aspectWidth = 0, aspectHeight = 0;
			int hr = mode == 0 ? ThumbnailGenerator.GetVmr7VideoSize(PlaybackState2.WindowlessControl, ref width, ref height, ref aspectWidth, ref aspectHeight) : ThumbnailGenerator.GetVmr9VideoSize(PlaybackState2.WindowlessControl9, ref width, ref height, ref aspectWidth, ref aspectHeight);
			Assert.Equal(0, hr);
			Assert.Equal(new Size(320, 240), new Size(width, height));
			PlaybackState2.MediaPositionControl.put_CurrentPosition(1.5);
			PlaybackState2.MediaControl.Pause();
			EventCode code;
			IntPtr first, second;
			int tries = 0;
			do
			{
				PlaybackState2.MediaEventSource.GetEvent(out code, out first, out second, 1000);
			}
			while (code != EventCode.Paused && ++tries < 10);
			IntPtr dib;
			Assert.Equal(0, mode == 0 ? PlaybackState2.WindowlessControl.GetCurrentImage(out dib) : PlaybackState2.WindowlessControl9.GetCurrentImage(out dib));
			BitmapInfoHeader header = (BitmapInfoHeader)Marshal.PtrToStructure(dib, typeof(BitmapInfoHeader));
			using (Bitmap frame = new Bitmap(320, 240, 320 * 4, System.Drawing.Imaging.PixelFormat.Format32bppRgb, dib + header.Size))
			using (Bitmap reference = new Bitmap(expected))
			{
				// The DIB is bottom-up: its first row is the picture's last.
				long difference = 0;
				for (int y = 0; y < 240; y += 8)
				{
					for (int x = 0; x < 320; x += 8)
					{
						Color got = frame.GetPixel(x, 239 - y), want = reference.GetPixel(x, y);
						difference += Math.Abs(got.R - want.R) + Math.Abs(got.G - want.G) + Math.Abs(got.B - want.B);
					}
				}
				Assert.True(difference / (40 * 30 * 3) < 3, "mean difference " + difference / (40 * 30 * 3));
			}
			Marshal.FreeCoTaskMem(dib);
		}
		finally
		{
			ThumbnailGenerator.ReleaseGraph();
		}
	}
}
