using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void MainWindowBuildsWithItsGridImagesAndSettings()
	{
		using (MainForm form = new MainForm())
		{
			Assert.Same(MainForm.ActiveGrid, form.Controls.Find(MainForm.ActiveGrid.Name, true)[0]);
			Assert.Equal(4, MainForm.IconListSmall.Images.Count);
			// Building the form leaves settings that Load can read and a stored session text.
			Assert.True(SettingsStore.Load());
			Assert.NotNull(SettingsStore.ReadSession());
		}
	}
}
