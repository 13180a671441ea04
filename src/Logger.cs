using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The program's log: each line is appended to the log file, the one the log link clears and
/// MainForm copies aside at start. A failed write never ends a job; its lines wait for the next
/// write. Also holds the licence and edition predicates. The program holds no key check, so they
/// answer "not registered".
/// </summary>
public static class Logger
{
	/// <summary>
	/// The level of a line that reports a failure.
	/// </summary>
	public const int Error = 4;

	private static readonly object sync = new object();

	private static readonly List<string> pending = new List<string>();

	/// <summary>
	/// Appends one line with the time and the level. Lines from worker threads are written one at a
	/// time.
	/// </summary>
	public static void Log(string text, int level)
	{
		lock (sync)
		{
			// At most 1000 unwritten lines are kept when the file cannot be written.
			if (pending.Count >= 1000)
			{
				pending.RemoveAt(0);
			}
			pending.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + text);
			Flush();
		}
	}

	/// <summary>
	/// Writes the lines a failed write left waiting. Any failure keeps them for the next try.
	/// </summary>
	public static void Flush()
	{
		lock (sync)
		{
			if (pending.Count == 0)
			{
				return;
			}
			try
			{
				File.AppendAllText(ThumbnailGenerator.ResolveFullPath(Module1.gm<string>(392675606u)), string.Join(Environment.NewLine, pending) + Environment.NewLine);
				pending.Clear();
			}
			catch (Exception)
			{
			}
		}
	}

	/// <summary>
	/// A stored value by its number, or null when none is stored.
	/// </summary>
	public static string GetSetting(int number)
	{
		return SettingsStore.GetValue(number.ToString());
	}

	/// <summary>
	/// Whether lines about saved files go to the log. The program has no switch for it.
	/// </summary>
	public static bool IsEnabled()
	{
		return true;
	}

	/// <summary>
	/// Whether progress lines also go to the console. The program has no switch for it.
	/// </summary>
	public static bool IsVerbose()
	{
		return true;
	}

	/// <summary>
	/// Registered: gates the frame picker and the registered texts. Never true, no key is checked.
	/// </summary>
	public static bool gtm()
	{
		return false;
	}

	/// <summary>
	/// Registered: gates the collage. Never true, no key is checked.
	/// </summary>
	public static bool CheckAccess()
	{
		return false;
	}

	/// <summary>
	/// Registered: swaps the purchase links for the registered ones. Never true.
	/// </summary>
	public static bool IsActive()
	{
		return false;
	}

	/// <summary>
	/// Registered edition: gates engine 2, the edition suffix of the EXIF software tag and the
	/// per-file log line. Never true.
	/// </summary>
	public static bool IsLogEnabled()
	{
		return false;
	}

	/// <summary>
	/// The edition, 0 to 3, shown in the version link and the EXIF tag; 0 is the unregistered one.
	/// </summary>
	public static int gto()
	{
		return 0;
	}

	/// <summary>
	/// The text of a key file's bytes, read as UTF-8.
	/// </summary>
	public static string DecodeBytes(byte[] bytes)
	{
		return Encoding.UTF8.GetString(bytes);
	}

	/// <summary>
	/// The SHA-256 of a file as lower-case hex, for %FILE_HASH_SHA256%.
	/// </summary>
	public static string gtu(string path)
	{
		using (FileStream stream = File.OpenRead(path))
		using (SHA256 sha = SHA256.Create())
		{
			return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
		}
	}

	/// <summary>
	/// The encoding of the settings files: gvx turns the bean's bytes into Base64 text, gvy turns
	/// that text back into the bytes.
	/// </summary>
	public static class di
	{
		public static byte[] gvx(byte[] bytes)
		{
			return Encoding.ASCII.GetBytes(Convert.ToBase64String(bytes));
		}

		public static byte[] gvy(byte[] bytes)
		{
			return Convert.FromBase64String(Encoding.ASCII.GetString(bytes));
		}
	}

	/// <summary>
	/// Joins a name from its two parts: registry value names, the web link and its address, and the
	/// registered name with its suffix.
	/// </summary>
	public static class Registry2
	{
		public static string BuildValueName(string first, string second)
		{
			return first + second;
		}

		public static string gwl(string first, string second)
		{
			return BuildValueName(first, second);
		}

		public static string gwk(string first, string second)
		{
			return BuildValueName(first, second);
		}
	}
}
