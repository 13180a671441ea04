/*
 * A serializable record for one picture, holding its rectangle, a time value, an integer mark, the
 * video path and two long fields that nothing here sets.
 */
using System;
using System.Drawing;

namespace VideoThumbnailsMaker.Beans
{
	[Serializable]
	public class PictureSizeVTM
	{
		public double time;

		public Rectangle rect { get; set; }

		public int marked { get; set; }

		public string pathToVideo { get; set; }

		public long reserved { get; set; }

		public long reserved2 { get; set; }

		/// <summary>
		/// Leaves rect empty, marked and time at 0, and pathToVideo null.
		/// </summary>
		public PictureSizeVTM()
		{
		}

		/// <summary>
		/// reserved and reserved2 are not set and stay 0.
		/// </summary>
		public PictureSizeVTM(Rectangle rect, int marked, string pathToVideo, double time)
		{
			this.rect = rect;
			this.marked = marked;
			this.pathToVideo = pathToVideo;
			this.time = time;
		}
	}
}
