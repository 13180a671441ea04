using System;
using System.Collections;
using System.Drawing;
using System.IO;
using VideoThumbnailsMaker.Beans;
using Xunit;

public class MediaTests
{
	[Fact]
	public void ThumbnailWriterReadsDurationAndSizeOfAVideo()
	{
		FileEntry2 entry = new FileEntry2(Videos.Make("three.mp4", 3));
		new ThumbnailWriter().Load(entry);
		// Precision 1 rounds both values to one decimal: 3.04 passes, 3.06 fails.
		Assert.Equal(3.0, entry.Duration.TotalSeconds, 1);
		Assert.Equal(320, entry.Index);
		Assert.Equal(240, entry.Count);
	}

	[Fact]
	public void ThumbnailWriterLeavesAFileThatIsNoVideoEmpty()
	{
		string path = Path.Combine(Videos.Folder, "notes.mp4");
		// Text under a video extension: Load must not throw, and it leaves Index and Duration at
		// zero.
		File.WriteAllText(path, "not a video");
		FileEntry2 entry = new FileEntry2(path);
		new ThumbnailWriter().Load(entry);
		Assert.Equal(0, entry.Index);
		Assert.Equal(TimeSpan.Zero, entry.Duration);
	}

	[Fact]
	public void MediaInfoReaderReadsTheVideoWidth()
	{
		string path = Videos.Make("three.mp4", 3);
		Assert.NotEqual(0, PlaybackState2.FrameAnalyzer.Open(path));
		Assert.Equal("320", PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, "Width", InfoKind.Text, InfoKind.Name));
		PlaybackState2.FrameAnalyzer.Close();
	}

	[Fact]
	public void AnimatedGifHoldsTheFramesAdded()
	{
		string path = Path.Combine(Videos.Folder, "anim.gif");
		ThumbnailSink sink = new ThumbnailSink();
		sink.Start(path);
		sink.SetRepeat(0);
		sink.SetTitle(200);
		Color[] colors = { Color.Red, Color.Lime, Color.Blue };
		foreach (Color color in colors)
		{
			Bitmap frame = new Bitmap(40, 30);
			using (Graphics graphics = Graphics.FromImage(frame))
			{
				graphics.Clear(color);
			}
			sink.AddFrame(frame);
		}
		sink.Finish();
		// -count_frames decodes every frame, so nb_read_frames counts the three added; csv=p=0
		// prints width,height,count bare.
		string frames = Videos.Run("ffprobe", "-v error -count_frames -select_streams v:0 -show_entries stream=nb_read_frames,width,height -of csv=p=0 \"" + path + "\"");
		Assert.Equal("40,30,3", frames.Trim());
		// The second frame decodes as the colour it was given.
		Videos.Run("ffmpeg", "-v error -y -i \"" + path + "\" -vsync 0 \"" + Path.Combine(Videos.Folder, "anim%d.png") + "\"");
		// -vsync 0 writes each frame once and %d counts from 1, so anim2.png is the Lime frame;
		// the loose bounds allow for palette rounding.
		using (Bitmap decoded = new Bitmap(Path.Combine(Videos.Folder, "anim2.png")))
		{
			Color pixel = decoded.GetPixel(20, 15);
			Assert.True(pixel.G > 200 && pixel.R < 60 && pixel.B < 60, pixel.ToString());
		}
	}

	[Fact]
	public void SheetRecordComesBackFromTheBytesAfterTheImage()
	{
		string path = Path.Combine(Videos.Folder, "record.bin");
		VTXBean bean = new VTXBean(new ArrayList { "/videos/a.mp4" }, 2);
		int length;
		using (FileStream stream = File.Create(path))
		{
			// Three leading bytes sit before the record, so loading must start at the seek
			// position, not at offset 0.
			stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
			length = bean.AppendBeanToStream(stream);
		}
		Assert.True(length > 0);
		using (FileStream stream = File.OpenRead(path))
		{
			stream.Seek(3, SeekOrigin.Begin);
			VTXBean loaded = VTXBean.LoadBeanFromStream(stream, length);
			Assert.Equal("/videos/a.mp4", loaded.collection[0]);
		}
	}
}
