using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class FramePickerTests
{
	/// <summary>
	/// The frame picker behind the registration screen, opened directly: each capture keeps the
	/// frame at the play position, upright, and the selection moves on to the next cell.
	/// </summary>
	[Fact]
	public void CapturesFillTheCellsInTurnWithTheFrameAtThePlayPosition()
	{
		string video = Videos.Make("picker.mp4", 10);
		string expected = Path.Combine(Videos.Folder, "at4.png");
		Videos.Run("ffmpeg", "-v error -y -ss 4 -i \"" + video + "\" -frames:v 1 \"" + expected + "\"");
		AppState.Clips.Clear();
		AppState.AddClip(new ThumbnailEntry(video, 0));
		using (ContactSheetForm picker = new ContactSheetForm(video, 2, 2, AppState.Clips.Keys.Single()))
		{
			picker.Show();
			foreach (double position in new[] { 4.0, 7.0 })
			{
				((DirectShowLib.IMediaPosition)PlaybackState2.Renderer.FilterGraph).put_CurrentPosition(position);
				MainWindowTests.Call(picker, "CaptureThumbnails", null, EventArgs.Empty);
			}
			Assert.Equal(new[] { 4.0, 7.0 }, picker.Entries.Take(2).Select(entry => Math.Round(entry.Position, 1)));
			Assert.Null(picker.Frames[2]);
			using (Bitmap reference = new Bitmap(expected))
			{
				Bitmap frame = picker.Frames[0];
				long difference = 0;
				for (int y = 0; y < 240; y += 8)
				{
					for (int x = 0; x < 320; x += 8)
					{
						Color got = frame.GetPixel(x, y), want = reference.GetPixel(x, y);
						difference += Math.Abs(got.R - want.R) + Math.Abs(got.G - want.G) + Math.Abs(got.B - want.B);
					}
				}
				Assert.True(difference / (40 * 30 * 3) < 3, "mean difference " + difference / (40 * 30 * 3));
			}
			// Closed as by OK: a close without it asks first whether to drop the captures.
			picker.DialogResult = DialogResult.OK;
			picker.Close();
		}
		AppState.Clips.Clear();
	}

	/// <summary>
	/// Auto-fill when the video never tells that it paused after a seek: after its tries the
	/// picker gives up with Cancel instead of waiting on.
	/// </summary>
	[Fact]
	public void AutoFillGivesUpWhenThePauseNeverComes()
	{
		string video = Videos.Make("picker.mp4", 10);
		AppState.Clips.Clear();
		AppState.AddClip(new ThumbnailEntry(video, 0));
		using (ContactSheetForm picker = new ContactSheetForm(video, 2, 2, AppState.Clips.Keys.Single()))
		{
			picker.Show();
			PlaybackState2.Renderer.MediaEvent = new NeverPaused();
			MainWindowTests.Call(picker, "RunSlideshow", null, EventArgs.Empty);
			Assert.Equal(DialogResult.Cancel, picker.DialogResult);
			Assert.Null(picker.Frames[0]);
			picker.DialogResult = DialogResult.OK;
			picker.Close();
		}
		AppState.Clips.Clear();
	}

	private class NeverPaused : DirectShowLib.IMediaEvent
	{
		private int calls;

		public int GetEvent(out DirectShowLib.EventCode code, out IntPtr first, out IntPtr second, int timeout)
		{
			// Stops a picker that would wait for ever, so that the test fails instead.
			if (++calls > 100)
			{
				throw new TimeoutException("still waiting for the pause");
			}
			code = 0;
			first = IntPtr.Zero;
			second = IntPtr.Zero;
			return unchecked((int)0x80004004);
		}

		public int FreeEventParams(DirectShowLib.EventCode code, IntPtr first, IntPtr second)
		{
			return 0;
		}
	}
}
