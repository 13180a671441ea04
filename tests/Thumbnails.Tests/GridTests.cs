using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class GridTests
{
	private static void Call(MainForm form, string name, params object[] arguments)
	{
		typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, arguments);
	}

	private static string[] Paths()
	{
		return AppState.ClipTable.Rows.Cast<DataRow>().Select(row => (string)row[Module1.gk<string>(4126589981u)]).ToArray();
	}

	[Fact]
	public void ListedClipsMoveUpAndAreRemoved()
	{
		AppState.Clips.Clear();
		using (MainForm form = new MainForm())
		{
			// Not a first run: the window would open the first-run dialog and wait on it.
			PlaybackState2.IsPipeReading = false;
			form.Show();
			RowTrackingGrid grid = form.Grid;
			// As the file list adds clips once its type filter passed them.
			grid.DataSource = null;
			foreach (string path in new[] { "/videos/a.mp4", "/videos/b.mp4" })
			{
				ThumbnailEntry entry = new ThumbnailEntry(path, 0);
				AppState.AddClip(entry);
				TableOperations.AddRecordRow(entry);
			}
			grid.DataSource = AppState.ClipTable;
			ColumnLayoutHelper.ApplyColumnLayout(grid);
			Application.DoEvents();

			grid.ClearSelection();
			grid.Rows[1].Selected = true;
			Call(form, "RemoveSelectedRows");
			Assert.Equal(new[] { "/videos/b.mp4", "/videos/a.mp4" }, Paths());

			grid.ClearSelection();
			grid.Rows[0].Selected = true;
			Call(form, "ReindexRows", 1L);
			Assert.Equal(new[] { "/videos/a.mp4" }, Paths());
			Assert.Single(AppState.Clips);
			AppState.Clips.Clear();
		}
	}
}
