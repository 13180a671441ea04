using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectShowLib;

/// <summary>
/// Plays one video file through a DirectShow filter graph whose sample grabber keeps the current
/// frame, and grabs that frame. Dispose stops the graph and releases its COM objects.
/// </summary>
public class ComCleaner : IDisposable
{
	public IFilterGraph2 FilterGraph;

	public IMediaControl MediaControl;

	public IMediaEvent MediaEvent;

	public int VideoHeight;

	private int videoWidth;

	private ISampleGrabber grabber;

	public ComCleaner(Control host, string file)
	{
		FilterGraph = (IFilterGraph2)new DirectShowLib.FilterGraph();
		MediaControl = (IMediaControl)FilterGraph;
		MediaEvent = (IMediaEvent)FilterGraph;
		grabber = (ISampleGrabber)new SampleGrabber();
		ConfigureGrabber(grabber);
		DsError.ThrowExceptionForHR(FilterGraph.AddFilter((IBaseFilter)grabber, null));
		DsError.ThrowExceptionForHR(FilterGraph.RenderFile(file, null));
		DsError.ThrowExceptionForHR(((IBasicVideo)FilterGraph).GetVideoSize(out videoWidth, out VideoHeight));
	}

	/// <summary>The grabber keeps each frame (32-bit RGB) for GrabFrame.</summary>
	public static void ConfigureGrabber(ISampleGrabber sampleGrabber)
	{
		DsError.ThrowExceptionForHR(sampleGrabber.SetBufferSamples(true));
	}

	public void Run()
	{
		DsError.ThrowExceptionForHR(MediaControl.Run());
	}

	public void Pause()
	{
		DsError.ThrowExceptionForHR(MediaControl.Pause());
	}

	/// <summary>Takes the graph's pending events off its queue and frees their parameters.</summary>
	public void HandleEvents()
	{
		EventCode code;
		IntPtr param1, param2;
		while (MediaEvent.GetEvent(out code, out param1, out param2, 0) == 0)
		{
			MediaEvent.FreeEventParams(code, param1, param2);
		}
	}

	/// <summary>
	/// The current frame's pixels, 32 bits each and rows bottom-up, in memory the caller frees with
	/// Marshal.FreeCoTaskMem.
	/// </summary>
	public IntPtr GrabFrame()
	{
		int size = 0;
		DsError.ThrowExceptionForHR(grabber.GetCurrentBuffer(ref size, IntPtr.Zero));
		IntPtr frame = Marshal.AllocCoTaskMem(size);
		int hr = grabber.GetCurrentBuffer(ref size, frame);
		if (hr < 0)
		{
			Marshal.FreeCoTaskMem(frame);
			DsError.ThrowExceptionForHR(hr);
		}
		return frame;
	}

	/// <summary>
	/// A Bitmap copy of GrabFrame's pixels, which the caller may free right after. The rows are
	/// taken in memory order, so the picture comes out upside down until it is flipped.
	/// </summary>
	public Bitmap ToBitmap(IntPtr frame)
	{
		using (Bitmap rows = new Bitmap(videoWidth, VideoHeight, videoWidth * 4, PixelFormat.Format32bppRgb, frame))
		{
			return rows.Clone(new Rectangle(0, 0, videoWidth, VideoHeight), PixelFormat.Format32bppRgb);
		}
	}

	public void Dispose()
	{
		if (MediaControl != null)
		{
			MediaControl.Stop();
		}
		Release(grabber);
		Release(FilterGraph);
		grabber = null;
		FilterGraph = null;
		MediaControl = null;
		MediaEvent = null;
	}

	private static void Release(object item)
	{
		if (item != null && Marshal.IsComObject(item))
		{
			Marshal.ReleaseComObject(item);
		}
	}
}
