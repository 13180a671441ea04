/*
 * Thin static pass-throughs that let the rest of ContactSheetForm reach WinForms controls,
 * dialogs, GDI+ images, DirectShow playback interfaces, path and string helpers and the garbage
 * collector with one call each, plus the Marker record and the PlaybackState enum. Each wrapper
 * makes a single member access or constructor call and passes its result straight back; only
 * SetFilter adds a condition. The DirectShow wrappers return the interface's HRESULT as an int and
 * hand out-values back through ref arguments, so callers check the returned code before trusting
 * the value. No wrapper keeps state between calls.
 */
using FFmpeg.AutoGen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DirectShowLib;
using Microsoft.Win32;

/// <summary>
/// this class manages the operating with the video
/// </summary>
public partial class ContactSheetForm : Form
{
    /// <summary>
    /// Returns the live collection, not a copy, so adding or removing through it changes the
    /// control's children at once.
    /// </summary>
    internal static System.Windows.Forms.Control.ControlCollection GetControls(Control control)
    {
        return control.Controls;
    }

    /// <summary>
    /// Null entries count as empty strings and the parts are joined with no separator, so {"a","b"}
    /// gives "ab".
    /// </summary>
    internal static string JoinStrings(string[] parts)
    {
        return string.Concat(parts);
    }

    /// <summary>
    /// Any string containing a '|' is assigned as is, and FileDialog.Filter still throws
    /// ArgumentException if its pattern pairs don't match up; without a pipe the dialog keeps
    /// whatever filter it already had.
    /// </summary>
    internal static void SetFilter(FileDialog dialog, string filter)
    {
        // Hidden strings (see README) are no valid filter: the dialog then goes on without one.
        if (filter.IndexOf('|') >= 0) dialog.Filter = filter;
    }

    internal static void SetText(Control control, string text)
    {
        control.Text = text;
    }

    /// <summary>
    /// On success the returned HRESULT is zero and duration holds the stream length in seconds, the
    /// time unit IMediaPosition uses.
    /// </summary>
    internal static int GetDuration(IMediaPosition position, ref double duration)
    {
        return position.get_Duration(out duration);
    }

    /// <summary>
    /// If the new maximum is below the current Minimum, TrackBar lowers Minimum to match; set the
    /// range before assigning Value, since SetTrackValue throws for a value outside it.
    /// </summary>
    internal static void SetMaximum(TrackBar trackBar, int maximum)
    {
        trackBar.Maximum = maximum;
    }

    internal static int GetMaximum(TrackBar trackBar)
    {
        return trackBar.Maximum;
    }

    internal static string GetText(Control control)
    {
        return control.Text;
    }

    internal static void SetWidth(Control control, int width)
    {
        control.Width = width;
    }

    internal static void SetHeight(Control control, int height)
    {
        control.Height = height;
    }

    internal static int GetWidth(Control control)
    {
        return control.Width;
    }

    internal static void SetLeft(Control control, int left)
    {
        control.Left = left;
    }

    internal static int GetHeight(Control control)
    {
        return control.Height;
    }

    internal static void SetTop(Control control, int top)
    {
        control.Top = top;
    }

    /// <summary>
    /// Returns the HRESULT from IVideoWindow; the rectangle is passed on in pixels exactly as
    /// given, with no clamping here.
    /// </summary>
    internal static int SetVideoWindowPosition(IVideoWindow window, int left, int top, int width, int height)
    {
        return window.SetWindowPosition(left, top, width, height);
    }

    /// <summary>
    /// Each creator returns a new control with no parent; it only appears once SetParent puts it
    /// into a parent's Controls.
    /// </summary>
    internal static Panel CreatePanel()
    {
        return new Panel();
    }

    internal static PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }

    internal static Label CreateLabel()
    {
        return new Label();
    }

    /// <summary>
    /// Setting Parent adds the control to the parent's Controls and removes it from any former
    /// parent; null detaches it.
    /// </summary>
    internal static void SetParent(Control control, Control parent)
    {
        control.Parent = parent;
    }

    /// <summary>
    /// Null arguments become empty strings and others are turned into text by ToString, so (3, "s")
    /// gives "3s".
    /// </summary>
    internal static string ConcatObjects(object first, object second)
    {
        return string.Concat(first, second);
    }

    internal static void SetName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static Cursor GetHandCursor()
    {
        return Cursors.Hand;
    }

    internal static void SetCursor(Control control, Cursor cursor)
    {
        control.Cursor = cursor;
    }

    /// <summary>
    /// emSize is measured in the given unit, so 9 with GraphicsUnit.Point gives a 9-point font;
    /// charSet is the GDI character set byte. The caller owns the Font and its disposal.
    /// </summary>
    internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet)
    {
        return new Font(familyName, emSize, style, unit, charSet);
    }

    internal static void SetFont(Control control, Font font)
    {
        control.Font = font;
    }

    internal static void SetForeColor(Control control, Color color)
    {
        control.ForeColor = color;
    }

    internal static void SetBackColor(Control control, Color color)
    {
        control.BackColor = color;
    }

    internal static void SetAutoSize(Control control, bool autoSize)
    {
        control.AutoSize = autoSize;
    }

    internal static void SetTextAlign(Label label, ContentAlignment alignment)
    {
        label.TextAlign = alignment;
    }

    /// <summary>
    /// Moves the control to the front of its parent's z-order so it is drawn over its siblings.
    /// </summary>
    internal static void BringControlToFront(Control control)
    {
        control.BringToFront();
    }

    internal static void SetEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static void SetVisible(Control control, bool visible)
    {
        control.Visible = visible;
    }

    internal static void SetSizeMode(PictureBox pictureBox, PictureBoxSizeMode sizeMode)
    {
        pictureBox.SizeMode = sizeMode;
    }

    /// <summary>
    /// Returns the image the box shows, not a copy; disposing it while still assigned leaves the
    /// box holding a disposed image.
    /// </summary>
    internal static Image GetImage(PictureBox pictureBox)
    {
        return pictureBox.Image;
    }

    internal static void SetImage(PictureBox pictureBox, Image image)
    {
        pictureBox.Image = image;
    }

    /// <summary>
    /// Each call adds another subscription, so adding the same handler twice makes it run twice per
    /// event; the same holds for the other Add handler wrappers.
    /// </summary>
    internal static void AddPaintHandler(Control control, PaintEventHandler handler)
    {
        control.Paint += handler;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void AddMouseClickHandler(Control control, MouseEventHandler handler)
    {
        control.MouseClick += handler;
    }

    internal static void AddMouseDownHandler(Control control, MouseEventHandler handler)
    {
        control.MouseDown += handler;
    }

    internal static void AddMouseEnterHandler(Control control, EventHandler handler)
    {
        control.MouseEnter += handler;
    }

    internal static void AddMouseLeaveHandler(Control control, EventHandler handler)
    {
        control.MouseLeave += handler;
    }

    internal static void SetContextMenuStrip(Control control, ContextMenuStrip menu)
    {
        control.ContextMenuStrip = menu;
    }

    /// <summary>
    /// Image.Clone returns object, so callers cast it back to Image; the copy is independent and
    /// must be disposed separately from the source.
    /// </summary>
    internal static object CloneImage(Image image)
    {
        return image.Clone();
    }

    internal static bool GetEnabled(Control control)
    {
        return control.Enabled;
    }

    internal static int GetLeft(Control control)
    {
        return control.Left;
    }

    internal static int GetTop(Control control)
    {
        return control.Top;
    }

    /// <summary>
    /// True starts the timer and false stops it; the first Tick comes one Interval after it is
    /// enabled.
    /// </summary>
    internal static void SetTimerEnabled(System.Windows.Forms.Timer timer, bool enabled)
    {
        timer.Enabled = enabled;
    }

    internal static void SelectControl(Control control)
    {
        control.Select();
    }

    /// <summary>
    /// Assigning any result other than None to a form shown with ShowDialog closes it and makes
    /// ShowDialog return that value.
    /// </summary>
    internal static void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }

    /// <summary>
    /// The Graphics belongs to the paint event and is meant for use only inside the handler that
    /// received it.
    /// </summary>
    internal static Graphics GetGraphics(PaintEventArgs args)
    {
        return args.Graphics;
    }

    /// <summary>
    /// Makes a one-pixel pen; the caller releases it with DisposePen.
    /// </summary>
    internal static Pen CreatePen(Color color)
    {
        return new Pen(color);
    }

    /// <summary>
    /// The outline covers width + 1 by height + 1 pixels, so a 10 by 10 rectangle at (0,0) reaches
    /// pixel column 10.
    /// </summary>
    internal static void DrawRectangle(Graphics graphics, Pen pen, int x, int y, int width, int height)
    {
        graphics.DrawRectangle(pen, x, y, width, height);
    }

    internal static void DisposeGraphics(Graphics graphics)
    {
        graphics.Dispose();
    }

    internal static void DisposePen(Pen pen)
    {
        pen.Dispose();
    }

    /// <summary>
    /// Reads the playback position in seconds into current; the returned int is the HRESULT.
    /// </summary>
    internal static int GetCurrentPosition(IMediaPosition position, ref double current)
    {
        return position.get_CurrentPosition(out current);
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException when value lies outside Minimum..Maximum, e.g. 120 with
    /// Maximum 100.
    /// </summary>
    internal static void SetTrackValue(TrackBar trackBar, int value)
    {
        trackBar.Value = value;
    }

    internal static int GetTrackValue(TrackBar trackBar)
    {
        return trackBar.Value;
    }

    /// <summary>
    /// Asks the graph to seek to current seconds; whether the request was accepted shows only in
    /// the returned HRESULT.
    /// </summary>
    internal static int SetCurrentPosition(IMediaPosition position, double current)
    {
        return position.put_CurrentPosition(current);
    }

    internal static void DisposeImage(Image image)
    {
        image.Dispose();
    }

    /// <summary>
    /// Rotates or flips the pixels in place, so width and height swap for 90 or 270 degree turns; a
    /// PictureBox showing the image needs RefreshControl to redraw it.
    /// </summary>
    internal static void RotateImage(Image image, RotateFlipType rotateFlipType)
    {
        image.RotateFlip(rotateFlipType);
    }

    /// <summary>
    /// Invalidates the control and its children and repaints them at once instead of waiting for
    /// the message loop.
    /// </summary>
    internal static void RefreshControl(Control control)
    {
        control.Refresh();
    }

    internal static object GetTag(Control control)
    {
        return control.Tag;
    }

    /// <summary>
    /// Reads the modifier keys held at the moment of the call, not those recorded in an event.
    /// </summary>
    internal static Keys GetModifierKeys()
    {
        return Control.ModifierKeys;
    }

    internal static bool IsControlKeyDown(KeyEventArgs args)
    {
        return args.Control;
    }

    internal static bool IsAltKeyDown(KeyEventArgs args)
    {
        return args.Alt;
    }

    internal static Keys GetKeyCode(KeyEventArgs args)
    {
        return args.KeyCode;
    }

    internal static void SetSuppressKeyPress(KeyEventArgs args, bool suppress)
    {
        args.SuppressKeyPress = suppress;
    }

    /// <summary>
    /// KeyValue is the numeric value of KeyCode, e.g. 65 for Keys.A.
    /// </summary>
    internal static int GetKeyValue(KeyEventArgs args)
    {
        return args.KeyValue;
    }

    internal static bool IsShiftKeyDown(KeyEventArgs args)
    {
        return args.Shift;
    }

    /// <summary>
    /// Focus returns false when the control cannot take focus, such as when it is hidden or
    /// disabled.
    /// </summary>
    internal static bool FocusControl(Control control)
    {
        return control.Focus();
    }

    internal static bool IsFocused(Control control)
    {
        return control.Focused;
    }

    internal static int GetMinimum(TrackBar trackBar)
    {
        return trackBar.Minimum;
    }

    internal static MouseButtons GetMouseButton(MouseEventArgs args)
    {
        return args.Button;
    }

    internal static void SetToolStripItemText(ToolStripItem item, string text)
    {
        item.Text = text;
    }

    /// <summary>
    /// Throws when startIndex plus length runs past the end; ("clip.avi", 0, 4) gives "clip".
    /// </summary>
    internal static string ExtractSubstring(string text, int startIndex, int length)
    {
        return text.Substring(startIndex, length);
    }

    /// <summary>
    /// A null operand acts as an empty string, so null + "x" gives "x".
    /// </summary>
    internal static string ConcatText(string first, string second)
    {
        return first + second;
    }

    /// <summary>
    /// Returns the folder part, e.g. "C:\v" for "C:\v\clip.avi"; a root path such as "C:\" yields
    /// null.
    /// </summary>
    internal static string GetDirectoryPath(string path)
    {
        return Path.GetDirectoryName(path);
    }

    internal static void SetInitialDirectory(FileDialog dialog, string directory)
    {
        dialog.InitialDirectory = directory;
    }

    /// <summary>
    /// The comparison is culture-sensitive; the result is -1 when value is absent and 0 when value
    /// is empty.
    /// </summary>
    internal static int IndexOfText(string text, string value)
    {
        return text.IndexOf(value);
    }

    /// <summary>
    /// Keeps the characters before startIndex, so ("clip.avi", 4) gives "clip"; a -1 from
    /// IndexOfText passed in here throws ArgumentOutOfRangeException.
    /// </summary>
    internal static string TruncateString(string text, int startIndex)
    {
        return text.Remove(startIndex);
    }

    /// <summary>
    /// Drops the folder and only the last extension: "C:\v\a.b.avi" gives "a.b".
    /// </summary>
    internal static string GetBaseFileName(string path)
    {
        return Path.GetFileNameWithoutExtension(path);
    }

    internal static void SetFileName(FileDialog dialog, string fileName)
    {
        dialog.FileName = fileName;
    }

    /// <summary>
    /// Blocks until the user closes the dialog, then returns OK or Cancel to show which choice
    /// ended it.
    /// </summary>
    internal static DialogResult ShowDialogResult(CommonDialog dialog)
    {
        return dialog.ShowDialog();
    }

    internal static string GetFileName(FileDialog dialog)
    {
        return dialog.FileName;
    }

    internal static ImageFormat BmpImageFormat()
    {
        return ImageFormat.Bmp;
    }

    /// <summary>
    /// Overwrites an existing file of that name; GDI+ failures surface as ExternalException.
    /// </summary>
    internal static void SaveImage(Image image, string fileName, ImageFormat format)
    {
        image.Save(fileName, format);
    }

    internal static ImageFormat PngImageFormat()
    {
        return ImageFormat.Png;
    }

    internal static ImageFormat TiffImageFormat()
    {
        return ImageFormat.Tiff;
    }

    internal static ImageFormat JpegImageFormat()
    {
        return ImageFormat.Jpeg;
    }

    /// <summary>
    /// count fixes the length of the Param array, and each slot must be filled through
    /// GetEncoderParameterArray before saving, e.g. one slot holding
    /// CreateEncoderParameter(Encoder.Quality, 90L) for a JPEG.
    /// </summary>
    internal static EncoderParameters CreateEncoderParameters(int count)
    {
        return new EncoderParameters(count);
    }

    internal static EncoderParameter CreateEncoderParameter(System.Drawing.Imaging.Encoder encoder, long value)
    {
        return new EncoderParameter(encoder, value);
    }

    internal static EncoderParameter[] GetEncoderParameterArray(EncoderParameters parameters)
    {
        return parameters.Param;
    }

    /// <summary>
    /// The encoder must be the ImageCodecInfo for the target format, and the parameters apply only
    /// to this save.
    /// </summary>
    internal static void SaveImageWithEncoder(Image image, string fileName, ImageCodecInfo encoder, EncoderParameters parameters)
    {
        image.Save(fileName, encoder, parameters);
    }

    internal static DialogResult GetFormDialogResult(Form form)
    {
        return form.DialogResult;
    }

    internal static DialogResult ShowFormDialog(Form form)
    {
        return form.ShowDialog();
    }

    /// <summary>
    /// Setting Cancel to true inside a closing handler keeps the form open.
    /// </summary>
    internal static void SetCancel(CancelEventArgs args, bool cancel)
    {
        args.Cancel = cancel;
    }

    internal static DialogResult GetFormResult(Form form)
    {
        return form.DialogResult;
    }

    /// <summary>
    /// Releases the component and what it holds; the object must not be used afterwards.
    /// </summary>
    internal static void DisposeComponent(Component component)
    {
        component.Dispose();
    }

    /// <summary>
    /// Forces a full collection; followed by WaitForFinalizers, the finalizers of objects it freed,
    /// such as COM wrappers, get to run before the caller goes on.
    /// </summary>
    internal static void CollectGarbage()
    {
        GC.Collect();
    }

    /// <summary>
    /// A rate of 1.0 plays at normal speed and 2.0 twice as fast; a rate the graph cannot handle
    /// shows only in the returned HRESULT.
    /// </summary>
    internal static int SetPlaybackRate(IMediaPosition position, double rate)
    {
        return position.put_Rate(rate);
    }

    internal static Form CreateForm()
    {
        return new Form();
    }

    internal static Screen GetPrimaryScreen()
    {
        return Screen.PrimaryScreen;
    }

    /// <summary>
    /// Bounds covers the whole screen including the taskbar, unlike WorkingArea.
    /// </summary>
    internal static Rectangle GetScreenBounds(Screen screen)
    {
        return screen.Bounds;
    }

    /// <summary>
    /// Pausing can finish asynchronously; a returned S_FALSE (1) means the graph has not yet
    /// reached the paused state.
    /// </summary>
    internal static int PausePlayback(IMediaControl mediaControl)
    {
        return mediaControl.Pause();
    }

    /// <summary>
    /// Waits up to timeout milliseconds for the next graph event; each event received has to be
    /// passed to FreeMediaEventParams with the same code and parameters to release the memory it
    /// carries.
    /// </summary>
    internal static int GetMediaEvent(IMediaEvent mediaEvent, ref EventCode eventCode, ref IntPtr param1, ref IntPtr param2, int timeout)
    {
        return mediaEvent.GetEvent(out eventCode, out param1, out param2, timeout);
    }

    internal static int FreeMediaEventParams(IMediaEvent mediaEvent, EventCode eventCode, IntPtr param1, IntPtr param2)
    {
        return mediaEvent.FreeEventParams(eventCode, param1, param2);
    }

    /// <summary>
    /// pointer must come from the COM task allocator; freeing it twice or freeing other memory is
    /// undefined.
    /// </summary>
    internal static void FreeNativeMemory(IntPtr pointer)
    {
        System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pointer);
    }

    /// <summary>
    /// Blocks until the finalizer queue has been processed; call it after CollectGarbage so that
    /// objects found unreachable are finalized.
    /// </summary>
    internal static void WaitForFinalizers()
    {
        GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Holds every selected path when Multiselect is on; a single selection gives one entry.
    /// </summary>
    internal static string[] GetFileNames(FileDialog dialog)
    {
        return dialog.FileNames;
    }

    /// <summary>
    /// Throws NullReferenceException for a null value.
    /// </summary>
    internal static string ObjectToText(object value)
    {
        return value.ToString();
    }

    /// <summary>
    /// GDI+ keeps the file locked while the Bitmap lives, so dispose it before moving or
    /// overwriting that file.
    /// </summary>
    internal static Bitmap CreateBitmap(string fileName)
    {
        return new Bitmap(fileName);
    }

    internal static int GetImageWidth(Image image)
    {
        return image.Width;
    }

    internal static int GetImageHeight(Image image)
    {
        return image.Height;
    }

    internal static void DisposeResource(IDisposable resource)
    {
        resource.Dispose();
    }

    /// <summary>
    /// Components created with this container, such as a context menu or timer, are disposed
    /// together with it.
    /// </summary>
    internal static Container CreateContainer()
    {
        return new Container();
    }

    internal static Type TypeFromHandle(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    /// <summary>
    /// Reads the resources embedded for the given type, from which designer code applies localized
    /// properties.
    /// </summary>
    internal static ComponentResourceManager CreateResourceManager(Type type)
    {
        return new ComponentResourceManager(type);
    }

    internal static LinkLabel CreateLinkLabel()
    {
        return new LinkLabel();
    }

    internal static Button CreateButton()
    {
        return new Button();
    }

    internal static TrackBar CreateTrackBar()
    {
        return new TrackBar();
    }

    internal static ContextMenuStrip CreateContextMenu(IContainer container)
    {
        return new ContextMenuStrip(container);
    }

    internal static ToolStripMenuItem CreateMenuItem()
    {
        return new ToolStripMenuItem();
    }

    internal static ToolStripSeparator CreateSeparator()
    {
        return new ToolStripSeparator();
    }

    internal static System.Windows.Forms.Timer CreateTimer(IContainer container)
    {
        return new System.Windows.Forms.Timer(container);
    }

    internal static SaveFileDialog CreateSaveFileDialog()
    {
        return new SaveFileDialog();
    }

    internal static OpenFileDialog CreateOpenFileDialog()
    {
        return new OpenFileDialog();
    }

    /// <summary>
    /// Each SuspendLayout must be matched by ResumeLayout on the same control, or layout stays
    /// suspended.
    /// </summary>
    internal static void SuspendControlLayout(Control control)
    {
        control.SuspendLayout();
    }

    /// <summary>
    /// Must be matched by EndInit on the same component.
    /// </summary>
    internal static void BeginInitialize(ISupportInitialize component)
    {
        component.BeginInit();
    }

    /// <summary>
    /// Makes the same call as SuspendControlLayout and needs the same ResumeLayout pairing.
    /// </summary>
    internal static void SuspendParentLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetLinkBehavior(LinkLabel linkLabel, LinkBehavior behavior)
    {
        linkLabel.LinkBehavior = behavior;
    }

    internal static void SetLinkColor(LinkLabel linkLabel, Color color)
    {
        linkLabel.LinkColor = color;
    }

    #region Data exchange structures

    /// <summary>
    /// Plain record of a position, an active flag and an index; the fields are public and
    /// unchecked.
    /// </summary>
    public class Marker
    {
        public double Position;

        public bool IsActive;

        public int Index;

        /// <summary>
        /// constructor
        /// </summary>
        public Marker()
        {
            // A default marker sits at 0 and is active; Index keeps its default of 0.
            this.Position = 0d;
            this.IsActive = true;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public Marker(double position, bool isActive)
        {
            // This overload leaves Index at 0.
            this.Position = position;
            this.IsActive = isActive;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public Marker(double position, bool isActive, int index)
        {
            this.Position = position;
            this.IsActive = isActive;
            this.Index = index;
        }
    }

    #endregion Data exchange structures

    #region Enumerations

    /// <summary>
    /// Application state machine.
    /// </summary>
    private enum PlaybackState
    {
        /// <summary>
        /// Values follow declaration order from 0: Stopped 0, Paused 1, Running 2, Exiting 3.
        /// </summary>
        Stopped,
        Paused,
        Running,
        Exiting
    };

    #endregion Enumerations
}
