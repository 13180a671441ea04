/*
 * Shows a borderless splash screen with a background image from the form's resources, stamps the
 * full version string onto that image at a fixed point, and publishes it through the static
 * Thumbnail field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

public class SplashForm : Form
{
	private IContainer components;

	public static Image Thumbnail;

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
		this.SuspendLayout();
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		this.BackgroundImage = (Image)resources.GetObject(Module1.gn<string>(1504564611u));
		this.BackgroundImageLayout = ImageLayout.Center;
		this.ClientSize = new Size(340, 289);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Name = Module1.gm<string>(3005179020u);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.Text = Module1.gn<string>(3454440142u);
		base.ResumeLayout(false);
	}

	public SplashForm()
	{
		this.InitializeComponent();
		this.Width = 340;
		this.Height = 289;
		// Drawing targets the background image itself, so Thumbnail carries the version text.
		Graphics graphics = Graphics.FromImage(this.BackgroundImage);
		graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
		Font font = new Font(Module1.gl<string>(3218814380u), 9f, FontStyle.Regular, GraphicsUnit.Pixel);
		TextRenderer.DrawText(graphics, ThumbnailGenerator.GetFullVersion(), font, new Point(280, 82), Color.DimGray, Color.Transparent, TextFormatFlags.Default);
		graphics.Dispose();
		SplashForm.Thumbnail = this.BackgroundImage;
	}
}
