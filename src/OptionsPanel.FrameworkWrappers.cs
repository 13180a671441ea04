/*
 * Thin static wrappers on OptionsPanel route Windows Forms, GDI+, file, clipboard, process and
 * reflection calls through named one-line methods, so the rest of the partial class reaches
 * framework members only through them. The wrappers hold no state, and the caller owns anything
 * they create or return that is disposable. A nested renderer paints horizontal menu separators as
 * a short white strip with a light gray line. KeyMessageFilter inspects messages application-wide
 * before dispatch, swallows Tab key-down when MainForm's static state allows, and resets tooltips
 * on the panels MainForm exposes whenever a watched key code shows up in a message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.IO;


using System.Diagnostics;
using System.Reflection;
using System.Resources;
public partial class OptionsPanel : UserControl
{
	/// <summary>
	/// Only System.Windows.Forms is imported among timer namespaces, so this is the Forms timer,
	/// which raises Tick on the UI thread.
	/// </summary>
	internal static Timer CreateTimer()
	{
		return new Timer();
	}

	internal static ToolTip CreateToolTip()
	{
		return new ToolTip();
	}

	internal static ImageList.ImageCollection GetImages(ImageList imageList)
	{
		return imageList.Images;
	}

	/// <summary>
	/// The collection indexer throws ArgumentOutOfRangeException when index is outside 0..Count-1.
	/// </summary>
	internal static Image GetImageAt(ImageList.ImageCollection images, int index)
	{
		return images[index];
	}

	internal static void SetPictureImage(PictureBox pictureBox, Image image)
	{
		pictureBox.Image = image;
	}

	internal static bool IsChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}

	internal static void SetVisible(Control control, bool visible)
	{
		control.Visible = visible;
	}

	internal static bool IsToolTipActive(ToolTip toolTip)
	{
		return toolTip.Active;
	}

	/// <summary>
	/// Hide needs the same window the tip was shown for, or the visible tip stays up.
	/// </summary>
	internal static void HideToolTip(ToolTip toolTip, IWin32Window window)
	{
		toolTip.Hide(window);
	}

	internal static void SetToolTipTag(ToolTip toolTip, object tag)
	{
		toolTip.Tag = tag;
	}

	internal static void DisposeComponent(Component component)
	{
		component.Dispose();
	}

	internal static void SetAutoPopDelay(ToolTip toolTip, int delay)
	{
		toolTip.AutoPopDelay = delay;
	}

	internal static void SetToolTipText(ToolTip toolTip, Control control, string text)
	{
		toolTip.SetToolTip(control, text);
	}

	internal static void SetChecked(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

	internal static void SetEnabled(Control control, bool enabled)
	{
		control.Enabled = enabled;
	}

	internal static bool IsEnabled(Control control)
	{
		return control.Enabled;
	}

	/// <summary>
	/// Setting -1 clears the selection; any other value outside the item range throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal static void SetSelectedIndex(ListControl listControl, int index)
	{
		listControl.SelectedIndex = index;
	}

	internal static void SetRadioChecked(RadioButton radioButton, bool value)
	{
		radioButton.Checked = value;
	}

	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}

	/// <summary>
	/// The returned Graphics must be released by the caller, for example through DisposeGraphics.
	/// </summary>
	internal static Graphics CreateGraphics(Control control)
	{
		return control.CreateGraphics();
	}

	internal static Font GetFont(Control control)
	{
		return control.Font;
	}

	internal static int GetWidth(Control control)
	{
		return control.Width;
	}

	/// <summary>
	/// Text wraps at width, so the returned height grows with the line count while the width stays
	/// at or under the limit.
	/// </summary>
	internal static SizeF MeasureText(Graphics graphics, string text, Font font, int width)
	{
		return graphics.MeasureString(text, font, width);
	}

	internal static int GetLeft(Control control)
	{
		return control.Left;
	}

	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static object GetTag(Control control)
	{
		return control.Tag;
	}

	/// <summary>
	/// Forces a blocking collection of all generations on the calling thread.
	/// </summary>
	internal static void RunGarbageCollection()
	{
		GC.Collect();
	}

	internal static int GetSelectedIndex(ListControl listControl)
	{
		return listControl.SelectedIndex;
	}

	internal static bool IsRadioChecked(RadioButton radioButton)
	{
		return radioButton.Checked;
	}

	internal static string GetSelectedPath(FolderBrowserDialog dialog)
	{
		return dialog.SelectedPath;
	}

	internal static int GetTrackValue(TrackBar trackBar)
	{
		return trackBar.Value;
	}

	internal static string GetText(Control control)
	{
		return control.Text;
	}

	internal static void SetSelectedPath(FolderBrowserDialog dialog, string path)
	{
		dialog.SelectedPath = path;
	}

	/// <summary>
	/// Values outside the track bar's Minimum..Maximum throw ArgumentOutOfRangeException rather
	/// than being clamped.
	/// </summary>
	internal static void SetTrackValue(TrackBar trackBar, int value)
	{
		trackBar.Value = value;
	}

	internal static void SetForeColor(Control control, Color color)
	{
		control.ForeColor = color;
	}

	internal static CheckState GetCheckState(CheckBox checkBox)
	{
		return checkBox.CheckState;
	}

	/// <summary>
	/// Blocks the caller until the dialog closes, then returns which button closed it.
	/// </summary>
	internal static DialogResult ShowDialogResult(CommonDialog dialog)
	{
		return dialog.ShowDialog();
	}

	internal static void SetLeft(Control control, int left)
	{
		control.Left = left;
	}

	/// <summary>
	/// Null operands are treated as empty strings, so a null first argument still yields second
	/// plus third.
	/// </summary>
	internal static string Concatenate3(string first, string second, string third)
	{
		return first + second + third;
	}

	internal static string Concatenate2(string first, string second)
	{
		return first + second;
	}

	internal static void SetTop(Control control, int top)
	{
		control.Top = top;
	}

	internal static ComboBox.ObjectCollection GetComboItems(ComboBox comboBox)
	{
		return comboBox.Items;
	}

	internal static void SetComboItemAt(ComboBox.ObjectCollection items, int index, object item)
	{
		items[index] = item;
	}

	internal static Graphics GetPaintGraphics(PaintEventArgs args)
	{
		return args.Graphics;
	}

	internal static Pen CreatePen(Color color)
	{
		return new Pen(color);
	}

	internal static int GetHeight(Control control)
	{
		return control.Height;
	}

	/// <summary>
	/// GDI+ outlines cover width+1 by height+1 pixels, so a border drawn inside a control needs
	/// Width-1 and Height-1.
	/// </summary>
	internal static void DrawRectangleOutline(Graphics graphics, Pen pen, int x, int y, int width, int height)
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

	internal static DialogResult ShowFormDialog(Form form)
	{
		return form.ShowDialog();
	}

	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	internal static int GetTextLength(string text)
	{
		return text.Length;
	}

	/// <summary>
	/// Culture-sensitive comparison: throws if text is null, and returns a positive value when
	/// other is null.
	/// </summary>
	internal static int CompareText(string text, string other)
	{
		return text.CompareTo(other);
	}

	/// <summary>
	/// Returns false when the control cannot take focus, for example when it is hidden or disabled.
	/// </summary>
	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}

	internal static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}

	internal static System.Collections.IEnumerator GetElementEnumerator(ArrangedElementCollection elements)
	{
		return elements.GetEnumerator();
	}

	/// <summary>
	/// Valid only after MoveNext on the enumerator has returned true.
	/// </summary>
	internal static object GetCurrentElement(System.Collections.IEnumerator enumerator)
	{
		return enumerator.Current;
	}

	internal static Rectangle GetBounds(Control control)
	{
		return control.Bounds;
	}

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
	/// Screen coordinates, unlike GetMouseX and GetMouseY, which give client coordinates of the
	/// control raising the event.
	/// </summary>
	internal static Point GetCursorPosition()
	{
		return Cursor.Position;
	}

	internal static void SetClipboardData(object data, bool copy)
	{
		// With copy true, the data remains on the clipboard after this process exits.
		Clipboard.SetDataObject(data, copy);
	}

	internal static Process StartProcess(string fileName, string arguments)
	{
		// May return null when the shell hands the file to an already running process instead of
		// starting a new one.
		return Process.Start(fileName, arguments);
	}

	internal static bool DirectoryExists(string path)
	{
		return Directory.Exists(path);
	}

	internal static bool IsNullOrEmptyText(string text)
	{
		return string.IsNullOrEmpty(text);
	}

	internal static TreeNode GetSelectedNode(TreeView treeView)
	{
		return treeView.SelectedNode;
	}

	internal static object GetNodeTag(TreeNode node)
	{
		return node.Tag;
	}

	internal static bool AreEqual(string first, string second)
	{
		// String == compares values ordinally, and two nulls count as equal.
		return first == second;
	}

	internal static Assembly GetExecutingAssembly()
	{
		return Assembly.GetExecutingAssembly();
	}

	internal static string GetAssemblyLocation(Assembly assembly)
	{
		return assembly.Location;
	}

	internal static string GetDirectoryName(string path)
	{
		// Returns null for a root path such as a bare drive.
		return Path.GetDirectoryName(path);
	}

	internal static void SetInitialDirectory(FileDialog dialog, string directory)
	{
		dialog.InitialDirectory = directory;
	}

	internal static void SetFileName(FileDialog dialog, string fileName)
	{
		dialog.FileName = fileName;
	}

	internal static string GetFileName(FileDialog dialog)
	{
		return dialog.FileName;
	}

	internal static Image GetPictureImage(PictureBox pictureBox)
	{
		return pictureBox.Image;
	}

	internal static object CloneImage(Image image)
	{
		// The clone is a separate image that the caller must cast and dispose on its own.
		return image.Clone();
	}

	internal static Form CreateForm()
	{
		return new Form();
	}

	internal static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}

	internal static Screen GetPrimaryScreen()
	{
		return Screen.PrimaryScreen;
	}

	internal static Rectangle GetScreenBounds(Screen screen)
	{
		return screen.Bounds;
	}

	internal static object GetImageTag(Image image)
	{
		return image.Tag;
	}

	internal static void CloseStream(System.IO.Stream stream)
	{
		stream.Close();
	}

	internal static void DisposeStream(System.IO.Stream stream)
	{
		stream.Dispose();
	}

	internal static void DisposeImage(Image image)
	{
		image.Dispose();
	}

	internal static void DisposeResource(System.IDisposable resource)
	{
		resource.Dispose();
	}

	internal static System.ComponentModel.Container CreateContainer()
	{
		return new System.ComponentModel.Container();
	}

	internal static System.Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(Type type)
	{
		return new System.ComponentModel.ComponentResourceManager(type);
	}

	internal static Panel CreatePanel()
	{
		return new Panel();
	}

	internal static LinkLabel CreateLinkLabel()
	{
		return new LinkLabel();
	}

	internal static Label CreateLabel()
	{
		return new Label();
	}

	internal static TrackBar CreateTrackBar()
	{
		return new TrackBar();
	}

	internal static PictureBox CreatePictureBox()
	{
		return new PictureBox();
	}

	internal static RadioButton CreateRadioButton()
	{
		return new RadioButton();
	}

	internal static ComboBox CreateComboBox()
	{
		return new ComboBox();
	}

	internal static CheckBox CreateCheckBox()
	{
		return new CheckBox();
	}

	internal static TextBox CreateTextBox()
	{
		return new TextBox();
	}

	internal static ImageList CreateImageList(System.ComponentModel.IContainer container)
	{
		// Disposing the container also disposes this image list.
		return new ImageList(container);
	}

	internal static FolderBrowserDialog CreateFolderBrowserDialog()
	{
		return new FolderBrowserDialog();
	}

	internal static ContextMenuStrip CreateContextMenu(System.ComponentModel.IContainer container)
	{
		// Disposing the container also disposes this menu.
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

	internal static SaveFileDialog CreateSaveFileDialog()
	{
		return new SaveFileDialog();
	}

	internal static void SuspendControlLayout(Control control)
	{
		// SuspendLayout keeps a count, so every call needs its own ResumeLayout before layout runs
		// again.
		control.SuspendLayout();
	}

	internal static void BeginInitialize(System.ComponentModel.ISupportInitialize component)
	{
		// Must be matched by EndInit, or the component stays in initialization mode.
		component.BeginInit();
	}

	internal static void HoldControlLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	/// <summary>
	/// Custom renderer that changes only how separators are drawn, leaving all other menu painting
	/// to the professional renderer.
	/// </summary>
	private class MenuRenderer : ToolStripProfessionalRenderer
	{
		internal static bool IsVerticalSeparator(System.Windows.Forms.ToolStripSeparatorRenderEventArgs args)
		{
			return args.Vertical;
		}

		internal static ToolStripItem GetRenderItem(System.Windows.Forms.ToolStripItemRenderEventArgs args)
		{
			return args.Item;
		}

		internal static Size GetItemSize(System.Windows.Forms.ToolStripItem item)
		{
			return item.Size;
		}

		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			try
			{
				// Only horizontal ToolStripSeparator items get the custom look; vertical
				// separators and any other item use the base drawing.
				if (!IsVerticalSeparator(e) && GetRenderItem(e) is ToolStripSeparator)
				{
					// The rectangle starts at the item's own origin, so Top is always 0 here.
					Rectangle rectangle = new Rectangle(Point.Empty, GetItemSize(GetRenderItem(e)));
					// A 6-pixel strip is painted over the top of the separator regardless of the
					// item's real height.
					rectangle.Height = 6;
					System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(Color.White);
					e.Graphics.FillRectangle(solidBrush, rectangle);
					solidBrush.Dispose();
					Pen pen = new Pen(Color.LightGray);
					// With Top at 0 the line sits at y = 2; for an item 120 wide it runs from x =
					// 10 to x = 110, inset 10 pixels on each side.
					e.Graphics.DrawLine(pen, 10, rectangle.Top / 2 + 2, rectangle.Width - 10, rectangle.Top / 2 + 2);
					pen.Dispose();
				}
				else
				{
					base.OnRenderSeparator(e);
				}
			}
			catch
			{
				// Any drawing failure falls back to the standard separator instead of leaving the
				// item unpainted.
				base.OnRenderSeparator(e);
			}
		}
	}
}
/// <summary>
/// Message filter that sees queued messages before they reach a control and can consume them.
/// </summary>
public class KeyMessageFilter : IMessageFilter
{
	/// <summary>
	/// Win32 message codes: key-down 0x100, key-up 0x101, system key-down 0x104 (raised for keys
	/// pressed while Alt is held).
	/// </summary>
	private const int WM_KEYDOWN = 256;

	private const int WM_KEYUP = 257;

	private const int WM_SYSKEYDOWN = 260;

	public static bool SuppressKeys;

	/// <summary>
	/// Key codes that trigger the tooltip reset, compared against the message's WParam value.
	/// </summary>
	private List<Keys> watchedKeys = new List<Keys>
	{
		Keys.Escape,
		Keys.Alt,
		Keys.F1,
		Keys.F2,
		Keys.F3,
		Keys.Tab,
		Keys.Control,
		Keys.S
	};

	public bool PreFilterMessage(ref Message m)
	{
		// Tab is consumed on plain or system key-down only while the active link is hidden and
		// MainForm is not busy, so focus does not move between controls.
		if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && ((Keys)(int)m.WParam).Equals(Keys.Tab) && !MainForm.ActiveLink.Visible && !MainForm.IsBusy)
		{
			// Returning true drops the message, so no control receives it.
			return true;
		}
		// This test does not check m.Msg, so any message whose WParam equals a watched key code
		// triggers the reset.
		if (MainForm.ExportService != null && watchedKeys.Contains((Keys)(int)(long)m.WParam))
		{
			// The panel's parent is cast to MainForm, so a parent of another type throws
			// InvalidCastException.
			if (MainForm.ExportService.Panel07 != null && MainForm.ExportService.Panel07.Parent != null)
			{
				((MainForm)MainForm.ExportService.Panel07.Parent).ReleaseToolTips();
			}
			// Tooltips are reset even when the panel has no parent.
			MainForm.ExportService.ResetToolTips();
		}
		// Same reset as above, applied to the active dialog; both blocks run when both objects are
		// present.
		if (MainForm.ActiveDialog != null && watchedKeys.Contains((Keys)(int)(long)m.WParam))
		{
			if (MainForm.ActiveDialog.ResetPanel != null && MainForm.ActiveDialog.ResetPanel.Parent != null)
			{
				((MainForm)MainForm.ActiveDialog.ResetPanel.Parent).ReleaseToolTips();
			}
			MainForm.ActiveDialog.ResetToolTips();
		}
		// Every message that reaches here, including those that caused resets, continues to normal
		// dispatch.
		return false;
	}
}
