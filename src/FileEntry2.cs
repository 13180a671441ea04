/*
 * Holds a file path plus freely settable metadata, and checks the path once, at construction. The
 * constructor stores the path and then validates it. A null, empty or nonexistent path throws, so
 * any constructed instance named an existing file at that moment. The static helpers supply the
 * string, exception and file checks that validation uses.
 */
using System;
using System.IO;
using System.Windows.Forms;

public class FileEntry2
{
	public string FilePath
	{
		get
		{
			return this.filePath;
		}
		set
		{
			this.filePath = value;
		}
	}

	public TimeSpan Duration
	{
		get
		{
			return this.duration;
		}
		set
		{
			this.duration = value;
		}
	}

	public double Scale
	{
		get
		{
			return this.scale;
		}
		set
		{
			this.scale = value;
		}
	}

	public string Label
	{
		get
		{
			return this.label;
		}
		set
		{
			this.label = value;
		}
	}

	public string Tag
	{
		get
		{
			return this.tag;
		}
		set
		{
			this.tag = value;
		}
	}

	public int Count
	{
		get
		{
			return this.count;
		}
		set
		{
			this.count = value;
		}
	}

	public int Index
	{
		get
		{
			return this.index;
		}
		set
		{
			this.index = value;
		}
	}

	public string Description
	{
		get
		{
			return this.description;
		}
		set
		{
			this.description = value;
		}
	}

	public bool IsEnabled
	{
		get
		{
			return this.isEnabled;
		}
		set
		{
			this.isEnabled = value;
		}
	}

	public FileEntry2(string filePath)
	{
		this.filePath = filePath;
		// Validation runs after the field is assigned, so the checks see the given path. A failure
		// throws out of the constructor and no instance is returned.
		this.Validate();
	}

	private void Validate()
	{
		// Runs before the checks, so a successfully built entry starts disabled until a caller
		// sets IsEnabled.
		this.IsEnabled = false;
		// Null and empty paths are caught first and get their own message. File.Exists would only
		// return false for them.
		if (FileEntry2.IsMissing(this.filePath))
		{
			throw FileEntry2.CreateError(Module1.gj<string>(275666669u));
		}
		if (!FileEntry2.FileExists(this.filePath))
		{
			// The message is built by placing the rejected path between two fixed text parts.
			throw FileEntry2.CreateError(FileEntry2.JoinParts(Module1.gj<string>(2965176780u), this.filePath, Module1.gl<string>(1427746724u)));
		}
	}

	internal static bool IsMissing(string value)
	{
		return string.IsNullOrEmpty(value);
	}

	internal static System.Exception CreateError(string message)
	{
		return new System.Exception(message);
	}

	internal static bool FileExists(string path)
	{
		// File.Exists returns false rather than throwing for invalid paths or denied access, so
		// those also reach the not-found error.
		return File.Exists(path);
	}

	internal static string JoinParts(string first, string second, string third)
	{
		return first + second + third;
	}

	private string filePath;

	private TimeSpan duration;

	private double scale;

	private string label;

	private string tag;

	private int count;

	private int index;

	private string description;

	private bool isEnabled;
}
