/*
 * Frees the logo preview, its backing stream and the owning controls, and routes mouse clicks to
 * preview rebuilds, notices or radio selection. Disposal runs from the innermost resource outward:
 * first the image's stream, then the image, then the picture control, the content panel and the
 * owner form.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
public partial class OptionsPanel : UserControl
{
	private void ReleasePreviewImage(object e, EventArgs i)
	{
		if (this.LogoPicture != null)
		{
			if (GetPictureImage(this.LogoPicture) != null)
			{
				if (GetImageTag(GetPictureImage(this.LogoPicture)) != null)
				{
					try
					{
						// The image's Tag is taken as a MemoryStream and released before the image
						// itself. Any exception is swallowed here, so the image and controls below
						// are still disposed.
						CloseStream((MemoryStream)GetImageTag(GetPictureImage(this.LogoPicture)));
						DisposeStream((MemoryStream)GetImageTag(GetPictureImage(this.LogoPicture)));
					}
					catch
					{
					}
				}
				// Runs whether or not a tag stream existed.
				DisposeImage(GetPictureImage(this.LogoPicture));
			}
			DisposeComponent(this.LogoPicture);
		}
		if (this.ContentPanel != null)
		{
			DisposeComponent(this.ContentPanel);
		}
		if (this.OwnerForm != null)
		{
			DisposeComponent(this.OwnerForm);
		}
		RunGarbageCollection();
	}
	private void HandleRefreshClick(object e, MouseEventArgs i)
	{
		BuildScaledPreview();
	}
	private void HandleHelpClick(object e, MouseEventArgs i)
	{
		ThumbnailGenerator.ShowRegistrationNotice();
	}
	private void CheckFitWidth(object e, MouseEventArgs i)
	{
		SetRadioChecked(this.DualModeRadio, true);
	}
	private void CheckActualSize(object e, MouseEventArgs i)
	{
		SetRadioChecked(this.ActualSizeRadio, true);
	}
	private void HandleZoomClick(object e, MouseEventArgs i)
	{
		BuildFramedPreview();
	}
	private void CheckFitPage(object e, MouseEventArgs i)
	{
		SetRadioChecked(this.DefaultModeRadio, true);
	}
	private void HandleSupportClick(object e, MouseEventArgs i)
	{
		ThumbnailGenerator.ShowSupportNotice();
	}
	protected override void Dispose(bool e)
	{
		if (this.LayoutSource != null)
		{
			DisposeComponent(this.LayoutSource);
		}
		// LayoutSource is released on both dispose paths, but Components only when disposing is
		// true.
		if (e && this.Components != null)
		{
			DisposeResource(this.Components);
		}
		base.Dispose(e);
	}
}
