/// <summary>
/// Static fields shared by the whole process. Until code assigns them, they hold the language
/// defaults: false, 0, or null for the Text fields. Readers of OutputPath to TxtFinish must therefore
/// expect null. Nothing here synchronizes access.
/// </summary>
internal class FeatureFlags
{
	/// <summary>
	/// Thirty-five separate flags, FileExt1 to FileExt35, can each be set on its own. The class
	/// neither groups them nor keeps them consistent with one another.
	/// </summary>
	public static bool FileExt1;
	public static bool FileExt2;
	public static bool FileExt3;
	public static bool FileExt4;
	public static bool FileExt5;
	public static bool FileExt6;
	public static bool FileExt7;
	public static bool FileExt8;
	public static bool FileExt9;
	public static bool FileExt10;
	public static bool FileExt11;
	public static bool FileExt12;
	public static bool FileExt13;
	public static bool FileExt14;
	public static bool FileExt15;
	public static bool FileExt16;
	public static bool FileExt17;
	public static bool FileExt18;
	public static bool FileExt19;
	public static bool FileExt20;
	public static bool FileExt21;
	public static bool FileExt22;
	public static bool FileExt23;
	public static bool FileExt24;
	public static bool FileExt25;
	public static bool FileExt26;
	public static bool FileExt27;
	public static bool FileExt28;
	public static bool FileExt29;
	public static bool FileExt30;
	public static bool FileExt31;
	public static bool FileExt32;
	public static bool FileExt33;
	public static bool FileExt34;
	public static bool FileExt35;
	/// <summary>
	/// EngineID, SecondaryEngineID, FormatID, AnimationFormatID and LangID are plain ints with no
	/// range enforced here, so any value, negatives included, can be stored.
	/// </summary>
	public static int EngineID;
	public static bool AutoCrystal;
	public static int SecondaryEngineID;
	public static int FormatID;
	public static int AnimationFormatID;
	public static bool SeparateTiles;
	public static bool ApplyEffects;
	public static bool ApplyWatermark;
	public static bool KeepOriginalSize;
	public static bool CombineInOne;
	/// <summary>
	/// CombineParam is independent of CombineInOne, so it can hold a value while CombineInOne is
	/// false.
	/// </summary>
	public static int CombineParam;
	public static bool Horizontally;
	public static bool SubstBlackFrames;
	public static bool OutputToYourFolder;
	/// <summary>
	/// Nothing here checks that OutputPath names an existing folder or ties it to
	/// OutputToYourFolder.
	/// </summary>
	public static string OutputPath;
	public static bool PreserveFS;
	public static bool AddTime;
	public static bool AnimatedGif;
	public static int Delay;
	public static bool VtxExt;
	public static bool RemoveVideoExt;
	public static bool ClassicOutput;
	public static bool FixedMatrix;
	public static bool XmlFile;
	public static bool CombinedXmlFile;
	public static bool TxtFile;
	public static bool CombinedTxtFile;
	public static bool VttFile;
	public static string VttCaption;
	/// <summary>
	/// Not clamped to any range here, so readers must handle 0 or out-of-range values themselves.
	/// </summary>
	public static int JpegQuality;
	public static int LangID;
	public static bool EconomyMode;
	public static bool SkipExisting;
	public static bool ItsOwnFolder;
	public static bool RestorePosition;
	/// <summary>
	/// RestorePositionX and RestorePositionY are not tied to RestorePosition, so they can hold
	/// coordinates while that flag is false.
	/// </summary>
	public static int RestorePositionX;
	public static int RestorePositionY;
	public static bool AddRecursively;
	/// <summary>
	/// TxtStart and TxtFinish are independent, so either can be set without the other.
	/// </summary>
	public static string TxtStart;
	public static string TxtFinish;
	public static bool IncrementalFilenames;
}
