using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VideoThumbnailsMaker;

public partial class MainForm : Form
{
	/// <summary>
	/// The render job a close request waits for; HandleFormClosing cancels it while it runs.
	/// </summary>
	private BackgroundJob2 RenderJob;

	internal static string GetName(FileSystemInfo info)
	{
		return info.Name;
	}

	/// <summary>
	/// The program cannot go on without what failed, so the message is shown and the process ends.
	/// </summary>
	internal static void ShowFatalError(string text)
	{
		MessageBox.Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
		Environment.Exit(1);
	}

	/// <summary>
	/// The stop caption stays underlined while the pointer is still over its button, as the
	/// button's MouseEnter and MouseLeave handlers set it.
	/// </summary>
	private LinkBehavior GetLinkStyle()
	{
		if (ErrorPicture.ClientRectangle.Contains(ErrorPicture.PointToClient(GetCursorPosition())))
		{
			return LinkBehavior.AlwaysUnderline;
		}
		return LinkBehavior.HoverUnderline;
	}

	/// <summary>
	/// Frames the panel with a one-pixel grey border inside its edges.
	/// </summary>
	private void OnPanelPaint(object sender, PaintEventArgs e)
	{
		Graphics graphics = GetPaintGraphics(e);
		Pen pen = CreatePen(Color.FromArgb(170, 170, 170));
		DrawRectangleOn(graphics, pen, 0, 0, GetControlWidth((Control)sender) - 1, GetControlHeight((Control)sender) - 1);
		DisposePen(pen);
	}

	private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ThumbnailGenerator.ShowSupportNotice();
		FocusControl(Grid);
	}

	private void OnDetailsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ThumbnailGenerator.ShowEditionNotice();
		FocusControl(Grid);
	}

	/// <summary>
	/// Sets the grid menu's items for the rows selected now: the preview needs one clip with a
	/// sheet, the per-clip entries need one clip, the settings and naming menus any selection.
	/// </summary>
	private void OnSelectionChanged(object sender, EventArgs e)
	{
		int count = GetRowCountByStates(GetGridRows(Grid), DataGridViewElementStates.Selected);
		ThumbnailEntry entry = null;
		if (count == 1)
		{
			entry = AppState.Clips[(long)GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(Grid), 0)), Module1.gn<string>(95157303u)))];
		}
		SetToolStripItemEnabled(TrayRestoreItem, entry != null && (entry.Status == RenderBeanReturnCode.Skip || entry.Status == RenderBeanReturnCode.Success || entry.Status == RenderBeanReturnCode.ReadOnly));
		SetToolStripItemEnabled(MenuAboutItem, entry != null && entry.GetLoadState() == 1L);
		SetToolStripItemEnabled(MenuSettingsItem, entry != null);
		SetToolStripItemVisible(MenuSeparator, count > 0);
		SetToolStripItemEnabled(FileMenuItem, count > 0);
		SetToolStripItemVisible(FileMenuItem, count > 0);
		SetToolStripItemEnabled(CloseMenuItem, count > 0);
		SetToolStripItemVisible(CloseMenuItem, count > 0);
		SetToolStripItemEnabled(SaveMenuItem, count > 0);
	}

	/// <summary>
	/// Puts the current language's texts and the edition's name on the window's own controls.
	/// </summary>
	private void ConfigureControls()
	{
		SetControlText(StatusLabel, GetModeName());
		SetControlText(ContactLink, ConfigInitializer.LinkCaption);
	}

	/// <summary>
	/// Gives the last sheet's status button the hint for the result ApplySkipStatus just showed.
	/// </summary>
	private void BuildStatusMessage()
	{
		string text;
		if (PlaybackState2.ThumbnailOptions == ThumbnailResult.False)
		{
			text = ConfigInitializer.hyd;
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.ReadOnly)
		{
			text = ConcatStrings(ConfigInitializer.hyd, ConfigInitializer.hyg);
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.Skipped)
		{
			text = ConfigInitializer.hye;
		}
		else if (PlaybackState2.ThumbnailOptions == ThumbnailResult.NonProcessed)
		{
			text = ConfigInitializer.hwv;
		}
		else
		{
			text = ConfigInitializer.hya;
		}
		FindToolTip(FillerPicture, text);
	}
}
