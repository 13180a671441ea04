/*
 * Points native-library loading at a given folder, chosen by the running platform. On the Windows
 * family the path goes to the kernel32 SetDllDirectory call. On Unix and macOS it reads an
 * environment variable, appends the path with the platform separator, and writes the result back.
 * Each step runs through a small internal wrapper around one framework call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

public class LibraryPathSetup
{
	public const string LibraryPathVariable = "LD_LIBRARY_PATH";

	[DllImport("kernel32", EntryPoint = "SetDllDirectory", SetLastError = true)]
	private static extern bool SetDllDirectory(string path);

	public static void SetLibraryPath(string path)
	{
		PlatformID platform = GetPlatform(GetOperatingSystem());
		switch (platform)
		{
		case PlatformID.Win32Windows:
		case PlatformID.Win32NT:
		case PlatformID.Win32S:
			SetDllDirectory(path);
			return;
		case PlatformID.Unix:
		case PlatformID.MacOSX:
		{
			string current = ReadEnvironmentVariable(Module1.gn<string>(2649673580u));
			// Only an existing, non-blank value is extended, so an unset or whitespace-only
			// variable means nothing is written. The containment test is a plain substring match,
			// so a path found inside a longer entry counts as present.
			if (!IsBlank(current) && !ContainsPath(current, path))
			{
				// For example, current "/usr/lib" and path "/opt/x" give "/usr/lib:/opt/x" on
				// Unix, where the separator is ':'.
				string updated = JoinPaths(current, Path.PathSeparator, path);
				WriteEnvironmentVariable(Module1.gj<string>(670624199u), updated);
			}
			return;
		}
		}
	}

	internal static OperatingSystem GetOperatingSystem()
	{
		return Environment.OSVersion;
	}

	internal static PlatformID GetPlatform(OperatingSystem operatingSystem)
	{
		return operatingSystem.Platform;
	}

	internal static string ReadEnvironmentVariable(string name)
	{
		return Environment.GetEnvironmentVariable(name);
	}

	internal static bool IsBlank(string value)
	{
		return string.IsNullOrWhiteSpace(value);
	}

	internal static bool ContainsPath(string value, string path)
	{
		return value.Contains(path);
	}

	internal static string JoinPaths(object first, object separator, object second)
	{
		return string.Concat(first, separator, second);
	}

	internal static void WriteEnvironmentVariable(string name, string value)
	{
		Environment.SetEnvironmentVariable(name, value);
	}
}
