using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class UpdateTests
{
	[Fact]
	public void UpdateCheckWithoutNetworkEndsInItsOwnMessage()
	{
		// The main window opens it and lends it its icons.
		using (new MainForm())
		using (DownloadForm form = new DownloadForm())
		{
			form.Show();
			Label online = (Label)typeof(DownloadForm).GetField("onlineLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			DateTime until = DateTime.UtcNow.AddSeconds(30);
			// Waits up to 30 seconds, pumping messages with DoEvents so the form's UI-thread
			// updates can reach the label.
			while (online.Text != "Connection failed" && DateTime.UtcNow < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			Assert.Equal("Connection failed", online.Text);
			form.Close();
		}
	}
}
