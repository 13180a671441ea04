/*
 * Implements a small prompt on top of PopupForm with a message area, a one-line text box and OK
 * and Cancel links, and reports the choice through the form's DialogResult. The constructor
 * records itself in a static field, builds the controls, replaces the link captions with
 * ConfigInitializer values and rescales fonts when the vertical scale is not 1. Link clicks,
 * Enter, and Ctrl+S or Alt+S all set DialogResult through that static field. Callers read and fill
 * MessageLabel, InputBox and the links directly, since they are public fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class MessageDialog : PopupForm
{
	/// <summary>
	/// Holds the most recently constructed dialog; every handler writes its result through this
	/// field rather than through this.
	/// </summary>
	private static MessageDialog instance;

	private IContainer components;

	public LinkLabel OkLink;

	public LinkLabel CancelLink;

	public Label MessageLabel;

	public TextBox InputBox;

	private Panel inputPanel;

	private Panel messagePanel;

	public LinkLabel InfoLink;

	public MessageDialog()
	{
		MessageDialog.instance = this;
		this.InitializeComponent();
		// These calls overwrite the captions assigned in InitializeComponent, so the text shown
		// comes from ConfigInitializer.
		MessageDialog.SetText(this.InfoLink, ConfigInitializer.hwt);
		MessageDialog.SetText(this.OkLink, ConfigInitializer.hwo);
		MessageDialog.SetText(this.CancelLink, ConfigInitializer.hwq);
		// Fonts are rescaled only when the vertical scale is not exactly 1.0; AutoScaleMode is
		// None, so no other automatic scaling applies.
		if (PlaybackState2.ScaleY != 1.0)
		{
			ThumbnailGenerator.ScaleFontsRecursive(MessageDialog.GetControls(MessageDialog.instance));
		}
	}

	private void CancelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		MessageDialog.SetDialogResult2(MessageDialog.instance, DialogResult.Cancel);
	}

	private void OkLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		MessageDialog.SetDialogResult2(MessageDialog.instance, DialogResult.OK);
	}

	private void Panel_Paint(object sender, PaintEventArgs e)
	{
		Graphics graphics = MessageDialog.GetGraphics(e);
		// One is subtracted because a one-pixel pen draws the right and bottom edges at x+width
		// and y+height; for the 304x19 input panel the frame spans 0 to 303 by 0 to 18, inside the
		// client area.
		int width = MessageDialog.GetWidth((Panel)sender) - 1;
		int height = MessageDialog.GetHeight((Panel)sender) - 1;
		Pen pen = MessageDialog.CreatePen(Color.FromArgb(140, 140, 140));
		MessageDialog.DrawRectangle(graphics, pen, 0, 0, width, height);
		// The pen is created and disposed on every paint; the Graphics belongs to the event
		// arguments and is left alone.
		MessageDialog.DisposePen(pen);
	}

	private void MessageDialog_Shown(object sender, EventArgs e)
	{
		// Once the form first appears, focus moves to the text box so typing goes there.
		MessageDialog.FocusControl(this.InputBox);
	}

	private void MessageDialog_KeyDown(object sender, KeyEventArgs e)
	{
		// Ctrl+S or Alt+S accepts like OK; suppressing the key press keeps the S from also
		// reaching the focused control as a character.
		if ((MessageDialog.IsControlPressed(e) || MessageDialog.IsAltPressed2(e)) && MessageDialog.GetKeyCode2(e) == Keys.S)
		{
			MessageDialog.SetSuppressKeyPress(e, true);
			MessageDialog.SetDialogResult2(MessageDialog.instance, DialogResult.OK);
		}
		else if (MessageDialog.GetKeyCode2(e) == Keys.Return)
		{
			MessageDialog.SetSuppressKeyPress(e, true);
			MessageDialog.SetDialogResult2(MessageDialog.instance, DialogResult.OK);
		}
	}

	protected override void Dispose(bool disposing)
	{
		// components can still be null here because InitializeComponent never creates it.
		if (disposing && this.components != null)
		{
			MessageDialog.DisposeObject(this.components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out a 353x176 client area with Cancel at the left and OK at the right of the bottom
	/// row, the text box inside a panel, and a second panel behind the message; Panel_Paint draws
	/// the frame of both panels.
	/// </summary>
	private void InitializeComponent()
	{
		this.OkLink = MessageDialog.CreateLinkLabel();
		this.CancelLink = MessageDialog.CreateLinkLabel();
		this.InputBox = MessageDialog.CreateTextBox();
		this.MessageLabel = MessageDialog.CreateLabel();
		this.inputPanel = MessageDialog.CreatePanel();
		this.messagePanel = MessageDialog.CreatePanel();
		this.InfoLink = MessageDialog.CreateLinkLabel();
		MessageDialog.SuspendPanelLayout(this.inputPanel);
		MessageDialog.SuspendFormLayout(this);
		this.Body.Size = new Size(353, 176);
		this.OkLink.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.OkLink.LinkBehavior = LinkBehavior.HoverUnderline;
		this.OkLink.LinkColor = Color.FromArgb(14, 121, 196);
		this.OkLink.Location = new Point(197, 144);
		this.OkLink.Name = Module1.gk<string>(1416008284u);
		this.OkLink.Size = new Size(135, 13);
		this.OkLink.TabIndex = 2;
		this.OkLink.TabStop = true;
		this.OkLink.Text = Module1.gm<string>(445060632u);
		this.OkLink.TextAlign = ContentAlignment.MiddleRight;
		this.OkLink.LinkClicked += this.OkLink_LinkClicked;
		this.CancelLink.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.CancelLink.LinkBehavior = LinkBehavior.HoverUnderline;
		this.CancelLink.LinkColor = Color.FromArgb(14, 121, 196);
		this.CancelLink.Location = new Point(21, 144);
		this.CancelLink.Name = Module1.gj<string>(3263414282u);
		this.CancelLink.Size = new Size(99, 13);
		this.CancelLink.TabIndex = 3;
		this.CancelLink.TabStop = true;
		this.CancelLink.Text = Module1.gn<string>(1717370021u);
		this.CancelLink.TextAlign = ContentAlignment.MiddleLeft;
		this.CancelLink.LinkClicked += this.CancelLink_LinkClicked;
		this.InputBox.BorderStyle = BorderStyle.None;
		this.InputBox.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.InputBox.ForeColor = Color.Black;
		this.InputBox.Location = new Point(4, 3);
		this.InputBox.Name = Module1.gk<string>(2542040145u);
		this.InputBox.Size = new Size(296, 14);
		this.InputBox.TabIndex = 5;
		this.InputBox.TextAlign = HorizontalAlignment.Center;
		this.MessageLabel.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.MessageLabel.ForeColor = Color.Black;
		this.MessageLabel.Location = new Point(28, 43);
		this.MessageLabel.Name = Module1.gj<string>(2863874040u);
		this.MessageLabel.Size = new Size(298, 52);
		this.MessageLabel.TabIndex = 4;
		this.MessageLabel.Text = Module1.gm<string>(3229420057u);
		this.MessageLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.inputPanel.Controls.Add(this.InputBox);
		this.inputPanel.Location = new Point(24, 113);
		this.inputPanel.Name = Module1.gn<string>(2314954020u);
		this.inputPanel.Size = new Size(304, 19);
		this.inputPanel.TabIndex = 5;
		this.inputPanel.Paint += this.Panel_Paint;
		this.messagePanel.Location = new Point(25, 41);
		this.messagePanel.Name = Module1.gl<string>(1527754415u);
		this.messagePanel.Size = new Size(303, 57);
		this.messagePanel.TabIndex = 6;
		this.messagePanel.Paint += this.Panel_Paint;
		this.InfoLink.BackColor = Color.White;
		this.InfoLink.Font = new Font(Module1.gl<string>(2340239829u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.InfoLink.ForeColor = Color.Black;
		this.InfoLink.LinkArea = new LinkArea(16, 0);
		this.InfoLink.Location = new Point(24, 19);
		this.InfoLink.Name = Module1.gm<string>(2114405760u);
		this.InfoLink.Size = new Size(303, 18);
		this.InfoLink.TabIndex = 14;
		this.InfoLink.Text = Module1.gm<string>(507651791u);
		this.InfoLink.TextAlign = ContentAlignment.MiddleCenter;
		this.InfoLink.UseCompatibleTextRendering = true;
		this.AcceptButton = this.OkLink;
		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.White;
		this.CancelButton = this.CancelLink;
		this.ClientSize = new Size(353, 176);
		this.Controls.Add(this.InfoLink);
		this.Controls.Add(this.MessageLabel);
		this.Controls.Add(this.messagePanel);
		this.Controls.Add(this.inputPanel);
		this.Controls.Add(this.CancelLink);
		this.Controls.Add(this.OkLink);
		this.MaximizeBox = false;
		this.Name = Module1.gj<string>(2688042388u);
		this.ShowIcon = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Shown += this.MessageDialog_Shown;
		this.KeyDown += this.MessageDialog_KeyDown;
		this.Controls.SetChildIndex(this.Body, 0);
		this.Controls.SetChildIndex(this.OkLink, 0);
		this.Controls.SetChildIndex(this.CancelLink, 0);
		this.Controls.SetChildIndex(this.inputPanel, 0);
		this.Controls.SetChildIndex(this.messagePanel, 0);
		this.Controls.SetChildIndex(this.MessageLabel, 0);
		this.Controls.SetChildIndex(this.InfoLink, 0);
		this.inputPanel.ResumeLayout(false);
		this.inputPanel.PerformLayout();
		this.ResumeLayout(false);
	}

	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}

	internal static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}

	/// <summary>
	/// Setting DialogResult on a form shown with ShowDialog ends that modal loop with this value.
	/// </summary>
	internal static void SetDialogResult2(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static Graphics GetGraphics(PaintEventArgs e)
	{
		return e.Graphics;
	}

	/// <summary>
	/// The caller owns the returned pen and must dispose it, as Panel_Paint does.
	/// </summary>
	internal static Pen CreatePen(Color color)
	{
		return new Pen(color);
	}

	internal static int GetWidth(Control control)
	{
		return control.Width;
	}

	internal static int GetHeight(Control control)
	{
		return control.Height;
	}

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
	/// Returns false when the control cannot take focus; the Shown handler ignores the result.
	/// </summary>
	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}

	internal static bool IsControlPressed(KeyEventArgs e)
	{
		return e.Control;
	}

	internal static bool IsAltPressed2(KeyEventArgs e)
	{
		return e.Alt;
	}

	internal static Keys GetKeyCode2(KeyEventArgs e)
	{
		return e.KeyCode;
	}

	internal static void SetSuppressKeyPress(KeyEventArgs e, bool value)
	{
		e.SuppressKeyPress = value;
	}

	internal static void DisposeObject(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static LinkLabel CreateLinkLabel()
	{
		return new LinkLabel();
	}

	internal static TextBox CreateTextBox()
	{
		return new TextBox();
	}

	internal static Label CreateLabel()
	{
		return new Label();
	}

	internal static Panel CreatePanel()
	{
		return new Panel();
	}

	internal static void SuspendPanelLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}
}
