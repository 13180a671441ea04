public partial class MainForm
{
	/// <summary>
	/// Carries the form and the clip id that a double click hands to its own thread, which opens
	/// the clip's file with the program the system has for it.
	/// </summary>
	private sealed class DragWorker
	{
		public long egl;

		public MainForm egm;

		public void egn()
		{
			egm.KillProcess(egl);
		}
	}
}
