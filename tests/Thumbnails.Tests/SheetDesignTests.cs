using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class SheetDesignTests
{
	[Fact]
	public void TheDesignSavedOnTheSettingsPanelBecomesTheGlobalDesign()
	{
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			int columns = PlaybackState2.XTiles, rows = PlaybackState2.YTiles;
			MainWindowTests.Call(form, "HandleStartLinkClicked", null, null);
			MainWindowTests.AssertLinksCanBeClicked(MainForm.ActiveDialog.ResetPanel);
			// StepUpDown feeds XTiles and ColumnsInput feeds YTiles, as the asserts after the save
			// show.
			MainWindowTests.SetNumber(MainForm.ActiveDialog, "StepUpDown", 7);
			MainWindowTests.SetNumber(MainForm.ActiveDialog, "ColumnsInput", 2);
			MainWindowTests.Call(form, "HandleSaveLinkClicked", null, null);
			Assert.Equal(7, PlaybackState2.XTiles);
			Assert.Equal(2, PlaybackState2.YTiles);
			// The other tests make sheets with the design they found.
			PlaybackState2.XTiles = columns;
			PlaybackState2.YTiles = rows;
			SettingsStore.Save();
		}
	}

	[Fact]
	public void ADesignerCellJoinsItsNeighboursIntoABigTileAndAClickOnTheTileSplitsIt()
	{
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			form.Show();
			DesignerForm designer = MainForm.ActiveDialog.Callbacks;
			// cellGrid is private and read by name, so renaming the field breaks this test.
			PictureBox[][] cells = (PictureBox[][])typeof(DesignerForm).GetField("cellGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(designer);
			designer.Radio32.Checked = true;
			MainWindowTests.Call(designer, "OnCellMouseDown", cells[3][4], null);
			int[][] grid = designer.BuildCellStateGrid();
			// With Radio32, a click on [3][4] covers [3][4] to [4][5]: the corner reads 4 and the
			// three covered cells read 2.
			Assert.Equal(new[] { 4, 2 }, new[] { grid[3][4], grid[3][5] });
			Assert.Equal(new[] { 2, 2 }, new[] { grid[4][4], grid[4][5] });
			// A click on a covered cell finds the big tile's corner and splits the whole tile.
			MainWindowTests.Call(designer, "OnCellMouseDown", cells[4][5], null);
			grid = designer.BuildCellStateGrid();
			Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { grid[3][4], grid[3][5], grid[4][4], grid[4][5] });
		}
	}

	[Fact]
	public void ASettingsFileGivenAtStartIsShownOnTheSettingsPanel()
	{
		using (MainForm form = new MainForm())
		{
			PlaybackState2.IsPipeReading = false;
			VideoThumbnailsMaker.Beans.SettingsBean design = new VideoThumbnailsMaker.Beans.SettingsBean();
			design.SetBeanFromGlobals();
			design.xTiles = 9;
			string file = System.IO.Path.Combine(Videos.Folder, "design.dat");
			Assert.True(design.SaveBeanToFile(file));
			// As the start does with a path given on the command line.
			PlaybackState2.Caption = file;
			try
			{
				form.Show();
				NumericUpDown columns = (NumericUpDown)typeof(SettingsPanel).GetField("StepUpDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(MainForm.ActiveDialog);
				Assert.Equal(9, (int)columns.Value);
			}
			finally
			{
				// Cleared so that forms built later in the run do not load this file.
				PlaybackState2.Caption = null;
			}
		}
	}
}
