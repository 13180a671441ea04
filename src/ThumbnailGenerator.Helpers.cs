using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VideoThumbnailsMaker.Beans;

public partial class ThumbnailGenerator {
    /// <summary>
    /// The animation file of the sheet being made, as ResolveWithFallback gives it.
    /// </summary>
    public static string LogFileName;

    // ═══════════════════════════════════════════════════════
    // Generator entry points
    // ═══════════════════════════════════════════════════════

    /// <summary>
    /// The layout (template) sheet for render modes 0, 1 and -1: CreateVideoThumbnails grabs the
    /// frames through the graph that MainForm.TryExecute opened.
    /// </summary>
    public static ThumbnailResult GenerateThumbnails2(ref DoWorkEventArgs e, string videoFileName, int x, bool isLastOfMany) {
        if (!BeginGeneration(ref e, videoFileName, x, isLastOfMany)) {
            return ThumbnailResult.Skipped;
        }
        // CreateVideoThumbnails stops as soon as this flag is cleared.
        PlaybackState2.IsWorkerRunning = true;
        bool done;
        try {
            done = CreateVideoThumbnails(videoFileName, x);
        } finally {
            PlaybackState2.IsWorkerRunning = false;
        }
        return EndGeneration(ref e, done, videoFileName, x, isLastOfMany);
    }

    /// <summary>
    /// The layout (template) sheet for render modes 4 and 5. CreateVideoThumbnails reads its
    /// frames from PlaybackState2.Renderer outside modes 0 and 1, and TryExecute opens none in
    /// modes 4 and 5, so a renderer is opened on the file (one left from an earlier clip was
    /// disposed by ReleaseGraph).
    /// </summary>
    public static ThumbnailResult GenerateThumbnails(ref DoWorkEventArgs e, string videoFileName, int x, bool isLastOfMany, bool useDecoder) {
        PlaybackState2.Renderer = new ComCleaner(new Panel(), videoFileName);
        return GenerateThumbnails2(ref e, videoFileName, x, isLastOfMany);
    }

    /// <summary>
    /// The classic grid sheet for render modes 4 and 5: the FFmpeg engine, through the ffmpeg
    /// program in mode 4 and through the libraries (useDecoder) in mode 5.
    /// </summary>
    public static ThumbnailResult ExtractThumbnails(ref DoWorkEventArgs e, string videoFileName, int x, bool isLastOfMany, bool useDecoder) {
        if (!BeginGeneration(ref e, videoFileName, x, isLastOfMany)) {
            return ThumbnailResult.Skipped;
        }
        bool done = GenerateThumbnails(videoFileName, x, useDecoder);
        return EndGeneration(ref e, done, videoFileName, x, isLastOfMany);
    }

    /// <summary>
    /// Returns false when the clip's sheet already exists and existing sheets are kept
    /// (ConfigureEntry); that sheet is then loaded as MainForm.CheckAccess does.
    /// </summary>
    private static bool BeginGeneration(ref DoWorkEventArgs e, string videoFileName, int x, bool isLastOfMany) {
        if (isLastOfMany) {
            MainForm.ReportCallback.Invoke(ref e, 1);
        } else {
            WriteProgressBar(1);
        }
        ReportEntry(videoFileName, x);
        if (ConfigureEntry(videoFileName, x)) {
            CachePageBitmap(videoFileName, x, true);
            ReloadPageStream(videoFileName, x, true);
            return false;
        }
        return true;
    }

    private static ThumbnailResult EndGeneration(ref DoWorkEventArgs e, bool done, string videoFileName, int x, bool isLastOfMany) {
        if (e.Cancel) {
            ReleaseRenderers();
            ClosePendingSession(LogFileName);
            return ThumbnailResult.Aborted;
        }
        if (isLastOfMany) {
            MainForm.ReportCallback.Invoke(ref e, 100);
        } else {
            WriteProgressBar(100);
        }
        return FinishGeneration(done ? ThumbnailResult.True : ThumbnailResult.False, AppState.Clips[x], videoFileName, x);
    }

    /// <summary>
    /// Ends a clip's run: the animation started for it is written, and a saved sheet is loaded
    /// back as the clip's preview, as a skipped clip's existing sheet is.
    /// </summary>
    private static ThumbnailResult FinishGeneration(ThumbnailResult result, ThumbnailEntry clip, string videoFileName, int x) {
        if (PlaybackState2.Preferences != null) {
            PlaybackState2.Preferences.Finish();
            PlaybackState2.Preferences = null;
        }
        if (result == ThumbnailResult.True) {
            ReloadPageStream(videoFileName, x, true);
        }
        return result;
    }

    /// <summary>
    /// The frame delay of the animation in milliseconds, from the delay chosen in the options
    /// (FeatureFlags.Delay, an index into its list).
    /// </summary>
    internal static int BuildTitle() {
        int[] delays = { 100, 200, 500, 1000, 2000, 5000 };
        if (FeatureFlags.Delay < 0 || FeatureFlags.Delay >= delays.Length) {
            return delays[2];
        }
        return delays[FeatureFlags.Delay];
    }

    public static int GetActiveMode() {
        return PlaybackState2.RenderMode;
    }

    public static void SetActiveMode(int mode) {
        PlaybackState2.RenderMode = mode;
    }

    // ═══════════════════════════════════════════════════════
    // Layout sheets
    // ═══════════════════════════════════════════════════════

    /// <summary>
    /// The layout (template) counterpart of TileImage: the sample image in every picture of the
    /// preset (TemplateNumber) or custom matrix, times spread evenly over duration.
    /// </summary>
    public static Bitmap CreateThumbnailSheet(Bitmap sample, double duration) {
        if (sample == null) {
            return null;
        }
        int[][] grid = PlaybackState2.FullyCustomMatrix ? PlaybackState2.PresenceArray : ThumbnailLayout.ComputeOffset(PlaybackState2.TemplateNumber);
        int count = ThumbnailLayout.CountRowsWithoutFour(grid);
        Bitmap[] frames = new Bitmap[count];
        List<ContactSheetForm.Marker> markers = new List<ContactSheetForm.Marker>();
        for (int k = 0; k < count; k++) {
            frames[k] = sample;
            ContactSheetForm.Marker marker = new ContactSheetForm.Marker();
            marker.Position = duration / (count + 1) * (k + 1);
            markers.Add(marker);
        }
        return CreateThumbnailSheet(null, null, frames, markers, duration);
    }

    /// <summary>
    /// The layout (template) counterpart of ComposeTiles: frames[k] and markers[k] fill the k-th
    /// picture of the preset (TemplateNumber) or custom matrix, row by row. A marker at -1 takes the
    /// placeholder when one is given.
    /// </summary>
    public static Bitmap CreateThumbnailSheet(string title, Bitmap placeholder, Bitmap[] frames, List<ContactSheetForm.Marker> markers, double limit) {
        if (frames == null || frames.Length == 0 || frames[0] == null) {
            return null;
        }
        int[][] grid = PlaybackState2.FullyCustomMatrix ? PlaybackState2.PresenceArray : ThumbnailLayout.ComputeOffset(PlaybackState2.TemplateNumber);
        int count = ThumbnailLayout.CountRowsWithoutFour(grid);
        int frameWidth = GetImageWidth(frames[0]);
        int frameHeight = GetImageHeight(frames[0]);
        double aspect = (double)frameWidth / (double)frameHeight;
        int headerHeight = MeasureTextHeight();
        int top = ResolveValue(headerHeight);

        int tileWidth = PlaybackState2.TileWidth;
        int tileHeight = PlaybackState2.TileHeight;
        if (PlaybackState2.AsOriginal) {
            tileWidth = frameWidth;
            tileHeight = frameHeight;
        } else if (PlaybackState2.AutoHeight) {
            tileHeight = (int)(tileWidth / aspect);
        }

        ListHolder layout = new ListHolder();
        layout.Items = new ArrayList();
        for (int k = 0; k < count; k++) {
            layout.Items.Add(new PictureSizeVTM());
        }
        int sheetWidth = 0;
        int sheetHeight = 0;
        ThumbnailLayout.BuildThumbnailList(ref layout, ref sheetWidth, ref sheetHeight, top, tileWidth, tileHeight, grid);
        // A header at the bottom takes its height below the pictures.
        sheetHeight += headerHeight - top;

        ReleaseSheet();
        PlaybackState2.ThumbnailBitmap = new Bitmap(sheetWidth, sheetHeight);
        PlaybackState2.ThumbnailGraphics = Graphics.FromImage(PlaybackState2.ThumbnailBitmap);
        PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        DrawBackground(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight, true);
        PlaybackState2.PendingCount = PlaybackState2.GapWidth > 8 ? PlaybackState2.GapWidth + 1 : 8;
        PlaybackState2.RetryCount = 8;

        for (int k = 0; k < count && k < frames.Length; k++) {
            double position = (markers != null && k < markers.Count) ? markers[k].Position : -1d;
            Bitmap source = (position != -1d || placeholder == null) ? frames[k] : placeholder;
            if (source == null) {
                continue;
            }
            Bitmap frame = (Bitmap)source.Clone();
            Rectangle cell = ((PictureSizeVTM)layout.Items[k]).rect;
            DrawTile(ref frame, cell, position == -1d ? 0d : position, markers == null || k >= markers.Count || markers[k].IsActive);
            frame.Dispose();
        }
        return FinishSheet(title, headerHeight, sheetWidth, sheetHeight, frameWidth, frameHeight, limit, top);
    }

    /// <summary>
    /// Releases the previous sheet before a new one is made.
    /// </summary>
    internal static void ReleaseSheet() {
        if (PlaybackState2.ThumbnailGraphics != null) {
            PlaybackState2.ThumbnailGraphics.Dispose();
        }
        if (PlaybackState2.ThumbnailBitmap != null) {
            PlaybackState2.ThumbnailBitmap.Dispose();
        }
    }

    /// <summary>
    /// Lets the finalizers of the previous tile's bitmaps run before the next tile is made.
    /// </summary>
    internal static void ResetTileState() {
        GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// The tile is drawn with no clip left over from the previous tile's shape.
    /// </summary>
    internal static void ClipTile(Rectangle cell) {
        PlaybackState2.ThumbnailGraphics.ResetClip();
    }

    /// <summary>
    /// Completes the drawing of a finished tile on the sheet.
    /// </summary>
    internal static void InvalidateRegion(Rectangle tile) {
        PlaybackState2.ThumbnailGraphics.Flush();
    }

    internal static void RefreshPreview() {
        GC.Collect();
    }

    /// <summary>
    /// The window the video renderer clips to.
    /// </summary>
    internal static Control GetVideoHost() {
        return MainForm.MainPictureBox;
    }

    /// <summary>
    /// A grey copy: each channel becomes factor times the pixel's luminance plus offset, alpha is
    /// kept. Offset 0 and factor 1 give the plain grey image; a positive offset lightens it.
    /// </summary>
    public static Bitmap CloneBitmap(Bitmap source, float offset, float factor) {
        Bitmap bitmap = new Bitmap(source.Width, source.Height);
        Graphics graphics = Graphics.FromImage(bitmap);
        float r = 0.299f * factor;
        float g = 0.587f * factor;
        float b = 0.114f * factor;
        float[][] array = new float[5][];
        array[0] = new float[] { r, r, r, 0f, 0f };
        array[1] = new float[] { g, g, g, 0f, 0f };
        array[2] = new float[] { b, b, b, 0f, 0f };
        array[3] = new float[] { 0f, 0f, 0f, 1f, 0f };
        array[4] = new float[] { offset, offset, offset, 0f, 1f };
        ImageAttributes imageAttributes = new ImageAttributes();
        imageAttributes.SetColorMatrix(new ColorMatrix(array));
        graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, imageAttributes);
        imageAttributes.Dispose();
        graphics.Dispose();
        return bitmap;
    }

    /// <summary>
    /// DesignerForm's name for CloneBitmap.
    /// </summary>
    public static Bitmap AdjustImage(Bitmap source, float offset, float factor) {
        return CloneBitmap(source, offset, factor);
    }

    // ═══════════════════════════════════════════════════════
    // Program-wide helpers
    // ═══════════════════════════════════════════════════════

    /// <summary>
    /// True when the extension is one of the enabled video types: OptionsPanel builds
    /// PlaybackState2.ErrorMessages from the file-type flags, one "*.ext;" pattern per type.
    /// </summary>
    public static bool ContainsEntry(string extension) {
        if (extension == null || extension == "" || PlaybackState2.ErrorMessages == null) {
            return false;
        }
        foreach (string entry in PlaybackState2.ErrorMessages) {
            if (entry != null && string.Equals(entry.Trim().TrimStart('*').TrimEnd(';'), extension, StringComparison.OrdinalIgnoreCase)) {
                return true;
            }
        }
        return false;
    }

    private static string GetProgramFolder() {
        return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    }

    /// <summary>
    /// A path kept relative to the program's folder (a file shipped with the program, or one
    /// CanonicalizePath shortened) made full; a full path, null or "" stays as it is.
    /// </summary>
    public static string ResolveFullPath(string path) {
        if (path == null || path == "" || Path.IsPathRooted(path)) {
            return path;
        }
        return Path.Combine(GetProgramFolder(), path);
    }

    /// <summary>
    /// The reverse of ResolveFullPath: a file inside the program's folder is kept relative to it,
    /// so settings stay valid when the program is moved. Other paths stay as they are.
    /// </summary>
    public static string CanonicalizePath(string path) {
        if (path == null || path == "") {
            return path;
        }
        string folder = GetProgramFolder() + Path.DirectorySeparatorChar;
        if (path.StartsWith(folder, StringComparison.OrdinalIgnoreCase)) {
            return path.Substring(folder.Length);
        }
        return path;
    }

    /// <summary>
    /// A stamp of this run of the program, distinct for each start.
    /// </summary>
    public static string GetSessionStamp() {
        return Process.GetCurrentProcess().Id.ToString() + DateTime.Now.Ticks.ToString();
    }

    /// <summary>
    /// The program's full version, as major.minor.build.revision.
    /// </summary>
    public static string GetFullVersion() {
        return Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }

    /// <summary>
    /// The program scales its layout itself (PlaybackState2.ScaleX and ScaleY), so the automatic
    /// scaling of nested forms and user controls is turned off.
    /// </summary>
    public static void DisableControlsRecursive(Control.ControlCollection controls) {
        foreach (Control control in controls) {
            ContainerControl container = control as ContainerControl;
            if (container != null) {
                container.AutoScaleMode = AutoScaleMode.None;
            }
            DisableControlsRecursive(control.Controls);
        }
    }

    /// <summary>
    /// Above 96 DPI the system draws each point size larger while the layout keeps its pixel
    /// sizes, so every font is divided by PlaybackState2.ScaleY to keep the text inside its
    /// control.
    /// </summary>
    public static void ScaleFontsRecursive(Control.ControlCollection controls) {
        foreach (Control control in controls) {
            Font font = control.Font;
            control.Font = new Font(font.FontFamily, font.Size / PlaybackState2.ScaleY, font.Style, font.Unit);
            ScaleFontsRecursive(control.Controls);
        }
    }

    /// <summary>
    /// Leaves the progress colours so the summary is written in its own.
    /// </summary>
    public static void ResetConsole() {
        Console.ResetColor();
    }

    /// <summary>
    /// Whether name can be a file name: a file of that name is made in the temporary folder and
    /// removed again. An existing file of that name counts as valid.
    /// </summary>
    public static bool TryTouchFile(string name) {
        try {
            string path = Path.Combine(Path.GetTempPath(), name);
            if (File.Exists(path)) {
                return true;
            }
            File.Create(path).Close();
            File.Delete(path);
            return true;
        } catch (Exception) {
            return false;
        }
    }

    /// <summary>
    /// Shows the log file.
    /// </summary>
    public static void ShowResolvedMessage() {
        try {
            Process.Start(ResolveFullPath(Module1.gm<string>(392675606u)));
        } catch (Exception ex) {
            ShowMessage(DescribeError(ex));
        }
    }

    // The licence and edition notices only show a message; none of them changes a setting. Their
    // texts stand nowhere, not even as a member of ConfigInitializer, so they are empty.

    public static void ShowEditionNotice() {
        ShowNotice();
    }

    public static void ShowExpiryNotice() {
        ShowNotice();
    }

    public static void ShowLicenseNotice() {
        ShowNotice();
    }

    public static void ShowPremiumNotice() {
        ShowNotice();
    }

    public static void ShowRegistrationNotice() {
        ShowNotice();
    }

    public static void ShowSupportNotice() {
        ShowNotice();
    }

    public static void ShowTrialNotice() {
        ShowNotice();
    }

    private static void ShowNotice() {
        MessageBox.Show("", ConfigInitializer.AppTitleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    // ═══════════════════════════════════════════════════════
    // Framework wrappers
    // ═══════════════════════════════════════════════════════

    internal static FileInfo CreateFileInfo(string path) {
        return new FileInfo(path);
    }
    internal static string GetName(FileInfo fileInfo) {
        return fileInfo.Name;
    }
    internal static string GetDirectoryName(FileInfo fileInfo) {
        return fileInfo.DirectoryName;
    }
    internal static DirectoryInfo CreateDirectoryInfo(string path) {
        return new DirectoryInfo(path);
    }
    internal static bool DirectoryExists(DirectoryInfo directory) {
        return directory.Exists;
    }
    internal static DirectoryInfo GetParent(DirectoryInfo directory) {
        return directory.Parent;
    }
    internal static DirectoryInfo GetRoot(DirectoryInfo directory) {
        return directory.Root;
    }
    internal static void CreateDirectory(DirectoryInfo directory) {
        directory.Create();
    }
    internal static string GetName(DirectoryInfo directory) {
        return directory.Name;
    }
    internal static string GetFullName(DirectoryInfo directory) {
        return directory.FullName;
    }
    internal static string GetDirectoryName(string path) {
        return Path.GetDirectoryName(path);
    }
    internal static string GetFileNameWithoutExtension(string path) {
        return Path.GetFileNameWithoutExtension(path);
    }
    internal static string GetFileName(string path) {
        return Path.GetFileName(path);
    }
    internal static string GetFolderPath(Environment.SpecialFolder folder) {
        return Environment.GetFolderPath(folder);
    }
    internal static bool FileExists(string path) {
        return File.Exists(path);
    }
    internal static void DeleteFile(string path) {
        File.Delete(path);
    }
    internal static string CombineText(string first, string second, string third) {
        return first + second + third;
    }
    internal static string CombineText(string first, string second) {
        return first + second;
    }
    internal static string JoinStrings(string[] values) {
        return string.Concat(values);
    }
    internal static string RemoveFrom(string text, int startIndex) {
        return text.Remove(startIndex);
    }
    internal static string ReplaceText(string text, string oldValue, string newValue) {
        return text.Replace(oldValue, newValue);
    }
    internal static string ReplaceChar(string text, char oldChar, char newChar) {
        return text.Replace(oldChar, newChar);
    }
    internal static string SubstringOf(string text, int startIndex, int length) {
        return text.Substring(startIndex, length);
    }
    internal static int GetLength(string text) {
        return text.Length;
    }
    internal static char GetCharAt(string text, int index) {
        return text[index];
    }
    /// <summary>
    /// As in Visual Basic, null and "" count as equal.
    /// </summary>
    internal static bool StringsDiffer(string first, string second) {
        return (first ?? "") != (second ?? "");
    }
    internal static bool TextEquals(string first, string second) {
        return first == second;
    }
    internal static bool IsNullOrEmpty(string text) {
        return string.IsNullOrEmpty(text);
    }
    internal static string TrimText(string text) {
        return text.Trim();
    }
    internal static IFormatProvider GetInvariantCulture() {
        return CultureInfo.InvariantCulture;
    }
    internal static string FormatText(string format, object arg0) {
        return string.Format(format, arg0);
    }
    internal static int ToInteger(string text) {
        return Convert.ToInt32(text);
    }
    internal static int ParseInteger(string text) {
        return int.Parse(text);
    }
    /// <summary>
    /// The callers turn the decimal point into a comma first, so the comma is read as the decimal
    /// separator whatever the current culture.
    /// </summary>
    internal static double ToDouble(string text) {
        return double.Parse(text, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = "," });
    }
    internal static double RoundToEven(double value) {
        return Math.Round(value, MidpointRounding.ToEven);
    }
    internal static double RoundAwayFromZero(double value) {
        return Math.Round(value, MidpointRounding.AwayFromZero);
    }
    internal static double RoundUp(double value) {
        return Math.Ceiling(value);
    }
    internal static double RoundValue(double value, int digits) {
        return Math.Round(value, digits);
    }
    internal static string DescribeError(Exception ex) {
        return ex.Message;
    }
    internal static void ReportError(string message) {
        Debug.WriteLine(message);
    }
    internal static void ShowMessage(string message) {
        Console.WriteLine(message);
    }
    internal static void CollectGarbage() {
        GC.Collect();
    }
    internal static ArrayList CreateArrayList() {
        return new ArrayList();
    }
    internal static void AddToList(ArrayList list, object value) {
        list.Add(value);
    }
    internal static Encoding GetDefaultEncoding() {
        return Encoding.Default;
    }
    internal static FileStream OpenReadStream(string path) {
        return File.OpenRead(path);
    }
    internal static void SeekStream(Stream stream, long offset, SeekOrigin origin) {
        stream.Seek(offset, origin);
    }
    internal static void ReadStream(Stream stream, byte[] buffer, int offset, int count) {
        stream.Read(buffer, offset, count);
    }
    internal static void CloseStream(Stream stream) {
        stream.Close();
    }
    internal static void WriteTextLine(TextWriter writer, string text) {
        writer.WriteLine(text);
    }
    internal static void FlushWriter(TextWriter writer) {
        writer.Flush();
    }
    internal static void WaitForPipeDrain(PipeStream pipe) {
        pipe.WaitForPipeDrain();
    }
    internal static MemoryStream CreateMemoryStream() {
        return new MemoryStream();
    }
    internal static Stream OpenRead(string path) {
        return File.OpenRead(path);
    }
    internal static void CopyStream(Stream source, Stream destination) {
        source.CopyTo(destination);
    }
    internal static void SetStreamPosition(Stream stream, long position) {
        stream.Position = position;
    }
    internal static Bitmap ReadBitmap(Stream stream) {
        return new Bitmap(stream);
    }
    internal static void DisposeStream(Stream stream) {
        stream.Dispose();
    }
    internal static FileStream CreateFileStream(string path, FileMode mode) {
        return new FileStream(path, mode);
    }
    internal static void DisposeImage(Image image) {
        image.Dispose();
    }
    internal static Regex CreateRegex(string pattern) {
        return new Regex(pattern);
    }
    internal static Match MatchRegex(Regex regex, string input) {
        return regex.Match(input);
    }
    internal static bool IsSuccess(Match match) {
        return match.Success;
    }
    internal static GroupCollection GetGroups(Match match) {
        return match.Groups;
    }
    internal static Group GetGroup(GroupCollection groups, int index) {
        return groups[index];
    }
    internal static string GetGroupValue(Group group) {
        return group.Value;
    }
    internal static string[] SplitText(string text, char[] separator, StringSplitOptions options) {
        return text.Split(separator, options);
    }
    internal static Assembly GetExecutingAssembly() {
        return Assembly.GetExecutingAssembly();
    }
    internal static string GetAssemblyLocation(Assembly assembly) {
        return assembly.Location;
    }
    internal static ImageFormat GetJpegFormat() {
        return ImageFormat.Jpeg;
    }
    internal static EncoderParameters CreateEncoderParameters(int count) {
        return new EncoderParameters(count);
    }
    internal static EncoderParameter CreateEncoderParameter(System.Drawing.Imaging.Encoder encoder, long value) {
        return new EncoderParameter(encoder, value);
    }
    internal static EncoderParameter[] GetEncoderParams(EncoderParameters parameters) {
        return parameters.Param;
    }
    internal static Screen GetCurrentScreen() {
        return Screen.FromPoint(Cursor.Position);
    }
    internal static Rectangle GetScreenBounds(Screen screen) {
        return screen.Bounds;
    }
    internal static Bitmap CreateBitmap(int width, int height) {
        return new Bitmap(width, height);
    }
    internal static Bitmap CopyBitmap(Image image) {
        return new Bitmap(image);
    }
    // The settings name files with '\\' (the default watermark); GDI+ under Mono takes the path
    // as it is, without MONO_IOMAP's mapping.
    internal static Bitmap LoadBitmap(string path) {
        return new Bitmap(path.Replace('\\', Path.DirectorySeparatorChar));
    }
    internal static void DisposeBitmap(Bitmap bitmap) {
        bitmap.Dispose();
    }
    internal static int GetImageWidth(Image image) {
        return image.Width;
    }
    internal static int GetImageHeight(Image image) {
        return image.Height;
    }
    internal static PixelFormat GetPixelFormat(Image image) {
        return image.PixelFormat;
    }
    internal static Color GetSamplePixel(Bitmap bitmap) {
        return bitmap.GetPixel(0, 0);
    }
    internal static RectangleF GetBounds(Image image, ref GraphicsUnit unit) {
        return image.GetBounds(ref unit);
    }
    /// <summary>
    /// Fully transparent white, the colour of an empty 32-bit image.
    /// </summary>
    internal static Color GetFirstKeyColor() {
        return Color.Transparent;
    }
    /// <summary>
    /// Fully transparent black.
    /// </summary>
    internal static Color GetSecondKeyColor() {
        return Color.FromArgb(0, 0, 0, 0);
    }
    internal static int ToArgbValue(Color color) {
        return color.ToArgb();
    }
    internal static Graphics CreateGraphics(Image image) {
        return Graphics.FromImage(image);
    }
    internal static void DisposeGraphics(Graphics graphics) {
        graphics.Dispose();
    }
    internal static void SetInterpolationMode(Graphics graphics, InterpolationMode mode) {
        graphics.InterpolationMode = mode;
    }
    internal static void SetTextRenderingHint(Graphics graphics, TextRenderingHint hint) {
        graphics.TextRenderingHint = hint;
    }
    internal static SizeF MeasureString(Graphics graphics, string text, Font font) {
        return graphics.MeasureString(text, font);
    }
    internal static float GetFontSize(Font font) {
        return font.Size;
    }
    internal static void DrawImage(Graphics graphics, Image image, Rectangle rect) {
        graphics.DrawImage(image, rect);
    }
    internal static void FillRectangle(Graphics graphics, Brush brush, RectangleF rect) {
        graphics.FillRectangle(brush, rect);
    }
    internal static void ExcludeClip(Graphics graphics, Region region) {
        graphics.ExcludeClip(region);
    }
    internal static void ResetClip(Graphics graphics) {
        graphics.ResetClip();
    }
    internal static SolidBrush CreateSolidBrush(Color color) {
        return new SolidBrush(color);
    }
    internal static void DisposeBrush(Brush brush) {
        brush.Dispose();
    }
    internal static Pen CreatePen(Color color) {
        return new Pen(color);
    }
    internal static StringFormat CreateStringFormat() {
        return new StringFormat();
    }
    internal static void SetAlignment(StringFormat format, StringAlignment alignment) {
        format.Alignment = alignment;
    }
    internal static void DisposeStringFormat(StringFormat format) {
        format.Dispose();
    }
    internal static GraphicsPath CreatePath() {
        return new GraphicsPath();
    }
    internal static void AddLine(GraphicsPath path, Point start, Point end) {
        path.AddLine(start, end);
    }
    internal static void DisposePath(GraphicsPath path) {
        path.Dispose();
    }
    internal static Region CreateRegion(GraphicsPath path) {
        return new Region(path);
    }
    internal static void DisposeRegion(Region region) {
        region.Dispose();
    }
    internal static ImageAttributes CreateImageAttributes() {
        return new ImageAttributes();
    }
    internal static ColorMap CreateColorMap() {
        return new ColorMap();
    }
    internal static void SetOldColor(ColorMap map, Color color) {
        map.OldColor = color;
    }
    internal static void SetNewColor(ColorMap map, Color color) {
        map.NewColor = color;
    }
    internal static void SetRemapTable(ImageAttributes attributes, ColorMap[] map, ColorAdjustType type) {
        attributes.SetRemapTable(map, type);
    }
    internal static ColorMatrix CreateColorMatrix(float[][] matrix) {
        return new ColorMatrix(matrix);
    }
    internal static void SetColorMatrix(ImageAttributes attributes, ColorMatrix matrix, ColorMatrixFlag flags, ColorAdjustType type) {
        attributes.SetColorMatrix(matrix, flags, type);
    }
}
