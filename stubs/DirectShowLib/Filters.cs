// Stand-ins for DirectShow's Video Mixing Renderers (7 and 9) and Sample Grabber (part of the
// DirectShowLib stand-in, see DsInterfaces.cs). Once added to a FilterGraph they hand out the frame
// that the graph decodes with Debian's ffmpeg at its position; they show nothing in a window.
using System;

namespace DirectShowLib
{
	public class VideoMixingRenderer : IBaseFilter, IGraphFilter, IVMRFilterConfig, IVMRWindowlessControl
	{
		private FilterGraph graph;

		FilterGraph IGraphFilter.Graph { set { graph = value; } }

		public int SetNumberOfStreams(int dwMaxStreams) { return 0; }

		public int SetRenderingMode(VMRMode Mode) { return 0; }

		public int SetVideoClippingWindow(IntPtr hwnd) { return 0; }

		public int SetAspectRatioMode(VMRAspectRatioMode AspectRatioMode) { return 0; }

		public int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight)
		{
			return FilterGraph.GetNativeVideoSize(graph, out lpWidth, out lpHeight, out lpARWidth, out lpARHeight);
		}

		public int GetCurrentImage(out IntPtr lpDib)
		{
			return FilterGraph.GetCurrentImage(graph, out lpDib);
		}
	}

	public class VideoMixingRenderer9 : IBaseFilter, IGraphFilter, IVMRFilterConfig9, IVMRWindowlessControl9
	{
		private FilterGraph graph;

		FilterGraph IGraphFilter.Graph { set { graph = value; } }

		public int SetNumberOfStreams(int dwMaxStreams) { return 0; }

		public int SetRenderingMode(VMR9Mode Mode) { return 0; }

		public int SetVideoClippingWindow(IntPtr hwnd) { return 0; }

		public int SetAspectRatioMode(VMR9AspectRatioMode mode) { return 0; }

		public int GetNativeVideoSize(out int lpWidth, out int lpHeight, out int lpARWidth, out int lpARHeight)
		{
			return FilterGraph.GetNativeVideoSize(graph, out lpWidth, out lpHeight, out lpARWidth, out lpARHeight);
		}

		public int GetCurrentImage(out IntPtr lpDib)
		{
			return FilterGraph.GetCurrentImage(graph, out lpDib);
		}
	}

	/// <summary>Hands out the graph's current frame as 32-bit RGB once buffering is on.</summary>
	public class SampleGrabber : IBaseFilter, IGraphFilter, ISampleGrabber
	{
		private FilterGraph graph;
		private bool buffering;

		FilterGraph IGraphFilter.Graph { set { graph = value; } }

		public int SetBufferSamples(bool BufferThem)
		{
			buffering = BufferThem;
			return 0;
		}

		public int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer)
		{
			if (!buffering)
			{
				return FilterGraph.VFW_E_WRONG_STATE;
			}
			return FilterGraph.GetCurrentBuffer(graph, ref pBufferSize, pBuffer);
		}
	}
}
