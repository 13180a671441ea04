using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The info panel MainForm shows in place of its list: an icon and the details of the edition in
/// use. MainForm takes ContentPanel onto itself and brings it to the front when it is asked for.
/// </summary>
public class InfoCard : UserControl
{
	public Panel ContentPanel;

	public PictureBox ProfileIcon;

	private Label DetailsLabel;

	public InfoCard()
	{
		ContentPanel = new Panel();
		ProfileIcon = new PictureBox();
		DetailsLabel = new Label();
		ContentPanel.SuspendLayout();
		SuspendLayout();
		ContentPanel.BackColor = Color.White;
		ContentPanel.Controls.Add(ProfileIcon);
		ContentPanel.Controls.Add(DetailsLabel);
		ContentPanel.Location = new Point(198, 14);
		ContentPanel.Size = new Size(705, 663);
		ContentPanel.TabIndex = 0;
		ProfileIcon.Location = new Point(20, 20);
		ProfileIcon.Size = new Size(64, 64);
		ProfileIcon.SizeMode = PictureBoxSizeMode.Zoom;
		ProfileIcon.TabStop = false;
		DetailsLabel.Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);
		DetailsLabel.ForeColor = Color.DimGray;
		DetailsLabel.Location = new Point(100, 20);
		DetailsLabel.Size = new Size(580, 64);
		Controls.Add(ContentPanel);
		ContentPanel.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// Shows the name of the edition in use, as the licence check reports it.
	/// </summary>
	public void LoadContactDetails()
	{
		DetailsLabel.Text = MainForm.GetModeName();
	}

	/// <summary>
	/// Opens the registration screen, then shows the details again, as they may have changed.
	/// </summary>
	public void EditContact(object sender, EventArgs e)
	{
		WelcomeDialog dialog = new WelcomeDialog();
		dialog.ShowDialog();
		dialog.Dispose();
		LoadContactDetails();
	}
}
