using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The dialog shown on the first run, before any log file exists. It only has to be confirmed.
/// </summary>
public class ThumbnailOptions : Form
{
	private Button OkButton;

	public ThumbnailOptions()
	{
		OkButton = new Button();
		SuspendLayout();
		OkButton.DialogResult = DialogResult.OK;
		OkButton.Location = new Point(110, 60);
		OkButton.Size = new Size(80, 23);
		OkButton.TabIndex = 0;
		OkButton.Text = "OK";
		AcceptButton = OkButton;
		ClientSize = new Size(300, 100);
		Controls.Add(OkButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		ResumeLayout(false);
	}
}
