// Structs and enums of the FFmpeg.AutoGen replacement (see ffmpeg.cs for why it stands here).
// Each struct holds only the fields the program reads, at FFmpeg 5.1's offsets on x86_64 (aarch64
// is LP64 too, with the same layout). The FieldOffset values and AVPacket's size were checked with
// a small C program printing offsetof() and sizeof() for these fields, built with gcc against
// Debian 12's libavformat-dev, libavcodec-dev, libavutil-dev and libswscale-dev (5.1) headers.
// The structs FFmpeg allocates are only reached through pointers; AVPacket is given its full
// 104 bytes, since the program puts one on the stack for av_read_frame to fill.
using System.Runtime.InteropServices;

namespace FFmpeg.AutoGen
{
	public enum AVMediaType
	{
		AVMEDIA_TYPE_VIDEO = 0
	}

	public enum AVCodecID
	{
		AV_CODEC_ID_NONE = 0
	}

	public enum AVPixelFormat
	{
		AV_PIX_FMT_BGR24 = 3
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct AVRational
	{
		public int num;
		public int den;
	}

	/// <summary>Opaque: only handed back to libavcodec.</summary>
	public struct AVCodec
	{
	}

	/// <summary>Opaque: only handed back to libswscale.</summary>
	public struct SwsContext
	{
	}

	[StructLayout(LayoutKind.Explicit)]
	public unsafe struct AVFormatContext
	{
		[FieldOffset(44)] public uint nb_streams;
		[FieldOffset(48)] public AVStream** streams;
	}

	[StructLayout(LayoutKind.Explicit)]
	public unsafe struct AVStream
	{
		[FieldOffset(0)] public int index;
		[FieldOffset(16)] public AVRational time_base;
		[FieldOffset(208)] public AVCodecParameters* codecpar;
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct AVCodecParameters
	{
		[FieldOffset(0)] public AVMediaType codec_type;
		[FieldOffset(4)] public AVCodecID codec_id;
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct AVCodecContext
	{
		[FieldOffset(116)] public int width;
		[FieldOffset(120)] public int height;
		[FieldOffset(136)] public AVPixelFormat pix_fmt;
	}

	/// <summary>
	/// data is uint8_t *data[8], held as 64-bit values (cast it to byte**); linesize is int[8].
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public unsafe struct AVFrame
	{
		[FieldOffset(0)] public fixed ulong data[8];
		[FieldOffset(64)] public fixed int linesize[8];
		[FieldOffset(344)] public long best_effort_timestamp;
	}

	/// <summary>
	/// Gone from FFmpeg 5; kept in the shape of its last version, a picture's plane pointers and
	/// line sizes (uint8_t *data[8]; int linesize[8]), allocated with av_malloc and filled by
	/// av_image_fill_arrays.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 96)]
	public unsafe struct AVPicture
	{
		[FieldOffset(0)] public fixed ulong data[8];
		[FieldOffset(64)] public fixed int linesize[8];
	}

	[StructLayout(LayoutKind.Explicit, Size = 104)]
	public struct AVPacket
	{
		[FieldOffset(36)] public int stream_index;
	}
}
