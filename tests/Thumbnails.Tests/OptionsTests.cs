/*
 * Checks that ticking the window-position box on the options panel sets its flag once the panel's
 * settings are collected, and that the flag survives a save and reload. The panel appears only
 * after the window is shown, so the test first pumps messages for up to 100 rounds of 20 ms.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class OptionsTests
{
	[Fact]
	public void AnOptionTickedOnTheOptionsPanelIsKeptBySaving()
	{
		using (MainForm form = new MainForm())
		{
			// Not a first run: the window would open the first-run dialog and wait on it.
			PlaybackState2.IsPipeReading = false;
			form.Show();
			for (int wait = 0; MainForm.ExportService == null && wait < 100; wait++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			OptionsPanel panel = MainForm.ExportService;
			MainWindowTests.AssertLinksCanBeClicked(panel.Panel07);
			FeatureFlags.RestorePosition = false;
			// Clearing the flag first makes the refreshed box start unticked.
			panel.RefreshControls();
			// The "remember the window's place" box.
			CheckBox box = (CheckBox)typeof(OptionsPanel).GetField("CheckBox54", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
			Assert.False(box.Checked);
			box.Checked = true;
			panel.CollectSettings();
			Assert.True(FeatureFlags.RestorePosition);
			Assert.True(SettingsStore.Save());
			// Cleared after saving, so only Load can bring it back.
			FeatureFlags.RestorePosition = false;
			Assert.True(SettingsStore.Load());
			Assert.True(FeatureFlags.RestorePosition);
		}
	}
}
