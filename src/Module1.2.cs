using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Threading;
using System.Diagnostics;
using System.Management;
using System.Drawing;
using System.Xml.Serialization;

using VideoThumbnailsMaker.Beans;
using FFmpeg.AutoGen;
using System.IO.Pipes;
using DirectShowLib;
using DirectShowLib.DMO;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;

/// <summary>
/// Upper bounds checked by AreSettingsValid; a value equal to its bound still passes. The fields
/// are static and writable, so changing one here changes validation for the whole process.
/// </summary>
public class MaximumLimits {
    public static int MaxFrameWidth = 50;
    public static int MaxFrameHeight = 50;
    public static int MaxBitRate = 1600;
    public static int MaxVolume = 1200;
    public static int MaxBrightness = 20;
    public static int MaxContrast = 20;
    public static int MaxSaturation = 9999;
    public static int MaxSharpness = 29999;
    public static int MaxRotation = 29999;
    public static int MaxDelay = 20;
    public static int MaxShadowOffsetY = 100;
    public static int MaxMarginRight = 100;
    public static int MaxMarginBottom = 20;
    public static int MaxProgressHeight = 100;
    public static int MaxMarginLeft = 120;
    public static int MaxMarginTop = 10;
}

/// <summary>
/// Process-wide state shared by the playback, capture, pipe and sheet-layout code. Every member is
/// static, so all callers see and change the same values.
/// </summary>
public class PlaybackState2 {

    public static bool IsReady = false;
    
    public static bool IsPipeConnected = false;
    /// <summary>
    /// The pipe name is fixed once per process, when this class is first initialised.
    /// </summary>
    public static string PipeName = ThumbnailGenerator.GetSessionStamp();
    public static PipeStream Pipe = null;
    public static StreamWriter PipeWriter = null;
    public static StreamReader PipeReader = null;
    public static bool IsPipeReading = false;
    public static int BufferSize = 512;
    public static bool UseBuffer = false;

    /// <summary>
    /// Messages are looked up by position, so the order of the entries must be kept when adding or
    /// removing one.
    /// </summary>
    public static string[] ErrorMessages = new string[] { Module1.gn<string>(2430619472u), Module1.gk<string>(4246682031u),
        Module1.gl<string>(3326900072u), Module1.gm<string>(1907136975u), Module1.gj<string>(1370754226u),
        Module1.gj<string>(3334507245u), Module1.gm<string>(3480336005u), Module1.gm<string>(3817971048u),
        Module1.gk<string>(1336779137u), Module1.gk<string>(1206178774u), Module1.gk<string>(2791730584u),
        Module1.gm<string>(2669401812u), Module1.gn<string>(1887799000u), Module1.gj<string>(2087345894u),
        Module1.gj<string>(1729050060u), Module1.gn<string>(1290215001u), Module1.gn<string>(618828883u),
        Module1.gk<string>(674603595u), Module1.gj<string>(3869659640u), Module1.gj<string>(109844739u),
        Module1.gk<string>(3976307578u), Module1.gk<string>(2852443902u), Module1.gj<string>(291284012u),
        Module1.gn<string>(3418494607u), Module1.gl<string>(3358716394u), Module1.gl<string>(2888841043u),
        Module1.gk<string>(3514619444u), Module1.gn<string>(3304373355u), Module1.gm<string>(4155606091u),
        Module1.gl<string>(3419892545u), Module1.gm<string>(1858467619u), Module1.gn<string>(3828155235u),
        Module1.gm<string>(709898383u) };
    /// <summary>
    /// Looked up by position like ErrorMessages, so keep the order stable.
    /// </summary>
    public static string[] StatusMessages = new string[] { Module1.gk<string>(149200359u), Module1.gl<string>(1439202580u),
        Module1.gm<string>(3441345389u), Module1.gk<string>(1534264761u), Module1.gm<string>(199856017u),
        Module1.gl<string>(1471018902u), Module1.gl<string>(2285960809u) };
    public static string StatusPrefix = Module1.gm<string>(3972992635u);
    public static string StatusSuffix = Module1.gk<string>(440423063u);

    public static bool IsEnabled = true;
    public static int InitialStep = 1;
    public static int ZoomLevel = 1;
    public static float ScaleX = 1f;
    public static float ScaleY = 1f;
    public static int ThreadCount = 2;

    public static int FontSize = 12;
    public static int BorderWidth = 2;

    public static int PendingCount = 0, RetryCount = 0;
    public static float HorizontalSpeed = 9, VerticalSpeed = 9, Opacity = .2f;
    public static string Caption = null;
    public static int SelectedIndex = 0, Position = 0, Offset = 0;
    public static bool IsMuted = false;
    public static List<CaptureRegion> PlaylistEntries = new List<CaptureRegion>();
    public static List<string> PendingFiles = new List<string>();
    public static List<string> RecentFiles = new List<string>();
    public static int[] FrameIndices = null;

    public static string CurrentFile = null; public static IFilterGraph2 FilterGraph = null;
    public static IMediaControl MediaControl = null; public static IBaseFilter SourceFilter = null;
    public static IVMRWindowlessControl WindowlessControl = null;
    public static IVMRWindowlessControl9 WindowlessControl9 = null;
    public static IMediaPosition MediaPositionControl = null;
    public static IMediaSeeking SeekControl = null;
    public static IMediaEvent MediaEventSource = null; public static ISampleGrabber SampleGrabber = null;
    public static ComCleaner Renderer = null;
    public static int RenderMode = 1;

    public static MediaInfoReader FrameAnalyzer = new MediaInfoReader();
    /// <summary>
    /// Name of the file currently open in FrameAnalyzer; null means nothing has been opened yet.
    /// </summary>
    static string CachedFileName = null;

    public static Thread WorkerThread = null; public static bool IsWorkerRunning = false;
    public static bool IsSeekable = false;

    public static int CurrentFrame = 0, TotalFrames = 0;
    public static string ThumbnailDirectory = null;
    public static string OutputDirectory = null;

    public static string FileExtension = null;
    public static int ThumbnailWidth = 0, ThumbnailHeight = 0;

    public static ThumbnailResult ThumbnailOptions = ThumbnailResult.NonProcessed;
    public static string TitleText = null;
    public static Bitmap ThumbnailBitmap = null, BufferBitmap = null;
    public static Graphics ThumbnailGraphics = null, BufferGraphics = null;
    public static System.Drawing.Size[] ThumbnailSizes = null;
    public static VTXBean[] ThumbnailRecords = null;

    public static ThumbnailSink Preferences = new ThumbnailSink();

    public static LayoutSettings2 LayoutManager = new LayoutSettings2();

    public static string DefaultFolder = Module1.gk<string>(3243744004u);
    public static int FrameWidth = 0, FrameHeight = 0, BitRate = 0, Volume = 0;
    public static bool IsFullscreen = false, IsTopmost = false, IsDragging = false;
    public static int Brightness = 0, Contrast = 0; public static bool IsLooping = false;
    public static int Saturation = 0, Sharpness = 0; public static bool IsAutoPlay = false;
    public static int Hue = 0; public static bool IsMirrored = false;
    public static int Rotation = 0; public static bool IsCropped = false;
    public static bool IsSmoothing = false; public static int Delay = 0;
    public static bool IsRepeat = false; public static int[][] ThumbnailGrid = null;
    public static int GridColumns = 0; public static bool IsGridVisible = false;
    public static int Padding = 0; public static Color BackColor;
    public static bool IsBorderVisible = false; public static string FontName = null;
    public static bool IsBold = false; public static Font TitleFont;
    public static Color TitleColor; public static bool IsTitleVisible = false;
    public static Color ShadowColor;
    public static int ShadowOffsetX = 0, ShadowOffsetY = 0, OutlineWidth = 0;
    public static bool IsOutlined = false;
    public static bool IsShadowed = false;
    public static int MarginLeft = 0, MarginTop = 0;
    public static bool IsMarginFixed = false;
    public static Color TextColor;
    public static bool IsTextBold = false;
    public static Color HighlightColor;
    public static int MarginRight = 0, MarginBottom = 0; public static bool IsCaptionVisible = false;
    public static string CaptionFormat = null; public static Color ProgressColor;
    public static int ProgressHeight = 0, ProgressWidth = 0;
    public static bool IsProgressVisible = false;
    public static Font LabelFont = null; public static Color LabelColor;
    public static int LabelSpacing = 0; public static bool IsLabelVisible = false;
    public static bool IsTimestampVisible = false;
    public static bool IsGridLines = false; public static bool IsFrameBorder = false;
    public static bool IsShowName = false; public static bool IsShowSize = false;
    public static bool IsShowDuration = false, IsShowCodec = false, IsShowBitrate = false;
    public static string OutputFormat = null;
    public static bool IsOverwrite = false;
    public static bool IsSkipShort = false; public static int MinimumDuration = 0;
    public static bool IsSkipBlack = false; public static Color BorderColor;
    public static bool IsBorderEnabled = false;

    public static Color GridColor;

    /// <summary>
    /// Opens a file in FrameAnalyzer only when it differs from the last one opened, so that
    /// repeated calls for the same file reuse the open handle. Returns Open's result for a newly
    /// opened file, 1 when the name matches the cached one, and 0 after any exception.
    /// </summary>
    public static int GetCachedFrameCount(string fileName) {
        int i = 0; int k = 0;
        try {
            // First call: there is nothing to close, so the file is opened directly.
            if (CachedFileName == null) {
                i = FrameAnalyzer.Open(fileName); CachedFileName = fileName; return i;
            } else if (CompareNames(CachedFileName, fileName) == 0) {
                return 1;
            } else {
                // Errors from closing the previous file are ignored, so a failed close never stops
                // the new file from opening.
                try { FrameAnalyzer.Close(); } catch (Exception) { }
                CachedFileName = null;
                k = FrameAnalyzer.Open(fileName);
                // The cache is cleared before Open and set only after Open returns. If Open throws,
                // CachedFileName stays null, so the next call opens its file directly.
                CachedFileName = fileName; return k;
            }
        } catch (Exception) {
            Logger.Log(Module1.gn<string>(263931782u), Logger.Error);
            LogMessage(Module1.gj<string>(2739960205u));
        } return 0;
    }

    /// <summary>
    /// Returns true only when every checked setting lies within its lower and upper bound, with
    /// both ends inclusive. All lower bounds are tested before any upper bound, and the first value
    /// out of range returns false.
    /// </summary>
    public static bool AreSettingsValid() {

        // With MinWidth 1 and MaxFrameWidth 50, FrameWidth passes for 1 through 50 and fails for 0
        // or 51.
        if (FrameWidth < MinimumLimits.MinWidth) return false; if (FrameHeight < MinimumLimits.MinHeight) return false;

        if (BitRate < MinimumLimits.MinBitRate) return false; if (Volume < MinimumLimits.MinVolume) return false;

        if (Brightness < MinimumLimits.MinBrightness) return false; if (Contrast < MinimumLimits.MinContrast) return false;

        if (Saturation < MinimumLimits.MinSaturation) return false; if (Sharpness < MinimumLimits.MinSharpness) return false;

        // Padding is checked against the rotation bounds, which allow -1 through 29999.
        if (Delay < MinimumLimits.MinDelay) return false; if (Padding < MinimumLimits.MinRotation) return false;

        // The margin, progress and shadow checks below pair each field with the exact constant
        // named in the condition. Check that pairing before renaming or moving a limit.
        if (MarginLeft < MinimumLimits.MinMarginRight) return false; if (MarginTop < MinimumLimits.MinMarginBottom) return false;

        if (MarginRight < MinimumLimits.MaxMarginLeft) return false; if (MarginBottom < MinimumLimits.MinMarginTop) return false;

        if (ProgressHeight < MinimumLimits.MinProgressHeight) return false; if (ShadowOffsetY < MinimumLimits.MinMarginLeft) return false;

        if (FrameWidth > MaximumLimits.MaxFrameWidth) return false; if (FrameHeight > MaximumLimits.MaxFrameHeight) return false;

        if (BitRate > MaximumLimits.MaxBitRate) return false; if (Volume > MaximumLimits.MaxVolume) return false;

        if (Brightness > MaximumLimits.MaxBrightness) return false; if (Contrast > MaximumLimits.MaxContrast) return false;

        if (Saturation > MaximumLimits.MaxSaturation) return false; if (Sharpness > MaximumLimits.MaxSharpness) return false;

        if (Delay > MaximumLimits.MaxDelay) return false; if (Padding > MaximumLimits.MaxRotation) return false;

        if (MarginLeft > MaximumLimits.MaxMarginLeft) return false; if (MarginTop > MaximumLimits.MaxMarginTop) return false;

        if (MarginRight > MaximumLimits.MaxMarginRight) return false; if (MarginBottom > MaximumLimits.MaxMarginBottom) return false;

        if (ProgressHeight > MaximumLimits.MaxProgressHeight) return false; if (ShadowOffsetY > MaximumLimits.MaxShadowOffsetY) return false;

        return true;
    }

    /// <summary>
    /// Throws when first is null. A null second sorts before any string, so it returns a nonzero
    /// value.
    /// </summary>
    internal static int CompareNames(string first, string second) {
        return first.CompareTo(second);
    }

    /// <summary>
    /// Writes to standard output only, which has no visible window in a Windows Forms process
    /// unless output is redirected.
    /// </summary>
    internal static void LogMessage(string message) {
        Console.WriteLine(message);
    }

    public static class RuntimeOptions {
        public static bool IsDebug = false;
        public static int RetryLimit = 0, TimeoutSeconds = 0;
        public static bool IsVerbose = false;
    }
}
