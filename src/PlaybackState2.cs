/*
 * Holds the program's shared state as static fields: upper bounds for settings, named-pipe
 * handles, DirectShow graph interfaces, thumbnail buffers, and the layout, time-stamp, shadow,
 * watermark and details options. AreSettingsValid checks the numeric options against MinimumLimits
 * and MaximumLimits. GetCachedFrameCount keeps one MediaInfoReader open on the last requested file
 * and reopens it only when the name changes. Nothing here is readonly, so a value set by one
 * caller, limits included, is seen by every other.
 */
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
/// Upper bounds matching MinimumLimits field by field; AreSettingsValid uses strict &lt; and &gt;
/// comparisons, so both ends are inclusive.
/// </summary>
public class MaximumLimits {
    public static int MaxXTiles = 50;
    public static int MaxYTiles = 50;
    public static int MaxTileWidth = 1600;
    public static int MaxTileHeight = 1200;
    public static int MaxGapWidth = 20;
    public static int MaxGapHeight = 20;
    public static int MaxSpecificStep = 9999;
    /// <summary>
    /// SpecificBeg spans 0 to 29999 and SpecificEnd spans -1 to 29999; the two are never compared
    /// with each other.
    /// </summary>
    public static int MaxSpecificBeg = 29999;
    public static int MaxSpecificEnd = 29999;
    public static int MaxWhiteBordersSize = 20;
    public static int MaxTimeOpacity = 100;
    public static int MaxShadowOpacity = 100;
    public static int MaxShadowOffset = 20;
    public static int MaxWaterMarkOpacity = 100;
    public static int MaxAnimatedTileNum = 120;
    public static int MaxAnimatedDuration = 10;
}

/// <summary>
/// Every member is static, so there is one copy per process, shared by every form and by
/// WorkerThread.
/// </summary>
public class PlaybackState2 {

    public static bool IsReady = false;
    
    public static bool IsPipeConnected = false;
    /// <summary>
    /// Set by a single GetSessionStamp call when the class is first initialized; later reads return
    /// that value unless code assigns the field.
    /// </summary>
    public static string PipeName = ThumbnailGenerator.GetSessionStamp();
    public static PipeStream Pipe = null;
    public static StreamWriter PipeWriter = null;
    public static StreamReader PipeReader = null;
    public static bool IsPipeReading = false;
    public static int BufferSize = 512;
    public static bool UseBuffer = false;

    /// <summary>
    /// Holds 33 entries fixed at type initialization, so valid indexes run 0 to 32 and any other
    /// index throws IndexOutOfRangeException.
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

    /// <summary>
    /// These DirectShow interfaces all start null and stay null until other code assigns them, so
    /// each use needs a null check first.
    /// </summary>
    public static string CurrentFile = null; public static IFilterGraph2 FilterGraph = null;
    public static IMediaControl MediaControl = null; public static IBaseFilter SourceFilter = null;
    public static IVMRWindowlessControl WindowlessControl = null;
    public static IVMRWindowlessControl9 WindowlessControl9 = null;
    public static IMediaPosition MediaPositionControl = null;
    public static IMediaSeeking SeekControl = null;
    public static IMediaEvent MediaEventSource = null; public static ISampleGrabber SampleGrabber = null;
    public static ComCleaner Renderer = null;
    public static int RenderMode = 1;

    /// <summary>
    /// Together with CachedFileName this forms a one-file cache for GetCachedFrameCount:
    /// CachedFileName names the file FrameAnalyzer holds open, and null means no file is cached.
    /// </summary>
    public static MediaInfoReader FrameAnalyzer = new MediaInfoReader();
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
    /// <summary>
    /// These fields start at 0, false or null, so until they are assigned AreSettingsValid returns
    /// false at its very first check.
    /// </summary>
    public static int XTiles = 0, YTiles = 0, TileWidth = 0, TileHeight = 0;
    public static bool AutoHeight = false, FitScreen = false, AsOriginal = false;
    public static int GapWidth = 0, GapHeight = 0; public static bool SpecificTime = false;
    public static int SpecificStep = 0, SpecificBeg = 0; public static bool SimpleMatrixOrTemplate = false;
    /// <summary>
    /// Only the int fields compared in AreSettingsValid are range-checked; TemplateNumber,
    /// AutoTemplateRule, TimelineDirection, the position fields, TimeContourType and CutStyle are
    /// not validated there.
    /// </summary>
    public static int TemplateNumber = 0; public static bool AutoTemplateForSmallCountOfPictures = false;
    public static int AutoTemplateRule = 0; public static bool DrawEmptyFrames = false;
    public static bool WhiteBorders = false; public static int WhiteBordersSize = 0;
    public static bool FullyCustomMatrix = false; public static int[][] PresenceArray = null;
    public static int TimelineDirection = 0; public static bool SpecificEndIsSet = false;
    /// <summary>
    /// Color fields without an initializer start as default(Color), which is Color.Empty with all
    /// ARGB components 0.
    /// </summary>
    public static int SpecificEnd = 0; public static Color BgColor;
    public static bool CustomBG = false; public static string CustomBGPath = null;
    public static bool TimeStamp = false; public static Font TimeFont;
    public static Color TimeColor; public static bool TimeContour = false;
    public static Color TimeContourColor;
    public static int TimeContourType = 0, TimeOpacity = 0, TimePosition = 0;
    public static bool GrayScale = false;
    public static bool AnimatedPNG = false;
    public static int AnimatedTileNum = 0, AnimatedDuration = 0;
    public static bool DropShadow = false;
    public static Color ShadowColor;
    public static bool ShadowContour = false;
    public static Color ShadowContourColor;
    public static int ShadowOpacity = 0, ShadowOffset = 0; public static bool WaterMark = false;
    public static string WaterMarkPath = null; public static Color WaterMarkColor;
    public static int WaterMarkOpacity = 0, WaterMarkPosition = 0;
    public static bool FileDetails = false;
    public static Font DetailsFont = null; public static Color DetailsColor;
    public static int DetailsPosition = 0; public static bool DetailsFileName = false;
    public static bool DetailsFileSizeGB = false;
    public static bool DetailsFileSize = false; public static bool DetailsFileSizeBytes = false;
    public static bool DetailsResolution = false; public static bool DetailsDuration = false;
    public static bool DetailsVideo = false, DetailsAudio = false, DetailsComment = false;
    public static string DetailsCommentString = null;
    public static bool DetailsSeparateFPS = false;
    public static bool CutEdges = false; public static int CutStyle = 0;
    public static bool StrokeInside = false; public static Color StrokeInsideColor;
    public static bool StrokeOutside = false;

    public static Color StrokeOutsideColor;

    /// <summary>
    /// Returns Open's result for a newly requested file, 1 for the cached file, or 0 if Open
    /// throws. Calling with a.mp4 twice opens it once, and the second call returns 1 whatever the
    /// first returned; a later b.mp4 closes a.mp4 before opening b.mp4.
    /// </summary>
    public static int GetCachedFrameCount(string fileName) {
        int i = 0; int k = 0;
        try {
            if (CachedFileName == null) {
                // The name is cached whatever Open returns, so even after a 0 the next call with
                // the same name returns 1 without reopening.
                i = FrameAnalyzer.Open(fileName); CachedFileName = fileName; return i;
            } else if (CompareNames(CachedFileName, fileName) == 0) {
                return 1;
            } else {
                // Close errors are swallowed so that failing to release the old file does not stop
                // the new one from opening.
                try { FrameAnalyzer.Close(); } catch (Exception) { }
                CachedFileName = null;
                k = FrameAnalyzer.Open(fileName);
                // The cache is cleared before Open and set only after Open returns. If Open throws,
                // CachedFileName stays null, so the next call opens its file directly.
                CachedFileName = fileName; return k;
            }
        } catch (Exception) {
            // Exceptions from Open land here and are logged through Logger and standard output;
            // the caller then gets 0, the same value an Open returning 0 would give.
            Logger.Log(Module1.gn<string>(263931782u), Logger.Error);
            LogMessage(Module1.gj<string>(2739960205u));
        } return 0;
    }

    /// <summary>
    /// Checks every lower bound first, then every upper bound, returning false at the first
    /// violation without clamping or naming the field; it reads fields and limits as they stand at
    /// call time.
    /// </summary>
    public static bool AreSettingsValid() {

        // With MinXTiles 1 and MaxXTiles 50, XTiles passes for 1 through 50 and fails for 0
        // or 51.
        if (XTiles < MinimumLimits.MinXTiles) return false; if (YTiles < MinimumLimits.MinYTiles) return false;

        // Tiles must be 20 to 1600 wide and 20 to 1200 high; AutoHeight, FitScreen and AsOriginal
        // are not consulted, so TileHeight must be in range even with AutoHeight set.
        if (TileWidth < MinimumLimits.MinTileWidth) return false; if (TileHeight < MinimumLimits.MinTileHeight) return false;

        if (GapWidth < MinimumLimits.MinGapWidth) return false; if (GapHeight < MinimumLimits.MinGapHeight) return false;

        if (SpecificStep < MinimumLimits.MinSpecificStep) return false; if (SpecificBeg < MinimumLimits.MinSpecificBeg) return false;

        // WhiteBordersSize must be 1 to 20 even when WhiteBorders is false, and SpecificEnd
        // accepts -1 regardless of SpecificEndIsSet while -2 fails.
        if (WhiteBordersSize < MinimumLimits.MinWhiteBordersSize) return false; if (SpecificEnd < MinimumLimits.MinSpecificEnd) return false;

        // AnimatedTileNum 1 to 120 and AnimatedDuration 2 to 10 are required even with AnimatedPNG
        // off; a duration of 1 fails.
        if (AnimatedTileNum < MinimumLimits.MinAnimatedTileNum) return false; if (AnimatedDuration < MinimumLimits.MinAnimatedDuration) return false;

        // Effect flags are not checked, so the three opacities must be 10 to 100 and ShadowOffset
        // 1 to 20 even when DropShadow, WaterMark or TimeStamp is false.
        if (ShadowOpacity < MinimumLimits.MinShadowOpacity) return false; if (ShadowOffset < MinimumLimits.MinShadowOffset) return false;

        if (WaterMarkOpacity < MinimumLimits.MinWaterMarkOpacity) return false; if (TimeOpacity < MinimumLimits.MinTimeOpacity) return false;

        if (XTiles > MaximumLimits.MaxXTiles) return false; if (YTiles > MaximumLimits.MaxYTiles) return false;

        if (TileWidth > MaximumLimits.MaxTileWidth) return false; if (TileHeight > MaximumLimits.MaxTileHeight) return false;

        if (GapWidth > MaximumLimits.MaxGapWidth) return false; if (GapHeight > MaximumLimits.MaxGapHeight) return false;

        if (SpecificStep > MaximumLimits.MaxSpecificStep) return false; if (SpecificBeg > MaximumLimits.MaxSpecificBeg) return false;

        if (WhiteBordersSize > MaximumLimits.MaxWhiteBordersSize) return false; if (SpecificEnd > MaximumLimits.MaxSpecificEnd) return false;

        if (AnimatedTileNum > MaximumLimits.MaxAnimatedTileNum) return false; if (AnimatedDuration > MaximumLimits.MaxAnimatedDuration) return false;

        if (ShadowOpacity > MaximumLimits.MaxShadowOpacity) return false; if (ShadowOffset > MaximumLimits.MaxShadowOffset) return false;

        if (WaterMarkOpacity > MaximumLimits.MaxWaterMarkOpacity) return false; if (TimeOpacity > MaximumLimits.MaxTimeOpacity) return false;

        return true;
    }

    /// <summary>
    /// Returns string.CompareTo, which is 0 when the current culture deems the strings equal; it
    /// throws NullReferenceException if first is null, and a null second compares greater than
    /// zero.
    /// </summary>
    internal static int CompareNames(string first, string second) {
        return first.CompareTo(second);
    }

    internal static void LogMessage(string message) {
        Console.WriteLine(message);
    }

    /// <summary>
    /// Nested static holder reached as PlaybackState2.RuntimeOptions; its fields start at false or
    /// 0 until assigned.
    /// </summary>
    public static class RuntimeOptions {
        public static bool IsDebug = false;
        public static int RetryLimit = 0, TimeoutSeconds = 0;
        public static bool IsVerbose = false;
    }
}
