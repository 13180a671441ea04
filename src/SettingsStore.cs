using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VideoThumbnailsMaker.Beans;

/// <summary>
/// What the program keeps between runs, in files under the user's application-data folder: the
/// sheet design (SettingsBean) and the program options (EnvironmentBean), saved from and loaded
/// into the globals; a key-value list for last folders, the session text, the designer's grid
/// layouts and the entered registration text; and the file list of the running batch, so an
/// interrupted batch can be restored.
/// </summary>
public static class SettingsStore
{
	private static readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Thumbnails");

	private static readonly string settingsFile = Path.Combine(folder, "Settings.dat");

	private static readonly string environmentFile = Path.Combine(folder, "Environment.dat");

	private static readonly string valuesFile = Path.Combine(folder, "Values.txt");

	private static readonly string batchFile = Path.Combine(folder, "Batch.txt");

	private static readonly object sync = new object();

	private static Dictionary<string, string> values;

	/// <summary>
	/// Loads both settings files into the globals. False when either is missing or unreadable; the
	/// other is still loaded.
	/// </summary>
	public static bool Load()
	{
		SettingsBean settings = new SettingsBean();
		bool loaded = settings.LoadBeanFromFile(settingsFile);
		if (loaded)
		{
			settings.SetGlobalsFromBean();
		}
		return LoadEnvironment() && loaded;
	}

	public static bool TryLoad()
	{
		return Load();
	}

	/// <summary>
	/// Loads the program options alone into the globals.
	/// </summary>
	public static bool LoadEnvironment()
	{
		EnvironmentBean environment = new EnvironmentBean();
		if (!environment.LoadBeanFromFile(environmentFile))
		{
			return false;
		}
		environment.SetGlobalsFromBean();
		return true;
	}

	/// <summary>
	/// Saves the globals to both settings files. False when either write fails.
	/// </summary>
	public static bool Save()
	{
		try
		{
			Directory.CreateDirectory(folder);
			SettingsBean settings = new SettingsBean();
			settings.SetBeanFromGlobals();
			bool saved = settings.SaveBeanToFile(settingsFile);
			EnvironmentBean environment = new EnvironmentBean();
			environment.SetBeanFromGlobals();
			return environment.SaveBeanToFile(environmentFile) && saved;
		}
		catch (Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// Saves the program options alone, after a change made on the main window or the options.
	/// </summary>
	public static void SaveEnvironment()
	{
		try
		{
			Directory.CreateDirectory(folder);
			EnvironmentBean environment = new EnvironmentBean();
			environment.SetBeanFromGlobals();
			environment.SaveBeanToFile(environmentFile);
		}
		catch (Exception)
		{
			Logger.Log("Cannot write " + environmentFile, Logger.Error);
		}
	}

	/// <summary>
	/// Writes the default settings into each settings file that does not load, so that the next
	/// Load finds both. A file that loads is kept.
	/// </summary>
	public static void Reset()
	{
		try
		{
			Directory.CreateDirectory(folder);
			if (!new SettingsBean().LoadBeanFromFile(settingsFile))
			{
				new SettingsBean().SaveBeanToFile(settingsFile);
			}
			if (!new EnvironmentBean().LoadBeanFromFile(environmentFile))
			{
				new EnvironmentBean().SaveBeanToFile(environmentFile);
			}
		}
		catch (Exception)
		{
			Logger.Log("Cannot write " + folder, Logger.Error);
		}
	}

	public static void CreateDefault()
	{
		Reset();
	}

	public static void CreateDefaults()
	{
		Reset();
	}

	public static void LoadDefaults()
	{
		Reset();
	}

	/// <summary>
	/// Makes the folder again and drops both settings files, so that a failed Save can write them
	/// anew.
	/// </summary>
	public static void Recreate()
	{
		try
		{
			Directory.CreateDirectory(folder);
			File.Delete(settingsFile);
			File.Delete(environmentFile);
		}
		catch (Exception)
		{
			Logger.Log("Cannot write " + folder, Logger.Error);
		}
	}

	/// <summary>
	/// The stored value of a key, or null when none is stored.
	/// </summary>
	public static string GetValue(string key)
	{
		lock (sync)
		{
			string value;
			return Values().TryGetValue(key, out value) ? value : null;
		}
	}

	/// <summary>
	/// Stores a value and writes the list at once. The file holds one "key=value" line per key,
	/// both escaped as in a URI, so a value may hold line breaks.
	/// </summary>
	public static void SetValue(string key, string value)
	{
		lock (sync)
		{
			if (GetValue(key) == value)
			{
				return;
			}
			Values()[key] = value;
			try
			{
				Directory.CreateDirectory(folder);
				File.WriteAllLines(valuesFile, values.Where(pair => pair.Value != null).Select(pair => Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value)));
			}
			catch (Exception)
			{
				Logger.Log("Cannot write " + valuesFile, Logger.Error);
			}
		}
	}

	private static Dictionary<string, string> Values()
	{
		if (values == null)
		{
			values = new Dictionary<string, string>();
			try
			{
				foreach (string line in File.ReadAllLines(valuesFile))
				{
					int split = line.IndexOf('=');
					if (split > 0)
					{
						values[Uri.UnescapeDataString(line.Substring(0, split))] = Uri.UnescapeDataString(line.Substring(split + 1));
					}
				}
			}
			catch (Exception)
			{
			}
		}
		return values;
	}

	public static void SaveValue(string key, string value)
	{
		SetValue(key, value);
	}

	/// <summary>
	/// The stored value of a key, or "" when none is stored: its callers compare the text.
	/// </summary>
	public static string GetValueOrEmpty(string key)
	{
		return GetValue(key) ?? "";
	}

	/// <summary>
	/// The session text, "index;position", or null before the first start.
	/// </summary>
	public static string ReadSession()
	{
		return GetValue("Session");
	}

	public static void WriteSession(string text)
	{
		SetValue("Session", text);
	}

	/// <summary>
	/// Stores a designer grid layout under its slot number, rows split by ';' and cells by ','.
	/// </summary>
	public static void SaveLayout(int[][] grid, int slot)
	{
		SetValue("Layout" + slot, string.Join(";", grid.Select(row => string.Join(",", row))));
	}

	/// <summary>
	/// The grid layout stored under a slot number, or null when the slot is empty.
	/// </summary>
	public static int[][] LoadLayout(int slot)
	{
		string text = GetValue("Layout" + slot);
		if (string.IsNullOrEmpty(text))
		{
			return null;
		}
		return text.Split(';').Select(row => row.Split(',').Select(int.Parse).ToArray()).ToArray();
	}

	/// <summary>
	/// Stores the files of the batch that starts, one path a line. MarkProcessed takes each one off
	/// once done, so the file holds what a stopped batch left.
	/// </summary>
	public static void SaveSampleList(string[] files)
	{
		lock (sync)
		{
			Directory.CreateDirectory(folder);
			File.WriteAllLines(batchFile, files);
		}
	}

	/// <summary>
	/// Takes the clip's file off the stored batch list.
	/// </summary>
	public static void MarkProcessed(int id)
	{
		lock (sync)
		{
			List<string> files = File.ReadAllLines(batchFile).ToList();
			files.Remove(AppState.Clips[id].FilePath);
			File.WriteAllLines(batchFile, files);
		}
	}

	/// <summary>
	/// Whether a stopped batch left files to restore.
	/// </summary>
	public static bool HasStoppedBatch()
	{
		return ReadStoppedBatch() != null;
	}

	/// <summary>
	/// The files a stopped batch left, or null when there are none.
	/// </summary>
	public static string[] ReadStoppedBatch()
	{
		lock (sync)
		{
			if (!File.Exists(batchFile))
			{
				return null;
			}
			string[] files = File.ReadAllLines(batchFile).Where(line => line != "").ToArray();
			return files.Length > 0 ? files : null;
		}
	}
}
