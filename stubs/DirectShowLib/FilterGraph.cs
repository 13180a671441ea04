// Stand-in for DirectShow's Filter Graph Manager (part of the DirectShowLib stand-in, see
// DsInterfaces.cs). It hands the real work on to Debian's ffprobe and ffmpeg programs: RenderFile
// reads the video's native size, aspect ratio and duration with ffprobe, a seek sets the position,
// Pause decodes the frame at that position with ffmpeg and raises EventCode.Paused when it is
// ready, and the renderers added to the graph hand that frame out. Running advances the position
// with the clock; showing video in a window does nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace DirectShowLib
{
	/// <summary>A filter that learns its graph when the graph adds it.</summary>
	internal interface IGraphFilter
	{
		FilterGraph Graph { set; }
	}

	public class FilterGraph : IFilterGraph2, IMediaControl, IMediaPosition, IMediaEvent, IMediaSeeking, IVideoWindow, IBasicVideo
	{
		internal const int E_FAIL = unchecked((int)0x80004005);
		internal const int E_ABORT = unchecked((int)0x80004004);
		internal const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
		internal const int VFW_E_NOT_CONNECTED = unchecked((int)0x80040209);
		internal const int VFW_E_WRONG_STATE = unchecked((int)0x80040227);

		private readonly object sync = new object();
		private readonly Queue<EventCode> events = new Queue<EventCode>();
		private readonly Stopwatch clock = new Stopwatch();
		private string file;
		private int width, height, arWidth, arHeight;
		private double duration, position, rate = 1.0;
		private bool running, completed;
		private Task<byte[]> frame;
		private double framePosition;

		public int AddFilter(IBaseFilter pFilter, string pName)
		{
			IGraphFilter member = pFilter as IGraphFilter;
			if (member != null)
			{
				member.Graph = this;
			}
			return 0;
		}

		public int RenderFile(string lpcwstrFile, string lpcwstrPlayList)
		{
			string output;
			try
			{
				using (Process probe = Start("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height,display_aspect_ratio:format=duration -of default=noprint_wrappers=1 " + Quote(lpcwstrFile)))
				{
					output = probe.StandardOutput.ReadToEnd();
					probe.WaitForExit();
					if (probe.ExitCode != 0)
					{
						return E_FAIL;
					}
				}
			}
			catch (Exception)
			{
				return E_FAIL;
			}
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string line in output.Split('\n'))
			{
				int equals = line.IndexOf('=');
				if (equals > 0)
				{
					values[line.Substring(0, equals)] = line.Substring(equals + 1).Trim();
				}
			}
			lock (sync)
			{
				file = lpcwstrFile;
				width = ReadInt(values, "width");
				height = ReadInt(values, "height");
				arWidth = width;
				arHeight = height;
				string aspect;
				if (values.TryGetValue("display_aspect_ratio", out aspect) && aspect.Contains(":"))
				{
					string[] parts = aspect.Split(':');
					int x, y;
					if (int.TryParse(parts[0], out x) && int.TryParse(parts[1], out y) && x > 0 && y > 0)
					{
						arWidth = x;
						arHeight = y;
					}
				}
				string length;
				if (!values.TryGetValue("duration", out length) || !double.TryParse(length, NumberStyles.Float, CultureInfo.InvariantCulture, out duration))
				{
					duration = 0.0;
				}
				position = 0.0;
				frame = null;
			}
			return 0;
		}

		public int Run()
		{
			lock (sync)
			{
				if (!running)
				{
					running = true;
					completed = false;
					clock.Restart();
				}
			}
			return 0;
		}

		/// <summary>
		/// Stops the clock and starts decoding the frame at the position; EventCode.Paused follows
		/// once that frame is ready, so S_FALSE tells that the pause is still under way.
		/// </summary>
		public int Pause()
		{
			double at;
			lock (sync)
			{
				at = Now();
				position = at;
				running = false;
				clock.Reset();
			}
			FrameAt(at).ContinueWith(done => Raise(EventCode.Paused));
			return 1;
		}

		public int Stop()
		{
			lock (sync)
			{
				position = Now();
				running = false;
				clock.Reset();
			}
			return 0;
		}

		public int get_Duration(out double plength)
		{
			lock (sync)
			{
				plength = duration;
			}
			return 0;
		}

		public int get_CurrentPosition(out double pllTime)
		{
			lock (sync)
			{
				pllTime = Now();
			}
			return 0;
		}

		public int put_CurrentPosition(double llTime)
		{
			lock (sync)
			{
				position = llTime;
				completed = false;
				if (running)
				{
					clock.Restart();
				}
			}
			return 0;
		}

		public int put_Rate(double dRate)
		{
			lock (sync)
			{
				position = Now();
				if (running)
				{
					clock.Restart();
				}
				rate = dRate;
			}
			return 0;
		}

		public int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout)
		{
			lParam1 = IntPtr.Zero;
			lParam2 = IntPtr.Zero;
			Stopwatch waited = Stopwatch.StartNew();
			lock (sync)
			{
				while (true)
				{
					Now();
					if (events.Count > 0)
					{
						lEventCode = events.Dequeue();
						return 0;
					}
					int left = msTimeout < 0 ? Timeout.Infinite : msTimeout - (int)waited.ElapsedMilliseconds;
					if (msTimeout >= 0 && left <= 0)
					{
						lEventCode = (EventCode)0;
						return E_ABORT;
					}
					Monitor.Wait(sync, left);
				}
			}
		}

		public int FreeEventParams(EventCode lEventCode, IntPtr lParam1, IntPtr lParam2)
		{
			return 0;
		}

		public int SetWindowPosition(int Left, int Top, int Width, int Height)
		{
			return 0;
		}

		public int GetVideoSize(out int pWidth, out int pHeight)
		{
			lock (sync)
			{
				pWidth = width;
				pHeight = height;
			}
			return pWidth > 0 ? 0 : VFW_E_NOT_CONNECTED;
		}

		/// <summary>IVMRWindowlessControl(9).GetNativeVideoSize of a renderer in this graph.</summary>
		internal static int GetNativeVideoSize(FilterGraph graph, out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight)
		{
			lpWidth = lpHeight = lpARWidth = lpARHeight = 0;
			if (graph == null || graph.GetVideoSize(out lpWidth, out lpHeight) != 0)
			{
				return VFW_E_NOT_CONNECTED;
			}
			lock (graph.sync)
			{
				lpARWidth = graph.arWidth;
				lpARHeight = graph.arHeight;
			}
			return 0;
		}

		/// <summary>
		/// IVMRWindowlessControl(9).GetCurrentImage: the frame at the position as a packed DIB
		/// (BITMAPINFOHEADER and 32-bit pixels, bottom-up) in memory the caller frees with
		/// Marshal.FreeCoTaskMem.
		/// </summary>
		internal static int GetCurrentImage(FilterGraph graph, out IntPtr lpDib)
		{
			lpDib = IntPtr.Zero;
			byte[] pixels = graph == null ? null : graph.CurrentFrame();
			if (pixels == null)
			{
				return graph == null ? VFW_E_NOT_CONNECTED : E_FAIL;
			}
			BitmapInfoHeader header = new BitmapInfoHeader();
			header.Size = Marshal.SizeOf(typeof(BitmapInfoHeader));
			header.Width = graph.width;
			header.Height = graph.height;
			header.Planes = 1;
			header.BitCount = 32;
			header.ImageSize = pixels.Length;
			lpDib = Marshal.AllocCoTaskMem(header.Size + pixels.Length);
			Marshal.StructureToPtr(header, lpDib, false);
			graph.CopyBottomUp(pixels, lpDib + header.Size);
			return 0;
		}

		/// <summary>ISampleGrabber.GetCurrentBuffer: the 32-bit pixels of the frame, bottom-up.</summary>
		internal static int GetCurrentBuffer(FilterGraph graph, ref int pBufferSize, IntPtr pBuffer)
		{
			int width, height;
			if (graph == null || graph.GetVideoSize(out width, out height) != 0)
			{
				return VFW_E_NOT_CONNECTED;
			}
			int needed = width * height * 4;
			if (pBuffer == IntPtr.Zero)
			{
				pBufferSize = needed;
				return 0;
			}
			if (pBufferSize < needed)
			{
				return E_OUTOFMEMORY;
			}
			byte[] pixels = graph.CurrentFrame();
			if (pixels == null)
			{
				return E_FAIL;
			}
			graph.CopyBottomUp(pixels, pBuffer);
			pBufferSize = needed;
			return 0;
		}

		/// <summary>The position in seconds; a running graph moves it on with the clock. Called under the lock.</summary>
		private double Now()
		{
			if (!running)
			{
				return position;
			}
			double now = position + clock.Elapsed.TotalSeconds * rate;
			if (now >= duration)
			{
				now = duration;
				if (!completed)
				{
					completed = true;
					events.Enqueue(EventCode.Complete);
					Monitor.PulseAll(sync);
				}
			}
			return now;
		}

		private void Raise(EventCode code)
		{
			lock (sync)
			{
				events.Enqueue(code);
				Monitor.PulseAll(sync);
			}
		}

		/// <summary>The decoding of the frame at a position, started once per position.</summary>
		private Task<byte[]> FrameAt(double at)
		{
			lock (sync)
			{
				if (frame == null || framePosition != at)
				{
					string source = file;
					int w = width, h = height;
					framePosition = at;
					frame = Task.Run(() => Decode(source, w, h, at));
				}
				return frame;
			}
		}

		private byte[] CurrentFrame()
		{
			double at;
			lock (sync)
			{
				at = Now();
			}
			try
			{
				return FrameAt(at).Result;
			}
			catch (AggregateException)
			{
				return null;
			}
		}

		private void CopyBottomUp(byte[] pixels, IntPtr target)
		{
			int stride = width * 4;
			for (int row = 0; row < height; row++)
			{
				Marshal.Copy(pixels, row * stride, target + (height - 1 - row) * stride, stride);
			}
		}

		/// <summary>
		/// The frame at a position as top-down 32-bit BGRA pixels of the native size. Past the last
		/// frame, the last frame (as a renderer keeps showing it).
		/// </summary>
		private static byte[] Decode(string source, int width, int height, double at)
		{
			if (source == null || width <= 0 || height <= 0)
			{
				return null;
			}
			string output = " -map 0:v:0 -vf scale=" + width + ":" + height + " -f rawvideo -pix_fmt bgra -";
			string seek = "-ss " + Math.Max(0.0, at).ToString("0.######", CultureInfo.InvariantCulture);
			byte[] pixels = LastFrame("-v error -nostdin -noautorotate " + seek + " -i " + Quote(source) + " -frames:v 1" + output, width * height * 4);
			if (pixels == null)
			{
				pixels = LastFrame("-v error -nostdin -noautorotate -sseof -1 -i " + Quote(source) + output, width * height * 4);
			}
			return pixels;
		}

		private static byte[] LastFrame(string arguments, int size)
		{
			byte[] filling = new byte[size];
			byte[] last = null;
			int filled = 0;
			using (Process ffmpeg = Start("ffmpeg", arguments))
			{
				Stream stream = ffmpeg.StandardOutput.BaseStream;
				int read;
				while ((read = stream.Read(filling, filled, size - filled)) > 0)
				{
					filled += read;
					if (filled == size)
					{
						byte[] spare = last ?? new byte[size];
						last = filling;
						filling = spare;
						filled = 0;
					}
				}
				ffmpeg.WaitForExit();
			}
			return last;
		}

		private static Process Start(string program, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.CreateNoWindow = true;
			return Process.Start(info);
		}

		/// <summary>Quotes a path for the argument parser of Mono's Process on Linux.</summary>
		private static string Quote(string path)
		{
			return "\"" + path.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		private static int ReadInt(Dictionary<string, string> values, string key)
		{
			string text;
			int value;
			return values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}
	}
}
