public partial class MainForm
{
	/// <summary>
	/// Carries the form and the clip id that a double click hands to its own thread, which opens
	/// the clip's file with the program the system has for it.
	/// </summary>
	private sealed class DragWorker
	{
		public long ClipId;

		public MainForm Owner;

		public void Run()
		{
			Owner.OpenClipFile(ClipId);
		}
	}
}
