using System;
using System.Diagnostics;
using System.Xml.Serialization;

/// <summary>
/// Runs the external media programs: ffprobe reads a video's facts into a FileEntry2, and ffmpeg
/// runs the commands the generator builds.
/// </summary>
public class ThumbnailWriter
{
	/// <summary>
	/// Fills the entry from ffprobe's XML: Duration, Index and Count (the first video stream's
	/// width and height) and Tag (its display aspect ratio as "DAR w:h"). Values ffprobe does not
	/// give stay as they were.
	/// </summary>
	public void Load(FileEntry2 entry)
	{
		ffprobeType probe;
		string arguments = "-v error -print_format xml=fully_qualified=1 -show_format -show_streams \"" + entry.FilePath + "\"";
		using (Process process = StartProcess("ffprobe", arguments, true))
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ffprobeType));
			probe = (ffprobeType)serializer.Deserialize(process.StandardOutput);
			process.WaitForExit();
		}
		streamType video = null;
		if (probe.Streams != null)
		{
			foreach (streamType stream in probe.Streams)
			{
				if (stream.CodecType == "video" && stream.WidthSpecified && stream.HeightSpecified)
				{
					video = stream;
					break;
				}
			}
		}
		if (probe.Format != null && probe.Format.DurationSpecified)
		{
			entry.Duration = TimeSpan.FromSeconds(probe.Format.Duration);
		}
		else if (video != null && video.DurationSpecified)
		{
			entry.Duration = TimeSpan.FromSeconds(video.Duration);
		}
		if (video != null)
		{
			entry.Index = video.Width;
			entry.Count = video.Height;
			if (video.DisplayAspectRatio != null)
			{
				entry.Tag = "DAR " + video.DisplayAspectRatio;
			}
		}
	}

	/// <summary>
	/// Runs ffmpeg with the command as its arguments and waits for it to end. Both of the
	/// callers' kinds of run wait, since they read the files ffmpeg writes right after.
	/// </summary>
	public void Run(string command, bool manyFrames)
	{
		using (Process process = StartProcess("ffmpeg", command, false))
		{
			process.WaitForExit();
		}
	}

	private static Process StartProcess(string program, string arguments, bool readOutput)
	{
		ProcessStartInfo info = new ProcessStartInfo(program, arguments);
		info.UseShellExecute = false;
		info.CreateNoWindow = true;
		info.RedirectStandardOutput = readOutput;
		return Process.Start(info);
	}
}
