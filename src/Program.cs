using System;
using System.Windows.Forms;

/// <summary>
/// The start. The main window shows the splash and loads the settings itself. A path given on
/// the command line is a settings file, applied at start as MainForm.LoadSettingsFile does with
/// a path another running copy sends.
/// </summary>
internal static class Program
{
	[STAThread]
	private static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			PlaybackState2.Caption = args[0];
		}
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm());
	}
}
