/*
 * Collects media file paths from a folder tree, builds and tears down a DirectShow graph that
 * holds a video mixing renderer and a sample grabber, and measures caption text for thumbnails.
 * The graph, its interfaces and the drawing surfaces live in static fields of PlaybackState2,
 * which BuildGraph fills and ReleaseGraph clears. On a failure BuildGraph itself calls
 * ReleaseGraph. ScanDirectoryInto walks subfolders through the recursive ScanDirectory. Both stop
 * when MainForm.Worker reports a pending cancellation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DirectShowLib;
using RgzbSsaqKpGeLzKIEwGFqozAneJWA;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// Adds matching files in FolderName straight into AllFoundFiles. Subfolders are searched only
	/// when AddRecursively is set. Whatever was gathered is then passed to the main form, including after a
	/// general error.
	/// </summary>
	public static void ScanDirectoryInto(ref ArrayList AllFoundFiles, DirectoryInfo FolderName, ref DoWorkEventArgs e)
	{
		// Holds one subfolder's result only until it is merged, then is cleared.
		ArrayList foundFiles = null;
		try
		{
			// Only this folder's own files are added here. Files without an extension are skipped
			// before ContainsEntry is consulted.
			FileInfo[] files = FolderName.GetFiles();
			for (int x = 0; x < files.Length; x = checked(x + 1))
			{
				if (files[x].Extension != "" && ContainsEntry(files[x].Extension))
				{
					AllFoundFiles.Add(files[x].FullName);
				}
			}
			if (FeatureFlags.AddRecursively)
			{
				DirectoryInfo[] subFolders = FolderName.GetDirectories();
				int i = 0;
				while (i < subFolders.Length)
				{
					// Cancellation is checked both before and after each subfolder scan. Returning
					// here also skips LoadFiles, so files gathered so far stay in AllFoundFiles
					// but are not loaded.
					if (MainForm.Worker != null && MainForm.Worker.CancellationPending)
					{
						e.Cancel = true;
						return;
					}
					foundFiles = ScanDirectory(subFolders[i], ref e);
					if (MainForm.Worker != null && MainForm.Worker.CancellationPending)
					{
						e.Cancel = true;
						return;
					}
					// ScanDirectory returns null only when cancelled, and an empty list adds
					// nothing.
					if (foundFiles != null && foundFiles.Count > 0)
					{
						AllFoundFiles.AddRange(foundFiles);
					}
					foundFiles = null;
					checked
					{
						i++;
					}
				}
			}
		}
		catch (UnauthorizedAccessException)
		{
			// On an access or IO error the log entry includes the folder path when one is
			// available. The method then returns without calling LoadFiles, unlike the general
			// error case.
			if (FolderName.FullName == null)
			{
				Logger.Log(Module1.gj<string>(3726268194u), 2);
				Debug.WriteLine(Module1.gk<string>(4077719562u));
			}
			else
			{
				Logger.Log(string.Format(Module1.gm<string>(2178189533u), FolderName.FullName, Module1.gn<string>(2762250632u)), 2);
				Debug.WriteLine(string.Format(Module1.gl<string>(2496510685u), FolderName.FullName, Module1.gk<string>(314327445u)));
			}
			return;
		}
		catch (IOException)
		{
			if (FolderName.FullName == null)
			{
				Logger.Log(Module1.gk<string>(375040763u), 2);
				Debug.WriteLine(Module1.gm<string>(1367255340u));
			}
			else
			{
				Logger.Log(string.Format(Module1.gk<string>(3616031428u), FolderName.FullName, Module1.gl<string>(1994819012u)), 2);
				Debug.WriteLine(string.Format(Module1.gj<string>(1934789024u), FolderName.FullName, Module1.gm<string>(1241935194u)));
			}
			return;
		}
		catch (Exception ex3)
		{
			Logger.Log(Module1.gk<string>(706128534u) + ex3.Message, 2);
			Debug.WriteLine(Module1.gm<string>(2004200031u) + ex3.Message);
		}
		if (AllFoundFiles != null && AllFoundFiles.Count > 0)
		{
			MainForm.LoadFiles(AllFoundFiles.Cast<string>().ToList());
		}
	}

	/// <summary>
	/// Depth-first and always recursive, whatever AddRecursively says. A folder's own files come
	/// before those of its subfolders, so a folder A holding a.mp4 with a subfolder B holding b.avi
	/// yields A\a.mp4 then B\b.avi, provided ContainsEntry accepts both extensions. Returns null
	/// only on cancellation; otherwise it returns a possibly partial list.
	/// </summary>
	public static ArrayList ScanDirectory(DirectoryInfo FolderName, ref DoWorkEventArgs e)
	{
		if (MainForm.Worker != null && MainForm.Worker.CancellationPending)
		{
			e.Cancel = true;
			return null;
		}
		ArrayList fileLines = new ArrayList();
		try
		{
			FileInfo[] files = FolderName.GetFiles();
			int i = 0;
			while (i < files.Length)
			{
				if (files[i].Extension != "" && ContainsEntry(files[i].Extension))
				{
					fileLines.Add(files[i].FullName);
				}
				checked
				{
					i++;
				}
			}
			DirectoryInfo[] subFolders = FolderName.GetDirectories();
			int i2 = 0;
			while (i2 < subFolders.Length)
			{
				// A cancel inside a nested call returns null there, and this check then ends every
				// enclosing level with null as well.
				if (MainForm.Worker != null && MainForm.Worker.CancellationPending)
				{
					e.Cancel = true;
					return null;
				}
				ArrayList foundFiles = ScanDirectory(subFolders[i2], ref e);
				if (foundFiles != null && foundFiles.Count > 0)
				{
					fileLines.AddRange(foundFiles);
				}
				foundFiles = null;
				checked
				{
					i2++;
				}
			}
		}
		catch (UnauthorizedAccessException)
		{
			// Errors are caught per folder, so a subfolder that can't be read contributes only the
			// files it gathered before the error, and its siblings are still scanned.
			if (FolderName.FullName != null)
			{
				Logger.Log(string.Format(Module1.gk<string>(444927808u), FolderName.FullName, Module1.gn<string>(2762250632u)), 2);
				Debug.WriteLine(string.Format(Module1.gj<string>(4093729452u), FolderName.FullName, Module1.gl<string>(1994819012u)));
			}
			else
			{
				Logger.Log(Module1.gl<string>(3027562187u), 2);
				Debug.WriteLine(Module1.gk<string>(4077719562u));
			}
			return fileLines;
		}
		catch (IOException)
		{
			if (FolderName.FullName != null)
			{
				Logger.Log(string.Format(Module1.gj<string>(1934789024u), FolderName.FullName, Module1.gj<string>(1050506219u)), 2);
				Debug.WriteLine(string.Format(Module1.gk<string>(3616031428u), FolderName.FullName, Module1.gk<string>(314327445u)));
			}
			else
			{
				Logger.Log(Module1.gl<string>(237669910u), 2);
				Debug.WriteLine(Module1.gk<string>(375040763u));
			}
			return fileLines;
		}
		catch (Exception ex3)
		{
			Logger.Log(Module1.gm<string>(2004200031u) + ex3.Message, 2);
			Debug.WriteLine(Module1.gl<string>(1710928607u) + ex3.Message);
		}
		// A general error also returns whatever this folder gathered before it.
		return fileLines;
	}

	/// <summary>
	/// Lets the catch blocks receive corrupted-state exceptions, such as access violations, so a
	/// failing Stop call cannot end teardown.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	public static void ReleaseGraph()
	{
		if (PlaybackState2.Renderer != null)
		{
			PlaybackState2.Renderer.Dispose();
		}
		// A failed Stop is only logged, so the releases below still run.
		try
		{
			if (PlaybackState2.MediaControl != null)
			{
				PlaybackState2.MediaControl.Stop();
			}
		}
		catch
		{
			Debug.WriteLine(Module1.gm<string>(3191094662u));
		}
		if (PlaybackState2.SourceFilter != null)
		{
			// WindowlessControl and WindowlessControl9 are casts of this same COM object, so they
			// are only nulled here, not released separately.
			if (Marshal.IsComObject(PlaybackState2.SourceFilter)) Marshal.ReleaseComObject(PlaybackState2.SourceFilter);
			PlaybackState2.SourceFilter = null;
			PlaybackState2.WindowlessControl = null;
			PlaybackState2.WindowlessControl9 = null;
		}
		if (PlaybackState2.FilterGraph != null)
		{
			// MediaControl, MediaPositionControl, SeekControl and MediaEventSource are all views
			// of FilterGraph, so they are only nulled. The SampleGrabber is released only inside
			// this branch.
			if (Marshal.IsComObject(PlaybackState2.FilterGraph)) Marshal.ReleaseComObject(PlaybackState2.FilterGraph);
			PlaybackState2.FilterGraph = null;
			PlaybackState2.MediaControl = null;
			PlaybackState2.MediaPositionControl = null;
			PlaybackState2.SeekControl = null;
			PlaybackState2.MediaEventSource = null;
			if (Marshal.IsComObject(PlaybackState2.SampleGrabber)) Marshal.ReleaseComObject(PlaybackState2.SampleGrabber);
			PlaybackState2.SampleGrabber = null;
		}
		// The drawing objects are disposed, but their fields keep their references.
		if (PlaybackState2.ThumbnailBitmap != null)
		{
			PlaybackState2.ThumbnailBitmap.Dispose();
		}
		if (PlaybackState2.BufferBitmap != null)
		{
			PlaybackState2.BufferBitmap.Dispose();
		}
		if (PlaybackState2.ThumbnailGraphics != null)
		{
			PlaybackState2.ThumbnailGraphics.Dispose();
		}
		if (PlaybackState2.BufferGraphics != null)
		{
			PlaybackState2.BufferGraphics.Dispose();
		}
		// Forces a collection so the released wrappers and GDI+ objects are reclaimed now rather
		// than at some later point.
		GC.Collect();
	}

	/// <summary>
	/// Performs the same drawing cleanup as the end of ReleaseGraph but leaves every COM object
	/// alone.
	/// </summary>
	private static void ReleaseRenderers()
	{
		if (PlaybackState2.ThumbnailBitmap != null)
		{
			PlaybackState2.ThumbnailBitmap.Dispose();
		}
		if (PlaybackState2.BufferBitmap != null)
		{
			PlaybackState2.BufferBitmap.Dispose();
		}
		if (PlaybackState2.ThumbnailGraphics != null)
		{
			PlaybackState2.ThumbnailGraphics.Dispose();
		}
		if (PlaybackState2.BufferGraphics != null)
		{
			PlaybackState2.BufferGraphics.Dispose();
		}
		GC.Collect();
	}

	/// <summary>
	/// Sets up VMR-7 in a fixed order. The stream count and windowless mode go on the filter config
	/// first, and only then is the windowless control cast and given GetVideoHost's window and
	/// letterbox scaling. Any failing HRESULT throws into BuildGraph's catch.
	/// </summary>
	private static void ConfigureVmr7(nint hWnd)
	{
		int hr = 0;
		IVMRFilterConfig ivmrFilterConfig = (IVMRFilterConfig)PlaybackState2.SourceFilter;
		hr = ivmrFilterConfig.SetNumberOfStreams(1);
		DsError.ThrowExceptionForHR(hr);
		hr = ivmrFilterConfig.SetRenderingMode(VMRMode.Windowless);
		DsError.ThrowExceptionForHR(hr);
		PlaybackState2.WindowlessControl = (IVMRWindowlessControl)PlaybackState2.SourceFilter;
		hr = PlaybackState2.WindowlessControl.SetVideoClippingWindow(GetVideoHost().Handle);
		DsError.ThrowExceptionForHR(hr);
		hr = PlaybackState2.WindowlessControl.SetAspectRatioMode(VMRAspectRatioMode.LetterBox);
		DsError.ThrowExceptionForHR(hr);
	}

	/// <summary>
	/// Follows the same sequence as ConfigureVmr7, using the VMR-9 interfaces and enums.
	/// </summary>
	private static void ConfigureVmr9(nint hWnd)
	{
		int hr = 0;
		IVMRFilterConfig9 ivmrFilterConfig = (IVMRFilterConfig9)PlaybackState2.SourceFilter;
		hr = ivmrFilterConfig.SetNumberOfStreams(1);
		DsError.ThrowExceptionForHR(hr);
		hr = ivmrFilterConfig.SetRenderingMode(VMR9Mode.Windowless);
		DsError.ThrowExceptionForHR(hr);
		PlaybackState2.WindowlessControl9 = (IVMRWindowlessControl9)PlaybackState2.SourceFilter;
		hr = PlaybackState2.WindowlessControl9.SetVideoClippingWindow(GetVideoHost().Handle);
		DsError.ThrowExceptionForHR(hr);
		hr = PlaybackState2.WindowlessControl9.SetAspectRatioMode(VMR9AspectRatioMode.LetterBox);
		DsError.ThrowExceptionForHR(hr);
	}

	/// <summary>
	/// A SourceType of 1 selects VMR-9 and 0 selects VMR-7. Any other value leaves a graph with no
	/// renderer and no grabber. Each renderer is configured before it is added to the graph, and
	/// the grabber is added after it.
	/// </summary>
	public static void BuildGraph(nint hWnd, int SourceType)
	{
		int hr = 0;
		IBaseFilter grabberFilter = null;
		try
		{
			PlaybackState2.FilterGraph = (IFilterGraph2)new FilterGraph();
			PlaybackState2.MediaControl = (IMediaControl)PlaybackState2.FilterGraph;
			PlaybackState2.MediaPositionControl = (IMediaPosition)PlaybackState2.FilterGraph;
			PlaybackState2.SeekControl = (IMediaSeeking)PlaybackState2.FilterGraph;
			// Uses as, so this field becomes null if the interface is unsupported, whereas the
			// casts above throw.
			PlaybackState2.MediaEventSource = PlaybackState2.FilterGraph as IMediaEvent;
			if (SourceType == 1)
			{
				PlaybackState2.SourceFilter = (IBaseFilter)new VideoMixingRenderer9();
				ConfigureVmr9(hWnd);
				hr = PlaybackState2.FilterGraph.AddFilter(PlaybackState2.SourceFilter, Module1.gk<string>(3345656975u));
				DsError.ThrowExceptionForHR(hr);
				PlaybackState2.SampleGrabber = (ISampleGrabber)new SampleGrabber();
				grabberFilter = (IBaseFilter)PlaybackState2.SampleGrabber;
				hr = PlaybackState2.FilterGraph.AddFilter(grabberFilter, Module1.gj<string>(1571910478u));
				DsError.ThrowExceptionForHR(hr);
				// The grabber is configured only after it has joined the graph.
				ComCleaner.ConfigureGrabber(PlaybackState2.SampleGrabber);
			}
			else if (SourceType == 0)
			{
				PlaybackState2.SourceFilter = (IBaseFilter)new VideoMixingRenderer();
				ConfigureVmr7(hWnd);
				hr = PlaybackState2.FilterGraph.AddFilter(PlaybackState2.SourceFilter, Module1.gl<string>(2589503158u));
				DsError.ThrowExceptionForHR(hr);
				PlaybackState2.SampleGrabber = (ISampleGrabber)new SampleGrabber();
				grabberFilter = (IBaseFilter)PlaybackState2.SampleGrabber;
				hr = PlaybackState2.FilterGraph.AddFilter(grabberFilter, Module1.gl<string>(739361583u));
				DsError.ThrowExceptionForHR(hr);
				ComCleaner.ConfigureGrabber(PlaybackState2.SampleGrabber);
			}
		}
		catch (Exception ex)
		{
			// After logging, ReleaseGraph clears any partly built state, so FilterGraph is null
			// when this method fails.
			Logger.Log(Module1.gk<string>(1429017394u) + ex.Message, 2);
			Debug.WriteLine(Module1.gn<string>(3221749689u) + ex.Message);
			ReleaseGraph();
		}
	}

	/// <summary>
	/// When TimeStamp is false the caption takes no space, so this returns a zero size without
	/// measuring anything.
	/// </summary>
	private static SizeF MeasureTextSize(double seconds)
	{
		// The 1x1 bitmap exists only to supply a Graphics for measuring. The measured text is the
		// duration produced by FormatSecondsAsDuration, drawn in TimeFont.
		if (!PlaybackState2.TimeStamp)
		{
			return new SizeF(0f, 0f);
		}
		Bitmap image = new Bitmap(1, 1);
		Graphics graphics = Graphics.FromImage(image);
		SizeF result = graphics.MeasureString(FormatSecondsAsDuration(seconds), PlaybackState2.TimeFont);
		graphics.Dispose();
		image.Dispose();
		GC.Collect();
		return result;
	}

	/// <summary>
	/// Returns 0 when the progress label is hidden. Otherwise it returns the height of a sample
	/// string in DetailsFont plus BorderWidth, truncated to an int; for example 14.6 + 2 gives 16.
	/// </summary>
	public static int GetTextHeight()
	{
		if (!PlaybackState2.FileDetails)
		{
			return 0;
		}
		// Measuring a fixed sample string gives a line height that does not depend on the actual
		// details text.
		Bitmap image = new Bitmap(1, 1);
		Graphics graphics = Graphics.FromImage(image);
		SizeF textSize = graphics.MeasureString(Module1.gj<string>(3535663497u), PlaybackState2.DetailsFont);
		graphics.Dispose();
		image.Dispose();
		GC.Collect();
		return (int)(textSize.Height + PlaybackState2.BorderWidth);
	}
}
