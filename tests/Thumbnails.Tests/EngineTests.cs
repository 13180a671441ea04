using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

public class EngineTests
{
	/// <summary>
	/// Default settings with a 4 x 3 grid for one clip; the sheet's name is made of hidden strings,
	/// so it is found as the newest image whose name holds the video's.
	/// </summary>
	private static string Prepare(string name)
	{
		string video = Videos.Make(name, 10);
		SettingsStore.Reset();
		SettingsStore.Load();
		AppState.Clips.Clear();
		AppState.Clips[0] = new ThumbnailEntry(video, 0);
		PlaybackState2.XTiles = 4;
		PlaybackState2.YTiles = 3;
		PlaybackState2.ThumbnailSizes = new Size[1];
		PlaybackState2.ThumbnailRecords = new VideoThumbnailsMaker.Beans.VTXBean[1];
		PlaybackState2.PlaylistEntries.Clear();
		return video;
	}

	private static Bitmap FindSheet(string video)
	{
		string folder = Path.GetDirectoryName(Videos.Folder);
		FileInfo sheet = new DirectoryInfo(folder).GetFiles(Path.GetFileName(Videos.Folder) + "*" + Path.GetFileName(video) + "*").OrderBy(file => file.LastWriteTimeUtc).LastOrDefault();
		Assert.NotNull(sheet);
		byte[] bytes = File.ReadAllBytes(sheet.FullName);
		sheet.Delete();
		return new Bitmap(new MemoryStream(bytes));
	}

	[Fact]
	public void FFmpegEngineFillsASheetWithFramesFromSpreadTimes()
	{
		string video = Prepare("ffmpeg.mp4");
		// The default design draws the watermark shipped beside the program.
		Assert.True(PlaybackState2.WaterMark);
		StringWriter console = new StringWriter();
		TextWriter standard = Console.Out;
		Console.SetOut(console);
		try
		{
			Assert.True(ThumbnailGenerator.GenerateThumbnails(video, 0, true));
		}
		finally
		{
			Console.SetOut(standard);
		}
		Assert.DoesNotContain("Cannot load watermark image", console.ToString());
		Assert.Equal(12, PlaybackState2.PlaylistEntries.Select(region => region.Bounds).Distinct().Count());
		using (Bitmap sheet = FindSheet(video))
		{
			Assert.True(sheet.Width > 4 * 100 && sheet.Height > 3 * 75);
			// Neighbouring cells show different frames of the moving test pattern.
			CaptureRegion first = (CaptureRegion)PlaybackState2.PlaylistEntries[0];
			CaptureRegion last = PlaybackState2.PlaylistEntries.Last();
			Assert.NotEqual(Checksum(sheet, first.Bounds), Checksum(sheet, last.Bounds));
		}
	}

	// A frame counts as blank when most of it is one shade, judged over the whole frame: one
	// black at the top only is not.
	[Theory]
	[InlineData(100, true)]
	[InlineData(30, false)]
	public void AFrameIsBlankWhenMostOfItIsOneShade(int blackRows, bool blank)
	{
		Bitmap frame = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
		for (int y = 0; y < 100; y++)
		{
			for (int x = 0; x < 100; x++)
			{
				frame.SetPixel(x, y, y < blackRows ? Color.Black : Color.FromArgb(x * 2, y * 2, 128));
			}
		}
		object[] arguments = { frame };
		Assert.Equal(blank, typeof(ThumbnailGenerator).GetMethod("IsMostlyBlank", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, arguments));
		frame.Dispose();
	}

	internal static long Checksum(Bitmap bitmap, Rectangle cell)
	{
		long sum = 0;
		for (int y = cell.Top + 2; y < cell.Bottom - 2; y += 3)
		{
			for (int x = cell.Left + 2; x < cell.Right - 2; x += 3)
			{
				sum = sum * 31 + bitmap.GetPixel(x, y).ToArgb();
			}
		}
		return sum;
	}
}
