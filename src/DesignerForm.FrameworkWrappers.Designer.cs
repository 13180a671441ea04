#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RadioButton2 = System.Windows.Forms.RadioButton;
using LinkLabel2 = System.Windows.Forms.LinkLabel;

#endregion

public partial class DesignerForm : Form
{
    #region Public types

    public delegate void BoardOptions();

    #endregion

    #region Internal methods

    internal static void SetRadioButtonTabStop ( RadioButton2 radioButton, Boolean TabStop)
    {
        radioButton.TabStop = TabStop;
    }

    internal static void SetLinkLabelTabStop ( LinkLabel2 linkLabel, Boolean TabStop)
    {
        linkLabel.TabStop = TabStop;
    }

    internal static Boolean GetRadioButtonChecked (RadioButton2 radioButton)
    {
        return radioButton.Checked;
    }

    internal static void SetRadioButtonChecked (RadioButton2 radioButton, Boolean Checked)
    {
        radioButton.Checked = Checked;
    }
    internal static Control.ControlCollection GetChildControls ( Control allVideoDirPathPanel)
    {
        return allVideoDirPathPanel.Controls;
    }

    internal static PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }

    internal static void SetControlParent (Control createScreenshotBox, Control allVideoDirPathPanel)
    {
        createScreenshotBox.Parent = allVideoDirPathPanel;
    }

    internal static String ConcatObjects ( Object[] objects)
    {
        return String.Concat(objects);
    }

    internal static void SetControlName (Control createScreenshotBox, String Name)
    {
        createScreenshotBox.Name = Name;
    }

    internal static Cursor GetHandCursor()
    {
        return Cursors.Hand;
    }

    internal static void SetControlCursor (Control createScreenshotBox, Cursor Cursor)
    {
        createScreenshotBox.Cursor = Cursor;
    }

    internal static Int32 GetControlWidth (Control createScreenshotBox)
    {
        return createScreenshotBox.Width;
    }

    internal static void SetControlWidth (Control createScreenshotBox, Int32 Width)
    {
        createScreenshotBox.Width = Width;
    }

    internal static Int32 GetControlHeight (Control createScreenshotBox)
    {
        return createScreenshotBox.Height;
    }

    internal static void SetControlHeight (Control createScreenshotBox, Int32 Height)
    {
        createScreenshotBox.Height = Height;
    }

    internal static Image GetPictureBoxImage (PictureBox createScreenshotBox)
    {
        return createScreenshotBox.Image;
    }

    internal static void SetPictureBoxImage (PictureBox createScreenshotBox, Image image)
    {
        createScreenshotBox.Image = image;
    }

    internal static Object GetControlTag (Control createScreenshotBox)
    {
        return createScreenshotBox.Tag;
    }

    internal static void SetFormDialogResult (Form createScreenshot, DialogResult value)
    {
        createScreenshot.DialogResult = value;
    }

    internal static Graphics GetPaintGraphics (PaintEventArgs paintEventArgs)
    {
        return paintEventArgs.Graphics;
    }

    internal static Pen CreatePen (Color color)
    {
        return new Pen (color);
    }

    internal static void DrawRectangle (Graphics e_Graphics, Pen e_Graphics_DrawRectangle_Pen, Int32 e_ClipRectangle_X, Int32 e_ClipRectangle_Y, Int32 e_ClipRectangle_Width, Int32 e_ClipRectangle_Height)
    {
        e_Graphics.DrawRectangle (e_Graphics_DrawRectangle_Pen, e_ClipRectangle_X, e_ClipRectangle_Y, e_ClipRectangle_Width, e_ClipRectangle_Height);
    }

    internal static void DisposeGraphics (Graphics e_Graphics)
    {
        e_Graphics.Dispose();
    }

    internal static void DisposePen (Pen e_Graphics_DrawRectangle_Pen)
    {
        e_Graphics_DrawRectangle_Pen.Dispose();
    }

    internal static Boolean FocusControl (Control control)
    {
        return control.Focus();
    }

    internal static Keys GetKeyCode (KeyEventArgs keyEventArgs)
    {
        return keyEventArgs.KeyCode;
    }

    internal static void SetSuppressKeyPress (KeyEventArgs keyEventArgs, Boolean value)
    {
        keyEventArgs.SuppressKeyPress = value;
    }

    internal static void HideControl ( Control createScreenshotBox)
    {
        createScreenshotBox.Hide();
    }

    internal static Boolean GetAltPressed (KeyEventArgs keyEventArgs)
    {
        return keyEventArgs.Alt;
    }

    internal static Boolean GetCtrlPressed (KeyEventArgs keyEventArgs)
    {
        return keyEventArgs.Control;
    }

    internal static void ShowControl (Control createScreenshotBox)
    {
        createScreenshotBox.Show();
    }

    internal static void BringControlToFront ( Control createScreenshotBox)
    {
        createScreenshotBox.BringToFront();
    }

    internal static void ActivateForm (Form createScreenshot)
    {
        createScreenshot.Activate();
    }

    internal static void HideWidget ( Control createScreenshotBox)
    {
        createScreenshotBox.Hide();
    }

    internal static void SetCancel (CancelEventArgs cancelEventArgs, Boolean value)
    {
        cancelEventArgs.Cancel = value;
    }

    internal static void SetControlText ( Control buttonClose, String value)
    {
        buttonClose.Text = value;
    }

    internal static void SetControlForeColor (Control control, Color value)
    {
        control.ForeColor = value;
    }

    internal static void SetControlVisible (Control control, Boolean value)
    {
        control.Visible = value;
    }

    internal static void DisposeResource (IDisposable components)
    {
        components.Dispose();
    }

    internal static Container CreateContainer()
    {
        return new Container();
    }

    internal static Type GetTypeFromHandle (RuntimeTypeHandle typeHandle)
    {
        return Type.GetTypeFromHandle(typeHandle);
    }

    internal static ComponentResourceManager CreateResourceManager (Type type)
    {
        return new ComponentResourceManager(type);
    }

    internal static Panel CreatePanel()
    {
        return new Panel();
    }

    internal static RadioButton2 CreateRadioButton()
    {
        return new RadioButton2();
    }

    internal static LinkLabel2 CreateLinkLabel()
    {
        return new LinkLabel2();
    }

    internal static ImageList CreateImageList (IContainer components)
    {
        return new ImageList(components);
    }

    internal static void SuspendControlLayout (Control control)
    {
        control.SuspendLayout();
    }

    internal static void BeginInitialization (ISupportInitialize supportInitialize)
    {
        supportInitialize.BeginInit();
    }

    internal static void SuspendControlLayoutDeferred (Control control)
    {
        control.SuspendLayout();
    }

    internal static Control.ControlCollection GetControlCollection (Control control)
    {
        return control.Controls;
    }

    internal static void AddControlToCollection (Control.ControlCollection controls, Control control)
    {
        controls.Add(control);
    }

    #endregion
}
