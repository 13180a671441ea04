using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The collage page set up for one clip: the grid of the page (MaxHeightBox by MaxWidthBox), the
/// two page options, and up to five times (seconds) of frames to place on it. PageScales holds
/// those times after OK, -1 for a slot left unset. PageImages has a slot for each time's frame;
/// this form grabs none, so they stay null.
/// </summary>
public class PageLayoutForm : Form
{
	public NumericUpDown MaxWidthBox;

	public NumericUpDown MaxHeightBox;

	public CheckBox FitToPageCheck;

	public CheckBox ShowBordersCheck;

	public double[] PageScales;

	public Bitmap[] PageImages;

	private NumericUpDown[] TimeBoxes;

	private Button OkButton;

	private Button CancelButton2;

	public PageLayoutForm(string file)
	{
		PageScales = new double[] { -1d, -1d, -1d, -1d, -1d };
		PageImages = new Bitmap[5];
		MaxWidthBox = new NumericUpDown();
		MaxHeightBox = new NumericUpDown();
		FitToPageCheck = new CheckBox();
		ShowBordersCheck = new CheckBox();
		TimeBoxes = new NumericUpDown[5];
		OkButton = new Button();
		CancelButton2 = new Button();
		SuspendLayout();
		MaxHeightBox.Location = new Point(12, 12);
		MaxHeightBox.Minimum = 1;
		MaxHeightBox.Maximum = 20;
		MaxHeightBox.Value = 4;
		MaxHeightBox.Size = new Size(60, 20);
		MaxWidthBox.Location = new Point(84, 12);
		MaxWidthBox.Minimum = 1;
		MaxWidthBox.Maximum = 20;
		MaxWidthBox.Value = 4;
		MaxWidthBox.Size = new Size(60, 20);
		FitToPageCheck.AutoSize = true;
		FitToPageCheck.Location = new Point(12, 44);
		ShowBordersCheck.AutoSize = true;
		ShowBordersCheck.Location = new Point(12, 68);
		Controls.Add(MaxHeightBox);
		Controls.Add(MaxWidthBox);
		Controls.Add(FitToPageCheck);
		Controls.Add(ShowBordersCheck);
		for (int index = 0; index < TimeBoxes.Length; index++)
		{
			TimeBoxes[index] = new NumericUpDown();
			TimeBoxes[index].DecimalPlaces = 2;
			TimeBoxes[index].Minimum = -1;
			TimeBoxes[index].Maximum = 86400;
			TimeBoxes[index].Value = -1;
			TimeBoxes[index].Location = new Point(12 + index * 72, 100);
			TimeBoxes[index].Size = new Size(64, 20);
			Controls.Add(TimeBoxes[index]);
		}
		OkButton.DialogResult = DialogResult.OK;
		OkButton.Location = new Point(214, 136);
		OkButton.Size = new Size(80, 23);
		OkButton.Text = "OK";
		OkButton.Click += new EventHandler(OnOkClick);
		CancelButton2.DialogResult = DialogResult.Cancel;
		CancelButton2.Location = new Point(300, 136);
		CancelButton2.Size = new Size(80, 23);
		Controls.Add(OkButton);
		Controls.Add(CancelButton2);
		AcceptButton = OkButton;
		CancelButton = CancelButton2;
		ClientSize = new Size(392, 171);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = Path.GetFileName(file);
		ResumeLayout(false);
	}

	private void OnOkClick(object sender, EventArgs e)
	{
		for (int index = 0; index < TimeBoxes.Length; index++)
		{
			PageScales[index] = (double)TimeBoxes[index].Value;
		}
	}
}
