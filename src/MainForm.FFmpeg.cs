using System;
using FFmpeg.AutoGen;

public partial class MainForm
{
	/// <summary>
	/// Loads the four FFmpeg libraries by asking each for its version, so that a missing one
	/// throws here, inside InitializeEnvironment, and not at the first video.
	/// </summary>
	private static void LoadNativeLibraries()
	{
		ffmpeg.avutil_version();
		ffmpeg.avcodec_version();
		ffmpeg.avformat_version();
		ffmpeg.swscale_version();
	}

	private static void RegisterFormats()
	{
		RegisterAllFormats();
		InitNetwork();
	}

	private static void InitializeDecoders()
	{
		RegisterAllCodecs();
	}
}
