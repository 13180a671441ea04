using System.IO;
using System.Reflection;

namespace VideoThumbnailsMaker.Classes
{
	public static class Public
	{
		public static class Vars
		{
			/// <summary>
			/// The folder the program runs from.
			/// </summary>
			public static string appFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}
	}
}
