/// <summary>
/// Readies the media libraries at start, after MainForm.InitializeEnvironment has loaded the
/// native FFmpeg libraries; a failure there already ended the start with MainForm.ShowFatalError.
/// </summary>
internal static class PluginLoader
{
	public static void LoadCodecs()
	{
		MainForm.RegisterAllCodecs();
	}

	public static void LoadFormats()
	{
		MainForm.RegisterAllFormats();
	}

	/// <summary>
	/// FFmpeg's filters are neither bound nor used; FFmpeg 4 and later register them by itself.
	/// </summary>
	public static void LoadFilters()
	{
	}

	/// <summary>
	/// FFmpeg's devices are neither bound nor used; the program reads files only.
	/// </summary>
	public static void LoadDevices()
	{
	}
}
