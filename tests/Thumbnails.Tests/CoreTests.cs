using System;
using System.Drawing;
using System.IO;
using Xunit;

// The program keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
	[Fact]
	public void SavedSettingsComeBackByLoad()
	{
		// As the start does: a first run writes the defaults and loads them.
		if (!SettingsStore.Load())
		{
			SettingsStore.Reset();
			Assert.True(SettingsStore.Load());
		}
		int tiles = PlaybackState2.XTiles;
		int quality = FeatureFlags.JpegQuality;
		// Save and Load see different values, so each assert proves that Load overwrote them.
		try
		{
			PlaybackState2.XTiles = 7;
			PlaybackState2.TimeColor = Color.Red;
			FeatureFlags.JpegQuality = 55;
			Assert.True(SettingsStore.Save());
			PlaybackState2.XTiles = 2;
			PlaybackState2.TimeColor = Color.Blue;
			FeatureFlags.JpegQuality = 90;
			Assert.True(SettingsStore.Load());
			Assert.Equal(7, PlaybackState2.XTiles);
			// ToArgb compares only the colour value, so a loaded colour matches Color.Red whether
			// or not it keeps the name.
			Assert.Equal(Color.Red.ToArgb(), PlaybackState2.TimeColor.ToArgb());
			Assert.Equal(55, FeatureFlags.JpegQuality);
		}
		finally
		{
			PlaybackState2.XTiles = tiles;
			FeatureFlags.JpegQuality = quality;
			SettingsStore.Save();
		}
	}

	[Fact]
	public void StoredValuesKeepLineBreaksAndAMissingOneComesBackEmptyForComparison()
	{
		// The value holds a line break and an '=', and must come back unchanged.
		SettingsStore.SetValue("test key", "line1\nline2=x");
		Assert.Equal("line1\nline2=x", SettingsStore.GetValue("test key"));
		Assert.Null(SettingsStore.GetValue("never stored"));
		Assert.Equal("", SettingsStore.GetValueOrEmpty("never stored"));
	}

	[Fact]
	public void TheLogGetsALine()
	{
		// A new Guid keeps a line from an earlier run from passing the check.
		string line = "log check " + Guid.NewGuid();
		Logger.Log(line, 2);
		string log = File.ReadAllText(ThumbnailGenerator.ResolveFullPath(Module1.gm<string>(392675606u)));
		Assert.Contains(line, log);
	}

	[Fact]
	public void InterruptedBatchListLosesEachFinishedFile()
	{
		// Clips is static, so it is emptied before and after to keep other tests' entries out.
		AppState.Clips.Clear();
		ThumbnailEntry first = new ThumbnailEntry("/videos/a.mp4", 0);
		ThumbnailEntry second = new ThumbnailEntry("/videos/b.mp4", 1);
		AppState.AddClip(first);
		AppState.AddClip(second);
		SettingsStore.SaveSampleList(new[] { "/videos/a.mp4", "/videos/b.mp4" });
		Assert.True(SettingsStore.HasStoppedBatch());
		SettingsStore.MarkProcessed((int)first.FileSize);
		Assert.Equal(new[] { "/videos/b.mp4" }, SettingsStore.ReadStoppedBatch());
		SettingsStore.MarkProcessed((int)second.FileSize);
		Assert.False(SettingsStore.HasStoppedBatch());
		AppState.Clips.Clear();
	}

	[Fact]
	public void EachStartCountsOnInTheSessionText()
	{
		// From "3;7" the load selects index 3 and writes back 7 + 1 = 8.
		SettingsStore.WriteSession("3;7");
		MainForm.LoadSessionState();
		// The separator written back is a hidden string.
		Assert.Equal("3" + Module1.gn<string>(1261767413u) + "8", SettingsStore.ReadSession());
		Assert.Equal(3, PlaybackState2.SelectedIndex);
	}

	[Fact]
	public void RegistrationChecksAnswerNotRegistered()
	{
		Assert.False(Logger.gtm());
		Assert.False(Logger.CheckAccess());
		Assert.False(Logger.IsActive());
		Assert.Equal(0, Logger.gto());
	}

	[Fact]
	public void EachPresetLayoutHoldsThePicturesColumnsAndRowsItsSettingsGive()
	{
		// Presets 1 to 30 must each match the four values the generator derives for that number.
		for (int layout = 1; layout <= 30; layout++)
		{
			int[][] grid = ThumbnailLayout.ComputeOffset(layout);
			Assert.Equal(layout, ThumbnailLayout.CountMismatchedCells(grid));
			Assert.Equal(ThumbnailGenerator.ResolveSpacing(layout), ThumbnailLayout.CountRowsWithoutFour(grid));
			Assert.Equal(ThumbnailGenerator.ResolveMargin(layout), ThumbnailLayout.FindLastRunEnd(grid));
			Assert.Equal(ThumbnailGenerator.ClassifyKind(layout), ThumbnailLayout.FindLongestRun(grid));
		}
	}
}
