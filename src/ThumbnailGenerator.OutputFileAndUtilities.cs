/*
 * Releases FFmpeg native resources, finds a GDI+ image encoder, reports progress to a pipe or the
 * console, fades a bitmap's alpha, and works out whether a video's thumbnail output already
 * exists. The progress and output methods read and write shared static state in PlaybackState2,
 * FeatureFlags and AppState.Clips instead of passing results back. ResolveOutputFile builds the
 * target folder and base name first, then hands them to ResolveEntryPath and checks the resulting
 * path on disk.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DirectShowLib;
using FFmpeg.AutoGen;

using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// The attribute lets these empty catch blocks also catch corrupted-state exceptions such as
	/// access violations on .NET Framework. Each pointer is checked for null and freed inside its
	/// own try, so one failing call does not stop the rest. Buffers, scaler and frame go first,
	/// then the codec context, and the format context last.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	public unsafe static void DisposeNativeHandles(ref AVFormatContext** ptr, ref AVCodecContext* ptr2, ref SwsContext* ptr3, ref AVPicture* ptr4, ref sbyte* ptr5, ref AVFrame* ptr6)
	{
		if ((IntPtr)((void*)ptr4) != IntPtr.Zero)
		{
			try
			{
				ffmpeg.av_free((void*)ptr4);
			}
			catch
			{
			}
		}
		if ((IntPtr)((void*)ptr5) != IntPtr.Zero)
		{
			try
			{
				ffmpeg.av_free((void*)ptr5);
			}
			catch
			{
			}
		}
		if ((IntPtr)((void*)ptr3) != IntPtr.Zero)
		{
			try
			{
				ffmpeg.sws_freeContext(ptr3);
			}
			catch
			{
			}
		}
		if ((IntPtr)((void*)ptr6) != IntPtr.Zero)
		{
			try
			{
				ffmpeg.av_free((void*)ptr6);
			}
			catch
			{
			}
		}
		if ((IntPtr)((void*)ptr2) != IntPtr.Zero)
		{
			try
			{
				ffmpeg.avcodec_close(ptr2);
				// OpenSource allocated the context (avcodec_alloc_context3), so it is freed as well.
				fixed (AVCodecContext** context = &ptr2)
				{
					// Taking the address of the ref parameter lets avcodec_free_context write null
					// back into the caller's variable.
					ffmpeg.avcodec_free_context(context);
				}
			}
			catch
			{
			}
		}
		if ((IntPtr)((void*)ptr) != IntPtr.Zero)
		{
			try
			{
				// avformat_close_input also sets the context pointer that ptr points to back to
				// null.
				ffmpeg.avformat_close_input(ptr);
			}
			catch
			{
			}
		}
	}
	/// <summary>
	/// A linear scan of the installed encoders, matching on the format's Guid. Callers must handle
	/// null, which is returned when no encoder matches.
	/// </summary>
	public static ImageCodecInfo FindImageCodec(ImageFormat ipFmt)
	{
		ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
		for (int i = 0; i < imageEncoders.Length; i++)
		{
			if (imageEncoders[i].FormatID == ipFmt.Guid)
			{
				return imageEncoders[i];
			}
		}
		return null;
	}
	/// <summary>
	/// bh is a percentage mapped onto 18 segments, and TotalFrames gets 13 per segment (0 to 234).
	/// For example, 50 gives 9 segments and 117.
	/// </summary>
	public static void WriteProgressBar(double bh)
	{
		int num = (int)(bh * 18.0 / 100.0);
		// This clamps overshoot: 150 gives 27 segments, which becomes 18.
		if (num > 17)
		{
			num = 18;
		}
		// Values just under 100 round up to full. For example, 99.995 truncates to 17 but becomes
		// 18.
		if (100.0 - bh < 0.01)
		{
			num = 18;
		}
		PlaybackState2.TotalFrames = num * 13;
		// TotalFrames is updated even when nothing is printed.
		if (!PlaybackState2.IsReady)
		{
			return;
		}
		if (bh > 100.0)
		{
			bh = 100.0;
		}
		ConsoleColor foregroundColor = Console.ForegroundColor;
		Console.ForegroundColor = ConsoleColor.DarkCyan;
		// Both the writer and the underlying pipe are flushed so the reader sees each value
		// immediately. Only the console write swallows exceptions.
		if (PlaybackState2.IsPipeConnected)
		{
			PlaybackState2.PipeWriter.WriteLine(Module1.gl<string>(3071542887u) + bh + Module1.gm<string>(3332859667u));
			PlaybackState2.PipeWriter.Flush();
			PlaybackState2.Pipe.Flush();
		}
		else
		{
			try
			{
				Console.Write(string.Concat(new string[]
				{
					Module1.gl<string>(751525961u),
					bh.ToString(Module1.gm<string>(3074925863u)),
					Module1.gk<string>(3851879158u),
					PlaybackState2.OutputDirectory,
					Module1.gk<string>(1142463672u)
				}));
			}
			catch
			{
			}
		}
		Console.ForegroundColor = foregroundColor;
	}
	/// <summary>
	/// The source bitmap is left untouched, and the caller owns the returned copy.
	/// </summary>
	public static Bitmap ApplyAlpha(Bitmap datBitmap, float transparencyVal)
	{
		Bitmap bitmap = new Bitmap(datBitmap.Width, datBitmap.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		float[][] array = new float[5][];
		array[0] = new float[]
		{
			1f,
			0f,
			0f,
			0f,
			0f
		};
		array[1] = new float[]
		{
			0f,
			1f,
			0f,
			0f,
			0f
		};
		array[2] = new float[]
		{
			0f,
			0f,
			1f,
			0f,
			0f
		};
		// Only the alpha scale differs from identity, so output alpha equals source alpha times
		// transparencyVal. For example, 255 at 0.5 gives about 128.
		array[3] = new float[]
		{
			0f,
			0f,
			0f,
			transparencyVal,
			0f
		};
		array[4] = new float[]
		{
			0f,
			0f,
			0f,
			0f,
			1f
		};
		ImageAttributes imageAttributes = new ImageAttributes();
		imageAttributes.SetColorMatrix(new ColorMatrix(array));
		graphics.DrawImage(datBitmap, new Rectangle(0, 0, datBitmap.Width, datBitmap.Height), 0, 0, datBitmap.Width, datBitmap.Height, GraphicsUnit.Pixel, imageAttributes);
		graphics.Dispose();
		return bitmap;
	}
	/// <summary>
	/// Returns false when a mirrored folder is missing, when the ClassicOutput file is missing, or
	/// on any exception. With neither ClassicOutput nor VtxExt set, it returns true without
	/// checking any file.
	/// </summary>
	public static bool ResolveOutputFile(string ipVideoPath, int ipFileNo, bool ipCheckIsDeleteVideo, int ipPictureFormatInt, double cutPointValue, bool ipInfoText, bool ipFileDelete = false)
	{
		string text = ThumbnailGenerator.PadWithZeros(ipPictureFormatInt, 4);
		FileInfo fileInfo = new FileInfo(ipVideoPath);
		string text2 = fileInfo.Name;
		string text3 = fileInfo.DirectoryName;
		if (FeatureFlags.OutputToYourFolder)
		{
			if (FeatureFlags.PreserveFS)
			{
				try
				{
					string directoryName = Path.GetDirectoryName(ipVideoPath);
					// The first two characters of the directory are dropped before it is appended
					// under OutputPath. For example, "C:\Videos\Cat" becomes "\Videos\Cat". If
					// anything throws, text3 keeps the value it had reached.
					text3 = FeatureFlags.OutputPath + directoryName.Substring(2, directoryName.Length - 2);
					DirectoryInfo directoryInfo = new DirectoryInfo(text3);
					if (!directoryInfo.Exists)
					{
						return false;
					}
				}
				catch (Exception)
				{
				}
			}
			else if (FeatureFlags.OutputPath != "")
			{
				// An empty OutputPath keeps the video's own folder.
				text3 = FeatureFlags.OutputPath;
			}
		}
		if (ipFileNo >= 0)
		{
			// The clip's Progress value picks the naming mode: 1 uses SourcePath, 2 prefixes a
			// folder name, and 4 strips the extension.
			if (AppState.Clips[(long)ipFileNo].Progress == 1)
			{
				text2 = AppState.Clips[(long)ipFileNo].SourcePath;
			}
			if (AppState.Clips[(long)ipFileNo].Progress == 2)
			{
				// The video path is treated as a directory, so Parent names the folder that holds
				// the video.
				DirectoryInfo directoryInfo2 = new DirectoryInfo(ipVideoPath);
				if (directoryInfo2.Parent.Name != "")
				{
					text2 = directoryInfo2.Parent.Name + Module1.gm<string>(2647245620u) + text2;
				}
				else
				{
					text2 = directoryInfo2.Root.Name[0].ToString() + Module1.gk<string>(1273064035u) + text2;
				}
			}
			if (AppState.Clips[(long)ipFileNo].Progress == 4)
			{
				try
				{
					text2 = Path.GetFileNameWithoutExtension(text2);
				}
				catch
				{
				}
			}
		}
		try
		{
			string text4 = Module1.gl<string>(1439202580u);
			// FormatID picks the first argument to ResolveEntryPath, and other values keep the
			// default.
			if (FeatureFlags.FormatID == 2)
			{
				text4 = Module1.gj<string>(3375268577u);
			}
			else if (FeatureFlags.FormatID == 3)
			{
				text4 = Module1.gm<string>(3670494710u);
			}
			else if (FeatureFlags.FormatID == 4)
			{
				text4 = Module1.gn<string>(1414663598u);
			}
			if (FeatureFlags.RemoveVideoExt && ThumbnailGenerator.ContainsEntry(Path.GetExtension(text2)))
			{
				// ChangeExtension with "" leaves a trailing dot, as in "movie.mp4" becoming
				// "movie.", so the last character is then removed.
				text2 = Path.ChangeExtension(text2, "");
				if (text2.Length > 0)
				{
					text2 = text2.Remove(text2.Length - 1, 1);
				}
			}
			if (ipInfoText)
			{
				if (ipFileDelete)
				{
					text2 += Module1.gj<string>(1588372119u);
				}
				else
				{
					text2 += Module1.gl<string>(311010439u);
				}
			}
			string text5 = ThumbnailGenerator.ResolveEntryPath(text4, ipCheckIsDeleteVideo, ipFileNo, text3, text2, text, cutPointValue, ipFileDelete, false);
			// A missing ClassicOutput file fails the call. An existing path is stored in TitleText
			// and, for a clip that may be deleted, in its Tag.
			if (FeatureFlags.ClassicOutput)
			{
				if (!File.Exists(text5))
				{
					return false;
				}
				PlaybackState2.TitleText = text5;
				if (ipCheckIsDeleteVideo && ipFileNo >= 0)
				{
					AppState.Clips[(long)ipFileNo].Tag = text5;
				}
			}
			// This second lookup overrides TitleText and Tag only when its file exists, and a miss
			// never fails the call.
			if (FeatureFlags.VtxExt)
			{
				text4 = Module1.gn<string>(540909715u);
				text5 = ThumbnailGenerator.ResolveEntryPath(text4, ipCheckIsDeleteVideo, ipFileNo, text3, text2, text, cutPointValue, ipFileDelete, false);
				if (File.Exists(text5))
				{
					PlaybackState2.TitleText = text5;
					if (ipCheckIsDeleteVideo && ipFileNo >= 0)
					{
						AppState.Clips[(long)ipFileNo].Tag = text5;
					}
				}
			}
		}
		catch (Exception)
		{
			// The messages are chosen by whether text3 and ipVideoPath are null, and the call
			// always ends in false.
			if (FeatureFlags.OutputToYourFolder)
			{
				if (text3 == null)
				{
					Logger.Log(Module1.gm<string>(3409510457u), 2);
					Console.WriteLine(Module1.gj<string>(3189246592u));
				}
				else
				{
					Logger.Log(Module1.gm<string>(1585671135u) + text3 + Module1.gm<string>(1379457136u), 2);
					Console.WriteLine(Module1.gj<string>(4273299518u) + text3 + Module1.gm<string>(1379457136u));
				}
			}
			if (ipVideoPath != null)
			{
				Logger.Log(Module1.gn<string>(871843126u) + ipVideoPath + Module1.gn<string>(129007138u), 2);
				Console.WriteLine(Module1.gj<string>(4087277533u) + ipVideoPath + Module1.gl<string>(3578147546u));
			}
			else
			{
				Logger.Log(Module1.gl<string>(1348666600u), 2);
				Console.WriteLine(Module1.gj<string>(141440647u));
			}
			return false;
		}
		return true;
	}
}
