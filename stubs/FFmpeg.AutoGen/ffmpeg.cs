// Replacement for the FFmpeg.AutoGen binding library (namespace FFmpeg.AutoGen), written for this
// build. The one FFmpeg.AutoGen a registry serves here, 7.1.1, binds FFmpeg 7, whose native
// libraries no registry here serves; on Debian 12's FFmpeg 5.1 it reads wrong struct layouts and
// crashes. This static class binds Debian's libavformat.so.59, libavcodec.so.59, libavutil.so.57
// and libswscale.so.6 directly (Mono resolves those names through the loader; see `ldconfig -p`),
// for only the functions the program calls. The signatures follow FFmpeg 5.1's headers under
// /usr/include/x86_64-linux-gnu/libav*; size_t is taken as 64 bits (x86_64 and aarch64, LP64).
// The structs it uses stand in FFmpegStructs.cs.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FFmpeg.AutoGen
{
	public static unsafe class ffmpeg
	{
		private const string AvFormat = "libavformat.so.59";
		private const string AvCodec = "libavcodec.so.59";
		private const string AvUtil = "libavutil.so.57";
		private const string SwScale = "libswscale.so.6";

		public const long AV_NOPTS_VALUE = long.MinValue;
		public const int AVSEEK_FLAG_BACKWARD = 1;
		public const int SWS_BICUBIC = 4;
		public const int EAGAIN = 11;

		public static int AVERROR(int errorNumber)
		{
			return -errorNumber;
		}

		// libavformat

		/// <summary>
		/// FFmpeg 4 and later register every format by themselves, so this does nothing, as
		/// av_register_all did there before it was removed in FFmpeg 5.
		/// </summary>
		public static void av_register_all()
		{
		}

		[DllImport(AvFormat, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint avformat_version();

		[DllImport(AvFormat, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avformat_network_init();

		[DllImport(AvFormat, EntryPoint = "avformat_open_input", CallingConvention = CallingConvention.Cdecl)]
		private static extern int avformat_open_input_utf8(AVFormatContext** ps, byte[] url, void* fmt, void* options);

		/// <summary>
		/// The url goes to FFmpeg as NUL-terminated UTF-8, which is what it expects on every platform.
		/// </summary>
		public static int avformat_open_input(AVFormatContext** ps, string url, void* fmt, void* options)
		{
			return avformat_open_input_utf8(ps, Encoding.UTF8.GetBytes(url + "\0"), fmt, options);
		}

		[DllImport(AvFormat, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avformat_find_stream_info(AVFormatContext* ic, void* options);

		[DllImport(AvFormat, CallingConvention = CallingConvention.Cdecl)]
		public static extern int av_read_frame(AVFormatContext* s, AVPacket* pkt);

		[DllImport(AvFormat, CallingConvention = CallingConvention.Cdecl)]
		public static extern int av_seek_frame(AVFormatContext* s, int stream_index, long timestamp, int flags);

		[DllImport(AvFormat, CallingConvention = CallingConvention.Cdecl)]
		public static extern void avformat_close_input(AVFormatContext** s);

		// libavcodec

		/// <summary>
		/// FFmpeg 4 and later register every codec by themselves, so this does nothing, as
		/// avcodec_register_all did there before it was removed in FFmpeg 5.
		/// </summary>
		public static void avcodec_register_all()
		{
		}

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint avcodec_version();

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern AVCodec* avcodec_find_decoder(AVCodecID id);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern AVCodecContext* avcodec_alloc_context3(AVCodec* codec);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avcodec_parameters_to_context(AVCodecContext* codec, AVCodecParameters* par);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avcodec_open2(AVCodecContext* avctx, AVCodec* codec, void* options);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avcodec_close(AVCodecContext* avctx);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern void avcodec_free_context(AVCodecContext** avctx);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern void avcodec_flush_buffers(AVCodecContext* avctx);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avcodec_send_packet(AVCodecContext* avctx, AVPacket* avpkt);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern int avcodec_receive_frame(AVCodecContext* avctx, AVFrame* frame);

		[DllImport(AvCodec, CallingConvention = CallingConvention.Cdecl)]
		public static extern void av_packet_unref(AVPacket* pkt);

		// libavutil

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint avutil_version();

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern void* av_malloc(ulong size);

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern void av_free(void* ptr);

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern AVFrame* av_frame_alloc();

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern void av_frame_unref(AVFrame* frame);

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern long av_rescale_q(long a, AVRational bq, AVRational cq);

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern AVRational av_get_time_base_q();

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern int av_image_get_buffer_size(AVPixelFormat pix_fmt, int width, int height, int align);

		[DllImport(AvUtil, CallingConvention = CallingConvention.Cdecl)]
		public static extern int av_image_fill_arrays(byte** dst_data, int* dst_linesize, byte* src, AVPixelFormat pix_fmt, int width, int height, int align);

		// libswscale

		[DllImport(SwScale, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint swscale_version();

		[DllImport(SwScale, CallingConvention = CallingConvention.Cdecl)]
		public static extern SwsContext* sws_getContext(int srcW, int srcH, AVPixelFormat srcFormat, int dstW, int dstH, AVPixelFormat dstFormat, int flags, void* srcFilter, void* dstFilter, double* param);

		[DllImport(SwScale, CallingConvention = CallingConvention.Cdecl)]
		public static extern int sws_scale(SwsContext* c, byte** srcSlice, int* srcStride, int srcSliceY, int srcSliceH, byte** dst, int* dstStride);

		[DllImport(SwScale, CallingConvention = CallingConvention.Cdecl)]
		public static extern void sws_freeContext(SwsContext* swsContext);
	}
}
