using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Test videos made at test time with Debian's ffmpeg (testsrc: a frame counter and moving
/// pattern), kept for the whole run in one temporary folder.
/// </summary>
internal static class Videos
{
	internal static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "thumbnails-tests-" + Process.GetCurrentProcess().Id)).FullName;

	internal static string Make(string name, int seconds, int width = 320, int height = 240)
	{
		string path = Path.Combine(Folder, name);
		if (!File.Exists(path))
		{
			Run("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=" + seconds + ":size=" + width + "x" + height + ":rate=25 -pix_fmt yuv420p \"" + path + "\"");
		}
		return path;
	}

	internal static string Run(string program, string arguments)
	{
		ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
		using (Process process = Process.Start(info))
		{
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}
}
