/*
 * Wraps single Windows Forms, System.IO, System.Data, Process, console, DirectShow and FFmpeg
 * members in static one-line methods. Apart from SetFileDialogFilter, each wrapper forwards one
 * property read or write, method call or constructor with no checks of its own, so null or bad
 * input behaves exactly as the framework member does. The static constructor builds the shared
 * static state once, including two path lists that are each passed by reference to their own
 * FolderPickerForm. LayoutLinks places ContactLink relative to ErrorPicture and then shows four
 * controls. TaskArgs and ThreadRunner carry one path into a delegate run through TryInvoke, which
 * stores an exception in a field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Diagnostics;
using System.Management;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using DirectShowLib;
using FFmpeg.AutoGen;
using Timer = System.Windows.Forms.Timer;
	public partial class MainForm : Form
	{
		/// <summary>
		/// ActiveGrid starts as null in the static constructor, so calling this before a grid is
		/// assigned makes the Refresh call inside RefreshControl throw a NullReferenceException.
		/// </summary>
		private static void RefreshActiveGrid()
		{
			RefreshControl(ActiveGrid);
		}

		/// <summary>
		/// Reads ErrorPicture's position and width and ContactLink's width at the time of the call,
		/// so it must run after those controls have their final sizes, or ContactLink will be
		/// centred against stale values.
		/// </summary>
		private void LayoutLinks()
		{
			// ContactLink is centred in the part of ErrorPicture that starts 34 pixels in from
			// ErrorPicture's left edge. For example, with ErrorPicture at Left 100 and Width 200 and
			// ContactLink Width 80, the result is 100 + 34 + (200 - 34 - 80) / 2 = 177. Integer
			// division drops the odd pixel. If ContactLink is wider than ErrorPicture's width less
			// 34, the offset goes negative and ContactLink starts left of that 34-pixel mark.
			SetControlLeftPosition(ContactLink, GetControlLeft(ErrorPicture) + 34 + (GetControlWidth(ErrorPicture) - 34 - GetControlWidth(ContactLink)) / 2);
			// The four controls are shown only after ContactLink has been moved, so ContactLink
			// first appears at its final place.
			SetControlVisible(ContactLink, true);
			SetControlVisible(ErrorPicture, true);
			SetControlVisible(ExitLink, true);
			SetControlVisible(BottomPicture, true);
		}

		/// <summary>
		/// Runs once, before any static member or instance of MainForm is first used. The two lists
		/// must be created before the FolderPickerForm constructors, because those constructors
		/// receive the fields by reference; reversing the order would pass them null.
		/// </summary>
		static MainForm()
		{
			PendingPaths = new List<string>();
			SelectedPaths = new List<string>();
			// Each picker is tied to its own list and flag pair, so the two never share a path
			// list.
			Exporter = new FolderPickerForm(ref PendingPaths, false, false);
			SecondaryConfig = new FolderPickerForm(ref SelectedPaths, true, true);
			// Until a dialog result is stored, code that reads this value sees OK rather than
			// None.
			LastDialogResult = DialogResult.OK;
			IsBusy = false;
			// These null, false and zero values match the runtime defaults for static fields. Any
			// reader must handle null until a real object is assigned.
			ActiveGrid = null;
			ActiveJob = null;
			ActiveDialog = null;
			ExportService = null;
			FileScanner = null;
			CurrentWaitDialog = null;
			Worker = null;
			BatchJob = null;
			IsClosing = false;
			ActiveIndex = 0;
		}

		/// <summary>
		/// The Timer alias makes this a Windows Forms timer, whose Tick runs on the UI thread and
		/// needs a running message loop.
		/// </summary>
		internal static Timer CreateTimer()
		{
			return new Timer();
		}

		/// <summary>
		/// A ToolTip created without a container is not disposed along with a component container;
		/// CreateToolTipWithContainer gives it one.
		/// </summary>
		internal static ToolTip CreateToolTip()
		{
			return new ToolTip();
		}

		/// <summary>
		/// Does the same as SetControlLeftPosition.
		/// </summary>
		internal static void SetControlLeft(Control control, int value)
		{
			control.Left = value;
		}

		internal static void SetControlTop(Control control, int value)
		{
			control.Top = value;
		}

		internal static Screen GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}

		/// <summary>
		/// Bounds covers the whole screen, including any taskbar area, unlike WorkingArea.
		/// </summary>
		internal static Rectangle GetScreenBounds(Screen screen)
		{
			return screen.Bounds;
		}

		internal static Assembly GetExecutingAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		internal static string GetAssemblyLocation(Assembly assembly)
		{
			return assembly.Location;
		}

		/// <summary>
		/// For a file path such as C:\app\x.exe this returns C:\app. For a root path such as C:\ it
		/// returns null.
		/// </summary>
		internal static string GetDirectoryName(string path)
		{
			return Path.GetDirectoryName(path);
		}

		/// <summary>
		/// A null argument acts as an empty string, so "a" + null gives "a".
		/// </summary>
		internal static string ConcatStrings(string first, string second)
		{
			return first + second;
		}

		/// <summary>
		/// Registers the FFmpeg container formats, and RegisterAllCodecs registers the codecs. Both
		/// must run before FFmpeg looks up any format or codec in this process.
		/// </summary>
		internal static void RegisterAllFormats()
		{
			ffmpeg.av_register_all();
		}

		internal static void RegisterAllCodecs()
		{
			ffmpeg.avcodec_register_all();
		}

		/// <summary>
		/// avformat_network_init returns 0 on success and a negative error code on failure. Nothing
		/// here checks it, so the caller has to.
		/// </summary>
		internal static int InitNetwork()
		{
			return ffmpeg.avformat_network_init();
		}

		internal static void WriteLine(string text)
		{
			Console.WriteLine(text);
		}

		/// <summary>
		/// Adjacent separators produce empty entries: "a,,b" split on ',' gives "a", "" and "b". An
		/// empty separators array splits on whitespace.
		/// </summary>
		internal static string[] SplitString(string text, char[] separators)
		{
			return text.Split(separators);
		}

		internal static void SetControlVisible(Control control, bool value)
		{
			control.Visible = value;
		}

		internal static int GetControlWidth(Control control)
		{
			return control.Width;
		}

		internal static void SetControlWidth(Control control, int value)
		{
			control.Width = value;
		}

		internal static int GetControlHeight(Control control)
		{
			return control.Height;
		}

		internal static void SetControlHeight(Control control, int value)
		{
			control.Height = value;
		}

		/// <summary>
		/// Setting Parent adds the control to the parent's Controls collection. Setting it to null
		/// removes the control.
		/// </summary>
		internal static void SetControlParent(Control control, Control parent)
		{
			control.Parent = parent;
		}

		internal static void SetControlLeftPosition(Control control, int value)
		{
			control.Left = value;
		}

		internal static void SetControlTopPosition(Control control, int value)
		{
			control.Top = value;
		}

		internal static int GetControlLeft(Control control)
		{
			return control.Left;
		}

		internal static int GetControlTop(Control control)
		{
			return control.Top;
		}

		/// <summary>
		/// Changes z-order only among the control's siblings in the same parent.
		/// </summary>
		internal static void BringControlToFront(Control control)
		{
			control.BringToFront();
		}

		internal static Control.ControlCollection GetControlCollection(Control control)
		{
			return control.Controls;
		}

		/// <summary>
		/// Blocks the caller until the form closes, then returns the form's DialogResult.
		/// </summary>
		internal static DialogResult ShowFormDialog(Form form)
		{
			return form.ShowDialog();
		}

		internal static void DisposeComponent(Component component)
		{
			component.Dispose();
		}

		/// <summary>
		/// FileInfo does not touch the disk until a property is read, so the file does not need to
		/// exist here.
		/// </summary>
		internal static FileInfo CreateFileInfo(string path)
		{
			return new FileInfo(path);
		}

		internal static void SetControlTag(Control control, object value)
		{
			control.Tag = value;
		}

		internal static ImageList.ImageCollection GetImageCollection(ImageList list)
		{
			return list.Images;
		}

		/// <summary>
		/// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
		/// </summary>
		internal static Image GetImageAt(ImageList.ImageCollection images, int index)
		{
			return images[index];
		}

		internal static void SetPictureBoxImage(PictureBox pictureBox, Image image)
		{
			pictureBox.Image = image;
		}

		/// <summary>
		/// Invalidates the control and repaints it at once, instead of waiting for the next paint
		/// message.
		/// </summary>
		internal static void RefreshControl(Control control)
		{
			control.Refresh();
		}

		internal static void SetControlEnabled(Control control, bool value)
		{
			control.Enabled = value;
		}

		internal static void SetToolStripItemEnabled(ToolStripItem item, bool value)
		{
			item.Enabled = value;
		}

		internal static void SetControlText(Control control, string text)
		{
			control.Text = text;
		}

		internal static DirectoryInfo CreateDirectoryInfo(string path)
		{
			return new DirectoryInfo(path);
		}

		internal static ArrayList CreateArrayList()
		{
			return new ArrayList();
		}

		/// <summary>
		/// Includes the leading dot, so clip.mp4 gives .mp4. A name with no extension gives an
		/// empty string.
		/// </summary>
		internal static string GetFileExtension(FileSystemInfo info)
		{
			return info.Extension;
		}

		/// <summary>
		/// String equality is ordinal and handles nulls: two nulls are equal, and a null is unequal
		/// to any string.
		/// </summary>
		internal static bool IsStringNotEqual(string first, string second)
		{
			return first != second;
		}

		/// <summary>
		/// Returns false instead of throwing for a null, invalid or inaccessible path.
		/// </summary>
		internal static bool DirectoryExists(string path)
		{
			return Directory.Exists(path);
		}

		internal static void SetFolderSelectedPath(FolderBrowserDialog dialog, string path)
		{
			dialog.SelectedPath = path;
		}

		internal static bool IsNullOrEmptyString(string text)
		{
			return string.IsNullOrEmpty(text);
		}

		internal static DialogResult ShowCommonDialog(CommonDialog dialog)
		{
			return dialog.ShowDialog();
		}

		internal static string GetFolderSelectedPath(FolderBrowserDialog dialog)
		{
			return dialog.SelectedPath;
		}

		internal static TreeNode GetSelectedNode(TreeView tree)
		{
			return tree.SelectedNode;
		}

		internal static object GetNodeTag(TreeNode node)
		{
			return node.Tag;
		}

		/// <summary>
		/// Pair with ResumeControlLayout around changes such as SetGridDataSource, so the control
		/// lays itself out once instead of after each change.
		/// </summary>
		internal static void SuspendControlLayout(Control control)
		{
			control.SuspendLayout();
		}

		internal static void SetGridDataSource(DataGridView grid, object source)
		{
			grid.DataSource = source;
		}

		internal static void ResumeControlLayout(Control control)
		{
			control.ResumeLayout();
		}

		/// <summary>
		/// Returns false when the control cannot take focus, for example when it is hidden or
		/// disabled.
		/// </summary>
		internal static bool FocusControl(Control control)
		{
			return control.Focus();
		}

		/// <summary>
		/// Null elements count as empty strings.
		/// </summary>
		internal static string ConcatAll(string[] parts)
		{
			return string.Concat(parts);
		}

		/// <summary>
		/// A filter without '|' leaves the dialog's current Filter property as it was.
		/// </summary>
		internal static void SetFileDialogFilter(FileDialog dialog, string filter)
		{
			// Hidden strings (see README) are no valid filter: the dialog then goes on without one.
			if (filter.IndexOf('|') >= 0) dialog.Filter = filter;
		}

		internal static void SetFileDialogInitialDirectory(FileDialog dialog, string directory)
		{
			dialog.InitialDirectory = directory;
		}

		internal static string GetFileDialogFileName(FileDialog dialog)
		{
			return dialog.FileName;
		}

		/// <summary>
		/// Holds more than one name only when the dialog allows it; see SetMultiselect.
		/// </summary>
		internal static string[] GetFileDialogFileNames(FileDialog dialog)
		{
			return dialog.FileNames;
		}

		internal static void SelectAllGridRows(DataGridView grid)
		{
			grid.SelectAll();
		}

		internal static DataGridViewRowCollection GetGridRows(DataGridView grid)
		{
			return grid.Rows;
		}

		/// <summary>
		/// Counts rows whose state includes every flag in states. For example, passing Selected
		/// counts only selected rows.
		/// </summary>
		internal static int GetRowCountByStates(DataGridViewRowCollection rows, DataGridViewElementStates states)
		{
			return rows.GetRowCount(states);
		}

		/// <summary>
		/// Uses the first argument's virtual Equals, so a null first argument throws, while a null
		/// second argument simply gives false.
		/// </summary>
		internal static bool ObjectEquals(object first, object second)
		{
			return first.Equals(second);
		}

		internal static void CollectGarbage()
		{
			GC.Collect();
		}

		/// <summary>
		/// Runs the delegate on the control's UI thread and blocks until it returns.
		/// BeginInvokeControl queues the delegate without waiting.
		/// </summary>
		internal static object InvokeControl(Control control, Delegate method)
		{
			return control.Invoke(method);
		}

		internal static Form CreateForm()
		{
			return new Form();
		}

		/// <summary>
		/// Returns a COM HRESULT: zero or positive on success, negative on failure. Nothing here
		/// throws on failure, so the caller must check the value.
		/// </summary>
		internal static int RenderFile(IFilterGraph2 graph, string fileName, string playList)
		{
			return graph.RenderFile(fileName, playList);
		}

		internal static Panel CreatePanel()
		{
			return new Panel();
		}

		/// <summary>
		/// A new Thread is a foreground thread by default, so it keeps the process alive until it
		/// ends.
		/// </summary>
		internal static Thread CreateThread(ThreadStart start)
		{
			return new Thread(start);
		}

		internal static void StartThread(Thread thread)
		{
			thread.Start();
		}

		/// <summary>
		/// True from StartThread until the thread method returns.
		/// </summary>
		internal static bool IsThreadAlive(Thread thread)
		{
			return thread.IsAlive;
		}

		internal static Exception CreateException(string message)
		{
			return new Exception(message);
		}

		internal static string ConcatThree(string first, string second, string third)
		{
			return first + second + third;
		}

		internal static void SetConsoleBackground(ConsoleColor color)
		{
			Console.BackgroundColor = color;
		}

		internal static void SetConsoleForeground(ConsoleColor color)
		{
			Console.ForegroundColor = color;
		}

		internal static void DisposeImage(Image image)
		{
			image.Dispose();
		}

		internal static DataRowCollection GetDataRows(DataTable table)
		{
			return table.Rows;
		}

		/// <summary>
		/// Call MoveNextEnumerator before each GetEnumeratorCurrent. Reading Current before the
		/// first MoveNext, or after it returns false, is invalid.
		/// </summary>
		internal static IEnumerator GetInternalEnumerator(InternalDataCollectionBase collection)
		{
			return collection.GetEnumerator();
		}

		internal static object GetEnumeratorCurrent(IEnumerator enumerator)
		{
			return enumerator.Current;
		}

		/// <summary>
		/// A column name the table lacks throws ArgumentException. A database null comes back as
		/// DBNull.Value, not null.
		/// </summary>
		internal static object GetDataRowItem(DataRow row, string column)
		{
			return row[column];
		}

		internal static bool MoveNextEnumerator(IEnumerator enumerator)
		{
			return enumerator.MoveNext();
		}

		internal static void DisposeDisposable(IDisposable disposable)
		{
			disposable.Dispose();
		}

		internal static int GetInternalCount(InternalDataCollectionBase collection)
		{
			return collection.Count;
		}

		internal static ConsoleColor GetConsoleForeground()
		{
			return Console.ForegroundColor;
		}

		/// <summary>
		/// Null arguments are treated as empty strings.
		/// </summary>
		internal static string ConcatObjects(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		/// <summary>
		/// Throws NullReferenceException on a null value.
		/// </summary>
		internal static string ObjectToString(object value)
		{
			return value.ToString();
		}

		internal static string ConcatObjectArray(object[] values)
		{
			return string.Concat(values);
		}

		/// <summary>
		/// Returns -1 when the row is not in the collection.
		/// </summary>
		internal static int GetRowIndex(DataRowCollection rows, DataRow row)
		{
			return rows.IndexOf(row);
		}

		/// <summary>
		/// The usual order is WriteTextLine, then FlushWriter to push the writer's buffer into the
		/// pipe, then WaitForPipeDrain, which blocks until the other end has read every byte.
		/// </summary>
		internal static void WriteTextLine(TextWriter writer, string text)
		{
			writer.WriteLine(text);
		}

		internal static void FlushWriter(TextWriter writer)
		{
			writer.Flush();
		}

		internal static void WaitForPipeDrain(PipeStream pipe)
		{
			pipe.WaitForPipeDrain();
		}

		/// <summary>
		/// Same value as GetControlLeft; GetControlTopEdge matches GetControlTop.
		/// </summary>
		internal static int GetControlLeftEdge(Control control)
		{
			return control.Left;
		}

		internal static int GetControlTopEdge(Control control)
		{
			return control.Top;
		}

		internal static void SetControlEnabledState(Control control, bool value)
		{
			control.Enabled = value;
		}

		/// <summary>
		/// Setting Cancel to true in a closing or validating handler stops the close or the focus
		/// change.
		/// </summary>
		internal static void SetCancelFlag(CancelEventArgs args, bool value)
		{
			args.Cancel = value;
		}

		internal static Image GetPictureBoxImage(PictureBox pictureBox)
		{
			return pictureBox.Image;
		}

		internal static void DisposeFont(Font font)
		{
			font.Dispose();
		}

		internal static void SetToolStripItemVisible(ToolStripItem item, bool value)
		{
			item.Visible = value;
		}

		/// <summary>
		/// An index of -1 clears the selection.
		/// </summary>
		internal static void SetListSelectedIndex(ListControl list, int index)
		{
			list.SelectedIndex = index;
		}

		internal static bool IsControlKeyDown(KeyEventArgs args)
		{
			return args.Control;
		}

		internal static bool IsAltKeyDown(KeyEventArgs args)
		{
			return args.Alt;
		}

		/// <summary>
		/// KeyCode leaves out the modifiers. For Ctrl+A, KeyCode is Keys.A, while KeyData from
		/// GetKeyData is Keys.A | Keys.Control.
		/// </summary>
		internal static Keys GetKeyCode(KeyEventArgs args)
		{
			return args.KeyCode;
		}

		internal static bool IsControlVisible(Control control)
		{
			return control.Visible;
		}

		/// <summary>
		/// Setting SuppressKeyPress to true also sets Handled, and stops the KeyPress event for
		/// this key.
		/// </summary>
		internal static void SetSuppressKeyPress(KeyEventArgs args, bool value)
		{
			args.SuppressKeyPress = value;
		}

		internal static bool IsTimerEnabled(Timer timer)
		{
			return timer.Enabled;
		}

		internal static Keys GetKeyData(KeyEventArgs args)
		{
			return args.KeyData;
		}

		internal static bool IsShiftKeyDown(KeyEventArgs args)
		{
			return args.Shift;
		}

		/// <summary>
		/// Contains only rows selected as whole rows, not rows that have just some cells selected.
		/// </summary>
		internal static DataGridViewSelectedRowCollection GetSelectedRows(DataGridView grid)
		{
			return grid.SelectedRows;
		}

		internal static IEnumerator GetBaseCollectionEnumerator(BaseCollection collection)
		{
			return collection.GetEnumerator();
		}

		/// <summary>
		/// Index is -1 for a band that has not been added to a grid.
		/// </summary>
		internal static int GetBandIndex(DataGridViewBand band)
		{
			return band.Index;
		}

		/// <summary>
		/// Null when the grid has no current cell.
		/// </summary>
		internal static DataGridViewRow GetCurrentRow(DataGridView grid)
		{
			return grid.CurrentRow;
		}

		internal static DataGridViewRow GetRowAt(DataGridViewRowCollection rows, int index)
		{
			return rows[index];
		}

		internal static DataGridViewCellCollection GetRowCells(DataGridViewRow row)
		{
			return row.Cells;
		}

		/// <summary>
		/// A column name the grid lacks throws ArgumentException.
		/// </summary>
		internal static DataGridViewCell GetCellByName(DataGridViewCellCollection cells, string columnName)
		{
			return cells[columnName];
		}

		/// <summary>
		/// Scrolls the cell into view. Null clears the current cell.
		/// </summary>
		internal static void SetCurrentCell(DataGridView grid, DataGridViewCell cell)
		{
			grid.CurrentCell = cell;
		}

		internal static IEnumerator GetEnumerable(IEnumerable enumerable)
		{
			return enumerable.GetEnumerator();
		}

		internal static void SetBandSelected(DataGridViewBand band, bool value)
		{
			band.Selected = value;
		}

		internal static void SetFirstDisplayedRow(DataGridView grid, int index)
		{
			grid.FirstDisplayedScrollingRowIndex = index;
		}

		internal static int GetKeyValue(KeyEventArgs args)
		{
			return args.KeyValue;
		}

		/// <summary>
		/// Reads the live keyboard state, not the state at the time of an event; GetKeyModifiers
		/// gives the latter.
		/// </summary>
		internal static Keys GetModifierKeys()
		{
			return Control.ModifierKeys;
		}

		internal static Keys GetKeyModifiers(KeyEventArgs args)
		{
			return args.Modifiers;
		}

		/// <summary>
		/// Raises FormClosing first, where a handler can cancel through SetCancelFlag.
		/// </summary>
		internal static void CloseForm(Form form)
		{
			form.Close();
		}

		internal static void SetCheckBoxChecked(CheckBox checkBox, bool value)
		{
			checkBox.Checked = value;
		}

		internal static bool IsCheckBoxChecked(CheckBox checkBox)
		{
			return checkBox.Checked;
		}

		internal static void SetControlForeColor(Control control, Color color)
		{
			control.ForeColor = color;
		}

		/// <summary>
		/// The caller owns the returned Graphics and must release it with DisposeGraphics.
		/// </summary>
		internal static Graphics CreateControlGraphics(Control control)
		{
			return control.CreateGraphics();
		}

		internal static Font GetControlFont(Control control)
		{
			return control.Font;
		}

		/// <summary>
		/// Wraps text at the given width, so the returned height grows with each wrapped line.
		/// </summary>
		internal static SizeF MeasureTextWithWidth(Graphics graphics, string text, Font font, int width)
		{
			return graphics.MeasureString(text, font, width);
		}

		/// <summary>
		/// CheckState can be Indeterminate, which the plain Checked flag reports as true.
		/// </summary>
		internal static CheckState GetCheckState(CheckBox checkBox)
		{
			return checkBox.CheckState;
		}

		internal static SizeF MeasureText(Graphics graphics, string text, Font font)
		{
			return graphics.MeasureString(text, font);
		}

		internal static void SetToolStripItemText(ToolStripItem item, string text)
		{
			item.Text = text;
		}

		internal static ComboBox.ObjectCollection GetComboItems(ComboBox comboBox)
		{
			return comboBox.Items;
		}

		internal static void SetComboItemAt(ComboBox.ObjectCollection items, int index, object value)
		{
			items[index] = value;
		}

		/// <summary>
		/// Returns an independent copy typed as object. The caller must cast it to Image and
		/// dispose it separately from the source.
		/// </summary>
		internal static object CloneImage(Image image)
		{
			return image.Clone();
		}

		/// <summary>
		/// The paint event owns this Graphics, so it must not be passed to DisposeGraphics.
		/// </summary>
		internal static Graphics GetPaintGraphics(PaintEventArgs args)
		{
			return args.Graphics;
		}

		/// <summary>
		/// Each Pen must be released with DisposePen after drawing.
		/// </summary>
		internal static Pen CreatePen(Color color)
		{
			return new Pen(color);
		}

		/// <summary>
		/// With a one-pixel pen the outline covers width + 1 by height + 1 pixels, so a 10 by 10
		/// call touches an 11 by 11 area.
		/// </summary>
		internal static void DrawRectangleOn(Graphics graphics, Pen pen, int x, int y, int width, int height)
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

		internal static IDataObject GetDragData(DragEventArgs args)
		{
			return args.Data;
		}

		internal static bool IsDataPresent(IDataObject data, string format, bool autoConvert)
		{
			return data.GetDataPresent(format, autoConvert);
		}

		internal static void SetDragEffect(DragEventArgs args, DragDropEffects effect)
		{
			args.Effect = effect;
		}

		/// <summary>
		/// Returns null when the format is absent. For a file drop the result is a string array of
		/// paths.
		/// </summary>
		internal static object GetDataOf(IDataObject data, string format)
		{
			return data.GetData(format);
		}

		/// <summary>
		/// Test the Directory flag to tell a folder from a file.
		/// </summary>
		internal static FileAttributes GetFileAttributes(FileSystemInfo info)
		{
			return info.Attributes;
		}

		internal static DataGridViewRow GetSelectedRowAt(DataGridViewSelectedRowCollection rows, int index)
		{
			return rows[index];
		}

		internal static object GetCellValue(DataGridViewCell cell)
		{
			return cell.Value;
		}

		internal static bool IsStringEqual(string first, string second)
		{
			return first == second;
		}

		/// <summary>
		/// Parent is null for a root directory; Root returns the drive root.
		/// </summary>
		internal static DirectoryInfo GetParentDirectory(DirectoryInfo directory)
		{
			return directory.Parent;
		}

		internal static DirectoryInfo GetRootDirectory(DirectoryInfo directory)
		{
			return directory.Root;
		}

		internal static char GetCharAt(string text, int index)
		{
			return text[index];
		}

		internal static bool IsAllCellsSelected(DataGridView grid, bool includeInvisibleCells)
		{
			return grid.AreAllCellsSelected(includeInvisibleCells);
		}

		/// <summary>
		/// Setting Enabled to true starts the timer, and setting it to false stops it.
		/// </summary>
		internal static void SetTimerEnabled(Timer timer, bool value)
		{
			timer.Enabled = value;
		}

		internal static void HideControl(Control control)
		{
			control.Hide();
		}

		internal static object GetImageTag(Image image)
		{
			return image.Tag;
		}

		/// <summary>
		/// For a Stream, Close and Dispose both release the underlying handle.
		/// </summary>
		internal static void CloseStream(Stream stream)
		{
			stream.Close();
		}

		internal static void DisposeStream(Stream stream)
		{
			stream.Dispose();
		}

		internal static string GetControlText(Control control)
		{
			return control.Text;
		}

		/// <summary>
		/// Removes leading and trailing whitespace only.
		/// </summary>
		internal static string TrimString(string text)
		{
			return text.Trim();
		}

		internal static int GetStringLength(string text)
		{
			return text.Length;
		}

		internal static Cursor GetWaitCursor()
		{
			return Cursors.WaitCursor;
		}

		internal static void SetControlCursor(Control control, Cursor cursor)
		{
			control.Cursor = cursor;
		}

		internal static decimal GetNumericValue(NumericUpDown numeric)
		{
			return numeric.Value;
		}

		internal static Cursor GetDefaultCursor()
		{
			return Cursors.Default;
		}

		/// <summary>
		/// Returns the index at which the value was added.
		/// </summary>
		internal static int AddToArrayList(ArrayList list, object value)
		{
			return list.Add(value);
		}

		internal static int GetArrayListCount(ArrayList list)
		{
			return list.Count;
		}

		internal static int GetRowCollectionCount(DataGridViewRowCollection rows)
		{
			return rows.Count;
		}

		internal static object GetArrayListItem(ArrayList list, int index)
		{
			return list[index];
		}

		internal static void SetControlBackgroundImage(Control control, Image image)
		{
			control.BackgroundImage = image;
		}

		internal static int GetImageCount(ImageList.ImageCollection images)
		{
			return images.Count;
		}

		/// <summary>
		/// Returns false for a directory, a null path or a path that cannot be accessed.
		/// </summary>
		internal static bool FileExists(string path)
		{
			return File.Exists(path);
		}

		internal static void SetControlName(Control control, string name)
		{
			control.Name = name;
		}

		internal static void SetFormBorderStyle(Form form, FormBorderStyle style)
		{
			form.FormBorderStyle = style;
		}

		internal static int GetSelectedIndex(ListControl list)
		{
			return list.SelectedIndex;
		}

		internal static bool IsToolTipActive(ToolTip toolTip)
		{
			return toolTip.Active;
		}

		internal static void HideToolTip(ToolTip toolTip, IWin32Window window)
		{
			toolTip.Hide(window);
		}

		internal static void SetToolTipTag(ToolTip toolTip, object value)
		{
			toolTip.Tag = value;
		}

		/// <summary>
		/// Delay in milliseconds before a shown tooltip hides itself.
		/// </summary>
		internal static void SetAutoPopDelay(ToolTip toolTip, int delay)
		{
			toolTip.AutoPopDelay = delay;
		}

		internal static void SetToolTipText(ToolTip toolTip, Control control, string text)
		{
			toolTip.SetToolTip(control, text);
		}

		internal static Control.ControlCollection GetChildControls(Control control)
		{
			return control.Controls;
		}

		internal static IEnumerator GetArrangedEnumerator(ArrangedElementCollection collection)
		{
			return collection.GetEnumerator();
		}

		internal static Rectangle GetControlBounds(Control control)
		{
			return control.Bounds;
		}

		/// <summary>
		/// Mouse coordinates are in the client space of the control that raised the event.
		/// </summary>
		internal static int GetMouseX(MouseEventArgs args)
		{
			return args.X;
		}

		internal static int GetMouseY(MouseEventArgs args)
		{
			return args.Y;
		}

		internal static object GetTimerTag(Timer timer)
		{
			return timer.Tag;
		}

		/// <summary>
		/// Screen coordinates; PointToClientOf converts them to a control's client space.
		/// </summary>
		internal static Point GetCursorPosition()
		{
			return Cursor.Position;
		}

		internal static void SetLinkBehavior(LinkLabel link, LinkBehavior behavior)
		{
			link.LinkBehavior = behavior;
		}

		internal static MouseButtons GetMouseButton(MouseEventArgs args)
		{
			return args.Button;
		}

		internal static DataGridView.HitTestInfo HitTest(DataGridView grid, int x, int y)
		{
			return grid.HitTest(x, y);
		}

		/// <summary>
		/// RowIndex is -1 when the point falls on a column header or on empty space.
		/// </summary>
		internal static int GetHitTestRowIndex(DataGridView.HitTestInfo info)
		{
			return info.RowIndex;
		}

		internal static bool IsBandSelected(DataGridViewBand band)
		{
			return band.Selected;
		}

		internal static void ClearGridSelection(DataGridView grid)
		{
			grid.ClearSelection();
		}

		internal static int GetCellEventRowIndex(DataGridViewCellEventArgs args)
		{
			return args.RowIndex;
		}

		internal static DataGridViewCellStyle GetDefaultCellStyle(DataGridViewBand band)
		{
			return band.DefaultCellStyle;
		}

		internal static void SetCellStyleBackColor(DataGridViewCellStyle style, Color color)
		{
			style.BackColor = color;
		}

		internal static int GetCellEventColumnIndex(DataGridViewCellEventArgs args)
		{
			return args.ColumnIndex;
		}

		/// <summary>
		/// Column index comes first and row index second, the reverse of the usual row, column
		/// reading.
		/// </summary>
		internal static DataGridViewCellEventArgs CreateCellEventArgs(int columnIndex, int rowIndex)
		{
			return new DataGridViewCellEventArgs(columnIndex, rowIndex);
		}

		internal static DataGridViewColumnCollection GetGridColumns(DataGridView grid)
		{
			return grid.Columns;
		}

		internal static bool ColumnsContain(DataGridViewColumnCollection columns, string columnName)
		{
			return columns.Contains(columnName);
		}

		internal static DataGridViewColumn GetColumnByName(DataGridViewColumnCollection columns, string columnName)
		{
			return columns[columnName];
		}

		/// <summary>
		/// The table needs a primary key, or this throws MissingPrimaryKeyException. It returns
		/// null when no row matches the key.
		/// </summary>
		internal static DataRow FindDataRow(DataRowCollection rows, object key)
		{
			return rows.Find(key);
		}

		internal static Cursor GetHandCursor()
		{
			return Cursors.Hand;
		}

		internal static DataView GetDefaultView(DataTable table)
		{
			return table.DefaultView;
		}

		/// <summary>
		/// Sort takes column names with an optional ASC or DESC, such as "Name DESC".
		/// </summary>
		internal static void SetViewSort(DataView view, string sort)
		{
			view.Sort = sort;
		}

		internal static int GetCellMouseColumn(DataGridViewCellMouseEventArgs args)
		{
			return args.ColumnIndex;
		}

		internal static int GetCellMouseRow(DataGridViewCellMouseEventArgs args)
		{
			return args.RowIndex;
		}

		/// <summary>
		/// Reverses the array in place.
		/// </summary>
		internal static void ReverseArray(Array array)
		{
			Array.Reverse(array);
		}

		/// <summary>
		/// The new row has the table's schema but is not in Rows until InsertDataRow or an add call
		/// puts it there.
		/// </summary>
		internal static DataRow NewDataRow(DataTable table)
		{
			return table.NewRow();
		}

		internal static object[] GetItemArray(DataRow row)
		{
			return row.ItemArray;
		}

		internal static void SetItemArray(DataRow row, object[] items)
		{
			row.ItemArray = items;
		}

		internal static void RemoveDataRow(DataRowCollection rows, DataRow row)
		{
			rows.Remove(row);
		}

		/// <summary>
		/// A position at or beyond the row count appends the row at the end.
		/// </summary>
		internal static void InsertDataRow(DataRowCollection rows, DataRow row, int position)
		{
			rows.InsertAt(row, position);
		}

		internal static Process CreateProcess()
		{
			return new Process();
		}

		internal static ProcessStartInfo GetStartInfo(Process process)
		{
			return process.StartInfo;
		}

		internal static void SetProcessFileName(ProcessStartInfo startInfo, string fileName)
		{
			startInfo.FileName = fileName;
		}

		/// <summary>
		/// Returns false when no new process was started, for example when an existing one was
		/// reused.
		/// </summary>
		internal static bool StartProcess(Process process)
		{
			return process.Start();
		}

		/// <summary>
		/// Frees the Process object's resources without ending the process.
		/// </summary>
		internal static void CloseProcess(Process process)
		{
			process.Close();
		}

		internal static Point GetMousePosition()
		{
			return Control.MousePosition;
		}

		internal static Point PointToClientOf(Control control, Point point)
		{
			return control.PointToClient(point);
		}

		/// <summary>
		/// True only while disposal is in progress; IsControlDisposed reports disposal that has
		/// finished.
		/// </summary>
		internal static bool IsDisposing(Control control)
		{
			return control.Disposing;
		}

		internal static void SetTimerTag(Timer timer, object value)
		{
			timer.Tag = value;
		}

		internal static void SetTimerInterval(Timer timer, int interval)
		{
			timer.Interval = interval;
		}

		/// <summary>
		/// Adding the same handler twice makes it run twice on each tick.
		/// </summary>
		internal static void AddTimerTick(Timer timer, EventHandler handler)
		{
			timer.Tick += handler;
		}

		internal static void SetToolTipTitle(ToolTip toolTip, string title)
		{
			toolTip.ToolTipTitle = title;
		}

		internal static bool IsControlDisposed(Control control)
		{
			return control.IsDisposed;
		}

		internal static bool IsDropDownVisible(ToolStripDropDown dropDown)
		{
			return dropDown.Visible;
		}

		internal static void ShowToolTip(ToolTip toolTip, string text, IWin32Window window, Point point)
		{
			toolTip.Show(text, window, point);
		}

		/// <summary>
		/// Reading Handle creates the window handle if none exists yet.
		/// </summary>
		internal IntPtr GetWindowHandle()
		{
			return this.Handle;
		}

		internal static void ActivateForm(Form form)
		{
			form.Activate();
		}

		/// <summary>
		/// With copy set to true, the data stays on the clipboard after the program exits. The call
		/// must come from an STA thread.
		/// </summary>
		internal static void SetClipboardData(object data, bool copy)
		{
			Clipboard.SetDataObject(data, copy);
		}

		/// <summary>
		/// Can return null when no new process is started.
		/// </summary>
		internal static Process StartProcessWithArgs(string fileName, string arguments)
		{
			return Process.Start(fileName, arguments);
		}

		internal static void SetGridScrollBars(DataGridView grid, ScrollBars scrollBars)
		{
			grid.ScrollBars = scrollBars;
		}

		internal static void SetContextMenu(Control control, ContextMenuStrip menu)
		{
			control.ContextMenuStrip = menu;
		}

		internal static IAsyncResult BeginInvokeControl(Control control, Delegate method)
		{
			return control.BeginInvoke(method);
		}

		/// <summary>
		/// Does not throw when the file is absent, but does throw when its directory is missing.
		/// </summary>
		internal static void DeleteFile(string path)
		{
			File.Delete(path);
		}

		/// <summary>
		/// Overwrites an existing file and returns an open stream, which the caller must close with
		/// CloseStream or DisposeStream.
		/// </summary>
		internal static FileStream CreateFile(string path)
		{
			return File.Create(path);
		}

		/// <summary>
		/// Disposing the container disposes every component created with it, such as timers,
		/// tooltips, image lists and context menus.
		/// </summary>
		internal static Container CreateContainer()
		{
			return new Container();
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static ComponentResourceManager CreateResourceManager(Type type)
		{
			return new ComponentResourceManager(type);
		}

		internal static DataGridViewCellStyle CreateCellStyle()
		{
			return new DataGridViewCellStyle();
		}

		internal static FolderBrowserDialog CreateFolderBrowser()
		{
			return new FolderBrowserDialog();
		}

		internal static OpenFileDialog CreateOpenFileDialog()
		{
			return new OpenFileDialog();
		}

		internal static LinkLabel CreateLinkLabel()
		{
			return new LinkLabel();
		}

		internal static PictureBox CreatePictureBox()
		{
			return new PictureBox();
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

		internal static CheckBox CreateCheckBox()
		{
			return new CheckBox();
		}

		internal static ComboBox CreateComboBox()
		{
			return new ComboBox();
		}

		internal static Label CreateLabel()
		{
			return new Label();
		}

		internal static Timer CreateTimerWithContainer(IContainer container)
		{
			return new Timer(container);
		}

		internal static ImageList CreateImageList(IContainer container)
		{
			return new ImageList(container);
		}

		internal static Button CreateButton()
		{
			return new Button();
		}

		internal static ToolTip CreateToolTipWithContainer(IContainer container)
		{
			return new ToolTip(container);
		}

		/// <summary>
		/// Each BeginInit call must be matched by an EndInit call on the same component.
		/// </summary>
		internal static void BeginInitialize(ISupportInitialize component)
		{
			component.BeginInit();
		}

		internal static void SuspendControl(Control control)
		{
			control.SuspendLayout();
		}

		internal static void SetShowNewFolder(FolderBrowserDialog dialog, bool value)
		{
			dialog.ShowNewFolderButton = value;
		}

		internal static void SetMultiselect(OpenFileDialog dialog, bool value)
		{
			dialog.Multiselect = value;
		}

		internal static void SetSupportMultiDottedExtensions(FileDialog dialog, bool value)
		{
			dialog.SupportMultiDottedExtensions = value;
		}

		internal static void SetControlBackColor(Control control, Color color)
		{
			control.BackColor = color;
		}

		internal static Font CreateFont(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charSet)
		{
			return new Font(familyName, size, style, unit, charSet);
		}

		internal static void SetControlFont(Control control, Font font)
		{
			control.Font = font;
		}

		internal static void SetLinkColor(LinkLabel link, Color color)
		{
			link.LinkColor = color;
		}

		/// <summary>
		/// Holds the path that ThreadRunner.CallWithPath passes to OpenWindow.
		/// </summary>
		private sealed class TaskArgs
		{
			public TaskArgs()
			{
			}

			public string Path;
		}

		/// <summary>
		/// Capture must be set before InvokeCapturing runs, because CallWithPath reads
		/// Capture.Path; if Capture is null, that read throws NullReferenceException.
		/// InvokeCapturing passes CallWithPath to TryInvoke and lets it write Error2 through the
		/// out parameter.
		/// </summary>
		private sealed class ThreadRunner
		{
			public ThreadRunner()
			{
			}

			public void InvokeCapturing()
			{
				MainForm.TryInvoke(new Action(this.CallWithPath), out this.Error2);
			}

			public void CallWithPath()
			{
				MainForm.OpenWindow(this.Capture.Path);
			}

			public MainForm.TaskArgs Capture;

			public Exception Error2;
		}
	}
