/*
 * Provides a borderless grid image cell that always paints one shared toolbar image, and a
 * per-video record that holds render state, bitmaps, frame timestamps and file metadata. The
 * record's constructor fills in its size text, name and modification time from the file system and
 * ignores any I/O failure. Static helpers open a source through AppState and read stream values
 * from AppState.Probe, returning an empty string on any failure. The record's finalizer disposes
 * its bitmaps, and ListHolder wraps an ArrayList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using VideoThumbnailsMaker;
using VideoThumbnailsMaker.Beans;

/// <summary>
/// Grid cell whose value type is int with a new-row default of 0, but whose stored value never
/// affects what is painted.
/// </summary>
public class PlaceholderImageCell : DataGridViewImageCell
{
    /// <summary>
    /// Static, so all cells of this type show the same image, and each new cell allocates a fresh
    /// one-element array in its place.
    /// </summary>
    private static Image[] images;

    public PlaceholderImageCell()
    {
        images = new Image[1];
        // With an empty image list, images[0] stays null and the cell shows no image.
        if (MainForm.ToolbarIconsC.Images.Count > 0)
        {
            // Cloned so the cell keeps its own copy apart from the toolbar image list.
            images[0] = (Image)MainForm.ToolbarIconsC.Images[0].Clone();
        }
        ValueType = typeof(int);
    }

    /// <summary>
    /// Ignores value and rowIndex and returns the shared image for every row.
    /// </summary>
    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
        return images[0];
    }

    public override object DefaultNewRowValue
    {
        get
        {
            return 0;
        }
    }

    /// <summary>
    /// Clears all four sides of the placeholder style and returns it, so the input style is
    /// discarded and the cell draws no borders. The back and selection colours are both set to
    /// white, so a selected cell looks the same as an unselected one.
    /// </summary>
    public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
    {
        dataGridViewAdvancedBorderStylePlaceholder.Left = DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStylePlaceholder.Top = DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStylePlaceholder.Right = DataGridViewAdvancedCellBorderStyle.None;
        dataGridViewAdvancedBorderStylePlaceholder.Bottom = DataGridViewAdvancedCellBorderStyle.None;
        Style.BackColor = Color.White;
        Style.SelectionBackColor = Color.White;
        return dataGridViewAdvancedBorderStylePlaceholder;
    }
}

/// <summary>
/// Mutable record for one video: render flags and settings, preview and snapshot bitmaps, frame
/// markers, timestamps, grid layout, and file metadata exposed through plain get/set properties.
/// </summary>
public class ThumbnailEntry
{
    public bool NeedsRender;

    public SettingsBean Settings;

    /// <summary>
    /// The constructor resets this to false, so an entry built with it starts out inactive.
    /// </summary>
    public bool IsActive = true;

    public bool HasPreview;

    public Bitmap Preview;

    public List<ContactSheetForm.Marker> Frames;

    public List<Bitmap> Thumbnails;

    /// <summary>
    /// The constructor sizes this to five slots. Any slot may be null, and the finalizer skips null
    /// slots.
    /// </summary>
    public Bitmap[] Snapshots;

    public List<double> Timestamps;

    public int Columns;

    public int Rows;

    public int CellWidth;

    public int CellHeight;

    public bool IsFinished;

    private long fileSize;

    private RenderBeanReturnCode status;

    private int progress;

    private string filePath;

    private string sourcePath;

    private string fileName;

    private DateTime lastModified;

    private string sizeText;

    private string title;

    private string outputPath;

    private string extraInfo;

    private string tag;

    private string label;

    private int ordinal;

    public long FileSize
    {
        get
        {
            return fileSize;
        }
        set
        {
            fileSize = value;
        }
    }

    public RenderBeanReturnCode Status
    {
        get
        {
            return status;
        }
        set
        {
            status = value;
        }
    }

    public int Progress
    {
        get
        {
            return progress;
        }
        set
        {
            progress = value;
        }
    }

    public string FilePath
    {
        get
        {
            return filePath;
        }
        set
        {
            filePath = value;
        }
    }

    public string SourcePath
    {
        get
        {
            return sourcePath;
        }
        set
        {
            sourcePath = value;
        }
    }

    public string FileName
    {
        get
        {
            return fileName;
        }
        set
        {
            fileName = value;
        }
    }

    public DateTime LastModified
    {
        get
        {
            return lastModified;
        }
        set
        {
            lastModified = value;
        }
    }

    public string SizeText
    {
        get
        {
            return sizeText;
        }
        set
        {
            sizeText = value;
        }
    }

    public string Title
    {
        get
        {
            return title;
        }
        set
        {
            title = value;
        }
    }

    public string OutputPath
    {
        get
        {
            return outputPath;
        }
        set
        {
            outputPath = value;
        }
    }

    public string ExtraInfo
    {
        get
        {
            return extraInfo;
        }
        set
        {
            extraInfo = value;
        }
    }

    public string Tag
    {
        get
        {
            return tag;
        }
        set
        {
            tag = value;
        }
    }

    public string Label
    {
        get
        {
            return label;
        }
        set
        {
            label = value;
        }
    }

    public int Ordinal
    {
        get
        {
            return ordinal;
        }
        set
        {
            ordinal = value;
        }
    }

    /// <summary>
    /// Returns 2 when any timestamps exist. Otherwise it returns 1 when Thumbnails or Frames holds
    /// at least one item, and 0 when neither does. For example, no timestamps and three thumbnails
    /// gives 1. Timestamps is assumed non-null, as the constructor sets it.
    /// </summary>
    public long GetLoadState()
    {
        long state = 0L;
        if (Timestamps.Count != 0)
        {
            state = 2L;
        }
        else
        {
            if (Thumbnails != null && Thumbnails.Count > 0)
            {
                state = 1L;
            }
            if (Frames != null && Frames.Count > 0)
            {
                state = 1L;
            }
        }
        return state;
    }

    /// <summary>
    /// Both FilePath and SourcePath start as the given path. Status starts as Non_Processed and
    /// Progress as 0.
    /// </summary>
    public ThumbnailEntry(string path, int ordinal)
    {
        // Stays empty when reading the file info throws, so SizeText becomes an empty string.
        string size = "";
        NeedsRender = false;
        Settings = null;
        IsActive = false;
        HasPreview = false;
        Preview = null;
        Frames = new List<ContactSheetForm.Marker>();
        Thumbnails = new List<Bitmap>();
        Snapshots = new Bitmap[5];
        Timestamps = new List<double>();
        Progress = 0;
        FilePath = path;
        SourcePath = path;
        FileName = "";
        OutputPath = "";
        Title = "";
        ExtraInfo = null;
        Label = null;
        Ordinal = ordinal;
        Status = RenderBeanReturnCode.Non_Processed;
        // Kept as MinValue when the file info cannot be read.
        DateTime modified = DateTime.MinValue;
        try
        {
            FileInfo info = new FileInfo(path);
            // Divides by 1024^3. The test is strictly greater than 1, so a file of exactly 1 GiB
            // takes the megabyte branch. For example, 1,610,612,736 bytes gives 1.5.
            if (info.Length / 1.073741824E+09 > 1.0)
            {
                double gigabytes = Math.Round(info.Length / 1.073741824E+09, 2);
                // Replacing the comma makes the number show a dot in cultures that use a comma as
                // the decimal separator. The text from Module1.gl is appended after it.
                size = gigabytes.ToString().Replace(',', '.') + Module1.gl<string>(2166065000u);
            }
            else
            {
                // Divides by 1024^2 and rounds to one decimal, so 7,864,320 bytes gives 7.5.
                double megabytes = Math.Round(info.Length / 1.048576E+06, 1);
                size = megabytes.ToString().Replace(',', '.') + Module1.gk<string>(1191835078u);
            }
            modified = info.LastWriteTime;
        }
        catch
        {
        }
        // This is a separate try so that FileName is still set when Length threw. FileInfo.Name is
        // taken from the path string and does not need the file to exist.
        try
        {
            FileInfo named = new FileInfo(path);
            FileName = named.Name;
        }
        catch
        {
        }
        SizeText = size;
        LastModified = modified;
    }

    /// <summary>
    /// Opens the path and reads two values from the first video stream. When both are non-empty it
    /// joins them as second, separator, first. It returns an empty string when the open count is
    /// zero, when either value is empty, or on any exception.
    /// </summary>
    public static string BuildFileLabel(string path)
    {
        try
        {
            int opened = AppState.OpenSource(path);
            if (opened > 0)
            {
                string first = AppState.Probe.GetInfo(StreamKind.Video, 0, Module1.gl<string>(599813830u), InfoKind.Text, InfoKind.Name);
                string second = AppState.Probe.GetInfo(StreamKind.Video, 0, Module1.gj<string>(1530666070u), InfoKind.Text, InfoKind.Name);
                if (first != "" && second != "")
                {
                    return second + Module1.gn<string>(935317900u) + first;
                }
            }
        }
        catch (Exception)
        {
        }
        return "";
    }

    /// <summary>
    /// Reads one value from the general stream, parses it as an invariant-culture double, and
    /// truncates it to long. The result is then formatted by
    /// ThumbnailGenerator.FormatTicksAsDuration. Parse errors, such as an empty value, fall into
    /// the catch, and the method returns an empty string.
    /// </summary>
    public static string ParseDurationSeconds(string path)
    {
        try
        {
            int opened = AppState.OpenSource(path);
            if (opened > 0)
            {
                string duration = ThumbnailGenerator.FormatTicksAsDuration((long)double.Parse(AppState.Probe.GetInfo(StreamKind.General, 0, Module1.gl<string>(3377777903u), InfoKind.Text, InfoKind.Name), CultureInfo.InvariantCulture));
                if (duration != "")
                {
                    return duration;
                }
            }
        }
        catch (Exception)
        {
        }
        return "";
    }

    /// <summary>
    /// Disposes every non-null thumbnail, snapshot and the preview, then nulls those references
    /// before forcing a full garbage collection.
    /// </summary>
    ~ThumbnailEntry()
    {
        for (int index = 0; index < Thumbnails.Count; index++)
        {
            if (Thumbnails[index] != null)
            {
                Thumbnails[index].Dispose();
            }
        }
        Thumbnails = null;
        for (int index = 0; index < Snapshots.Length; index++)
        {
            if (Snapshots[index] != null)
            {
                Snapshots[index].Dispose();
            }
        }
        Snapshots = null;
        if (Preview != null)
        {
            Preview.Dispose();
        }
        Preview = null;
        GC.Collect();
    }
}

/// <summary>
/// Holds an ArrayList behind a get/set property. Its finalizer only clears the reference.
/// </summary>
public class ListHolder
{
    private ArrayList items;

    public ArrayList Items
    {
        get
        {
            return items;
        }
        set
        {
            items = value;
        }
    }

    ~ListHolder()
    {
        if (Items != null)
        {
            Items = null;
        }
    }
}
