/*
 * Holds process-wide shared state: clips keyed by sequential ids, sort settings, a data table, and
 * one MediaInfoReader open on at most one source path. OpenSource keeps the open source when the
 * path compares equal, otherwise closes it and opens the new one.
 */
using System;
using System.Collections.Generic;
using System.Data;

public static class AppState
{
	public static int OpenSource(string path)
	{
		int num;
		try
		{
			// Returns Open's result for a new path, 1 when the same path is already open, and 0 if
			// any open throws.
			if (AppState.currentSource == null)
			{
				int opened = AppState.Probe.Open(path);
				AppState.currentSource = path;
				num = opened;
			}
			else if (AppState.CompareNames(AppState.currentSource, path) != 0)
			{
				try
				{
					// Close errors are ignored so the new path still gets opened.
					AppState.Probe.Close();
				}
				catch (Exception)
				{
				}
				// The path is stored only after Open returns, so a failed open keeps no name.
				AppState.currentSource = null;
				int num2 = AppState.Probe.Open(path);
				AppState.currentSource = path;
				num = num2;
			}
			else
			{
				num = 1;
			}
		}
		catch (Exception)
		{
			num = 0;
		}
		return num;
	}

	public static void AddClip(ThumbnailEntry entry)
	{
		// The id overwrites FileSize and becomes the key, so three adds get keys 0, 1 and 2.
		entry.FileSize = AppState.NextId();
		AppState.Clips.Add(entry.FileSize, entry);
	}

	private static long NextId()
	{
		long num = AppState.nextId;
		AppState.nextId = num + 1L;
		return num;
	}

	public static void RemoveClip(long del)
	{
		ThumbnailEntry entry = AppState.Clips[del];
		AppState.Clips.Remove(del);
	}

	public static void RemoveClips(long[] da)
	{
		foreach (long key in da)
		{
			// A missing key throws here, with earlier keys already removed.
			ThumbnailEntry entry = AppState.Clips[key];
			AppState.Clips.Remove(key);
		}
	}

	internal static int CompareNames(string x, string y)
	{
		return x.CompareTo(y);
	}

	internal static DataTable CreateTable()
	{
		return new DataTable();
	}

	static AppState()
	{
		AppState.nextId = 0L;
		AppState.Clips = new Dictionary<long, ThumbnailEntry>();
		AppState.FirstSortOrder = 2;
		AppState.SecondSortOrder = 2;
		AppState.ClipTable = AppState.CreateTable();
		AppState.Probe = new MediaInfoReader();
		AppState.currentSource = null;
	}


	public static Dictionary<long, ThumbnailEntry> Clips;

	public static int SortColumn;

	public static int FirstSortOrder;

	public static int SecondSortOrder;

	public static DataTable ClipTable;

	public static MediaInfoReader Probe;

	private static long nextId;

	private static string currentSource;
}
