using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FFmpeg.AutoGen;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// Opens the file, takes its first video stream and opens a decoder for it, then makes the
	/// swscale context and a BGR24 picture of the video's size that SeekFrames converts into.
	/// decoderState holds the result of opening the decoder. A step that fails throws, and the
	/// caller frees what was made so far with DisposeNativeHandles.
	/// </summary>
	public static unsafe void OpenSource(string filePath, ref int streamIndex, ref int decoderState, ref AVFormatContext** formatContextPtr, ref SwsContext* swsContext, ref AVPicture* picture, ref sbyte* buffer, ref AVCodecContext* codecContext, ref AVFrame* frame, ref AVStream* stream, ref AVPacket* packet)
	{
		if (ffmpeg.avformat_open_input(formatContextPtr, filePath, null, null) != 0)
		{
			throw new IOException(filePath);
		}
		AVFormatContext* formatContext = *formatContextPtr;
		if (ffmpeg.avformat_find_stream_info(formatContext, null) < 0)
		{
			throw new InvalidDataException(filePath);
		}
		streamIndex = -1;
		for (int i = 0; i < formatContext->nb_streams; i++)
		{
			if (formatContext->streams[i]->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_VIDEO)
			{
				streamIndex = i;
				break;
			}
		}
		if (streamIndex < 0)
		{
			throw new InvalidDataException(filePath);
		}
		stream = formatContext->streams[streamIndex];
		AVCodec* codec = ffmpeg.avcodec_find_decoder(stream->codecpar->codec_id);
		if (codec == null)
		{
			throw new NotSupportedException(filePath);
		}
		// The codec context is the stream's own copy of its parameters; DisposeNativeHandles
		// closes and frees it.
		codecContext = ffmpeg.avcodec_alloc_context3(codec);
		if (ffmpeg.avcodec_parameters_to_context(codecContext, stream->codecpar) < 0)
		{
			throw new InvalidDataException(filePath);
		}
		decoderState = ffmpeg.avcodec_open2(codecContext, codec, null);
		if (decoderState < 0)
		{
			throw new NotSupportedException(filePath);
		}
		frame = ffmpeg.av_frame_alloc();
		int width = codecContext->width;
		int height = codecContext->height;
		swsContext = ffmpeg.sws_getContext(width, height, codecContext->pix_fmt, width, height, AVPixelFormat.AV_PIX_FMT_BGR24, ffmpeg.SWS_BICUBIC, null, null, null);
		if (swsContext == null)
		{
			throw new NotSupportedException(filePath);
		}
		// Rows are padded to 32 bytes, the alignment swscale writes fastest to.
		int size = ffmpeg.av_image_get_buffer_size(AVPixelFormat.AV_PIX_FMT_BGR24, width, height, 32);
		picture = (AVPicture*)ffmpeg.av_malloc((ulong)sizeof(AVPicture));
		buffer = (sbyte*)ffmpeg.av_malloc((ulong)size);
		ffmpeg.av_image_fill_arrays((byte**)picture->data, picture->linesize, (byte*)buffer, AVPixelFormat.AV_PIX_FMT_BGR24, width, height, 32);
	}

	/// <summary>
	/// Decodes from where the caller's seek left the stream to the first frame at or after
	/// seekSeconds, and hands it back as a 24-bit Bitmap converted by swscale; frameRead tells
	/// whether one was found. The caller's seek goes to a keyframe at or after the time, or does
	/// not move when none follows it, so earlier frames are decoded and dropped, and when the
	/// stream already stands past the time, or ends first, it is sought back once to the keyframe
	/// before it.
	/// </summary>
	public static unsafe void SeekFrames(ref bool frameRead, ref AVFormatContext* formatContext, ref AVPacket* packet, ref AVCodecContext* codecContext, ref Bitmap frameBitmap, int streamIndex, int decoderState, ref AVStream* stream, string filePath, int seekSeconds, ref AVFrame** framePtr, ref AVPicture** picturePtr, ref SwsContext* swsContext)
	{
		if (decoderState < 0)
		{
			return;
		}
		AVFrame* frame = *framePtr;
		AVPicture* picture = *picturePtr;
		// The same stream time the caller sought to.
		long target = ffmpeg.av_rescale_q(seekSeconds * 1000000L, ffmpeg.av_get_time_base_q(), stream->time_base);
		bool rewound = false;
		bool draining = false;
		while (!frameRead)
		{
			int result = ffmpeg.avcodec_receive_frame(codecContext, frame);
			if (result == ffmpeg.AVERROR(ffmpeg.EAGAIN))
			{
				// The decoder needs another packet of the video stream; at the end of the file it
				// is sent the empty packet that makes it hand out the frames it still holds.
				if (ffmpeg.av_read_frame(formatContext, packet) < 0)
				{
					ffmpeg.avcodec_send_packet(codecContext, null);
					draining = true;
					continue;
				}
				if (packet->stream_index == streamIndex)
				{
					ffmpeg.avcodec_send_packet(codecContext, packet);
				}
				ffmpeg.av_packet_unref(packet);
				continue;
			}
			if (result < 0)
			{
				if (rewound || !draining)
				{
					return;
				}
				ffmpeg.av_seek_frame(formatContext, streamIndex, target, ffmpeg.AVSEEK_FLAG_BACKWARD);
				ffmpeg.avcodec_flush_buffers(codecContext);
				rewound = true;
				draining = false;
				continue;
			}
			long time = frame->best_effort_timestamp;
			if (time != ffmpeg.AV_NOPTS_VALUE && time > target && !rewound)
			{
				ffmpeg.av_frame_unref(frame);
				ffmpeg.av_seek_frame(formatContext, streamIndex, target, ffmpeg.AVSEEK_FLAG_BACKWARD);
				ffmpeg.avcodec_flush_buffers(codecContext);
				rewound = true;
				continue;
			}
			if (time != ffmpeg.AV_NOPTS_VALUE && time < target)
			{
				ffmpeg.av_frame_unref(frame);
				continue;
			}
			frameRead = true;
		}
		int width = codecContext->width;
		int height = codecContext->height;
		ffmpeg.sws_scale(swsContext, (byte**)frame->data, frame->linesize, 0, height, (byte**)picture->data, picture->linesize);
		// The frame's buffers go back to the decoder now, so av_free in DisposeNativeHandles
		// frees the bare frame only.
		ffmpeg.av_frame_unref(frame);
		Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
		BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
		byte* source = (byte*)picture->data[0];
		int sourceStride = picture->linesize[0];
		for (int y = 0; y < height; y++)
		{
			Buffer.MemoryCopy(source + y * sourceStride, (byte*)data.Scan0 + y * data.Stride, data.Stride, width * 3);
		}
		bitmap.UnlockBits(data);
		frameBitmap = bitmap;
	}
}
