// Stand-in for DirectShowLib, the .NET binding of Windows' DirectShow media framework, which no
// package registry serves. It holds only the types and members this program calls; the filter
// graph (FilterGraph.cs) hands the real work on to Debian's ffprobe and ffmpeg programs.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
	public interface IBaseFilter { }

	public interface IFilterGraph2
	{
		int AddFilter(IBaseFilter pFilter, string pName);
		int RenderFile(string lpcwstrFile, string lpcwstrPlayList);
	}

	public interface IMediaControl
	{
		int Run();
		int Pause();
		int Stop();
	}

	public interface IMediaPosition
	{
		int get_Duration(out double plength);
		int get_CurrentPosition(out double pllTime);
		int put_CurrentPosition(double llTime);
		int put_Rate(double dRate);
	}

	public interface IMediaEvent
	{
		int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout);
		int FreeEventParams(EventCode lEventCode, IntPtr lParam1, IntPtr lParam2);
	}

	public interface IMediaSeeking { }

	public interface IVideoWindow
	{
		int SetWindowPosition(int Left, int Top, int Width, int Height);
	}

	public interface IBasicVideo
	{
		int GetVideoSize(out int pWidth, out int pHeight);
	}

	public interface ISampleGrabber
	{
		int SetBufferSamples(bool BufferThem);
		int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
	}

	public interface IVMRFilterConfig
	{
		int SetNumberOfStreams(int dwMaxStreams);
		int SetRenderingMode(VMRMode Mode);
	}

	public interface IVMRFilterConfig9
	{
		int SetNumberOfStreams(int dwMaxStreams);
		int SetRenderingMode(VMR9Mode Mode);
	}

	public interface IVMRWindowlessControl
	{
		int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight);
		int SetVideoClippingWindow(IntPtr hwnd);
		int SetAspectRatioMode(VMRAspectRatioMode AspectRatioMode);
		int GetCurrentImage(out IntPtr lpDib);
	}

	public interface IVMRWindowlessControl9
	{
		int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight);
		int SetVideoClippingWindow(IntPtr hwnd);
		int SetAspectRatioMode(VMR9AspectRatioMode mode);
		int GetCurrentImage(out IntPtr lpDib);
	}

	public enum EventCode
	{
		Complete = 0x01,
		Paused = 0x0E
	}

	public enum VMRMode
	{
		Windowless = 0x02
	}

	public enum VMR9Mode
	{
		Windowless = 0x02
	}

	public enum VMRAspectRatioMode
	{
		LetterBox = 1
	}

	public enum VMR9AspectRatioMode
	{
		LetterBox = 1
	}

	/// <summary>The BITMAPINFOHEADER at the start of a packed DIB.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public class BitmapInfoHeader
	{
		public int Size;
		public int Width;
		public int Height;
		public short Planes;
		public short BitCount;
		public int Compression;
		public int ImageSize;
		public int XPelsPerMeter;
		public int YPelsPerMeter;
		public int ClrUsed;
		public int ClrImportant;
	}

	public static class DsError
	{
		/// <summary>
		/// This stub always throws COMException with a hex message. DirectShowLib takes the text
		/// from DirectShow's error table, or falls back to Marshal.ThrowExceptionForHR, whose
		/// exception type follows the code.
		/// </summary>
		public static void ThrowExceptionForHR(int hr)
		{
			if (hr < 0)
			{
				throw new COMException("DirectShow call failed: 0x" + hr.ToString("X8"), hr);
			}
		}
	}
}

namespace DirectShowLib.DMO { }
