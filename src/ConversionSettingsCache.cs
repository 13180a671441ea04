/*
 * Holds the conversion settings as process-wide static fields, copied once from a freshly
 * constructed EnvironmentBean. The static constructor runs before the first read or write of any
 * member, so every caller sees the same snapshot. Later changes to a new EnvironmentBean are not
 * seen here unless someone assigns the fields directly. The fields are public and mutable with no
 * locking, so a write from any thread replaces the value for all readers.
 */
using VideoThumbnailsMaker.Beans;

public class ConversionSettingsCache
{
	/// <summary>
	/// FileExt1Enabled through FileExt35Enabled each copy the bean flag with the same number;
	/// adding a slot needs both a field and a matching assignment in the static constructor.
	/// </summary>
	public static bool FileExt1Enabled;

	public static bool FileExt2Enabled;

	public static bool FileExt3Enabled;

	public static bool FileExt4Enabled;

	public static bool FileExt5Enabled;

	public static bool FileExt6Enabled;

	public static bool FileExt7Enabled;

	public static bool FileExt8Enabled;

	public static bool FileExt9Enabled;

	public static bool FileExt10Enabled;

	public static bool FileExt11Enabled;

	public static bool FileExt12Enabled;

	public static bool FileExt13Enabled;

	public static bool FileExt14Enabled;

	public static bool FileExt15Enabled;

	public static bool FileExt16Enabled;

	public static bool FileExt17Enabled;

	public static bool FileExt18Enabled;

	public static bool FileExt19Enabled;

	public static bool FileExt20Enabled;

	public static bool FileExt21Enabled;

	public static bool FileExt22Enabled;

	public static bool FileExt23Enabled;

	public static bool FileExt24Enabled;

	public static bool FileExt25Enabled;

	public static bool FileExt26Enabled;

	public static bool FileExt27Enabled;

	public static bool FileExt28Enabled;

	public static bool FileExt29Enabled;

	public static bool FileExt30Enabled;

	public static bool FileExt31Enabled;

	public static bool FileExt32Enabled;

	public static bool FileExt33Enabled;

	public static bool FileExt34Enabled;

	public static bool FileExt35Enabled;

	/// <summary>
	/// Engine, format and language settings are plain ints copied as they are; no range check is
	/// done here, so any value the bean holds reaches callers.
	/// </summary>
	public static int SelectedEngineId;

	public static bool AutoCrystal;

	public static int SecondaryEngineId;

	public static int FormatId;

	public static int AnimationFormatId;

	public static bool SeparateTiles;

	public static bool ApplyEffects;

	public static bool ApplyWatermark;

	public static bool KeepOriginalSize;

	public static bool CombineInOne;

	public static int CombineParam;

	public static bool Horizontally;

	public static bool SubstBlackFrames;

	public static bool OutputToYourFolder;

	/// <summary>
	/// A string reference taken from the bean as it is, so it can be whatever the bean held,
	/// including null.
	/// </summary>
	public static string OutputPath;

	public static bool PreserveFS;

	public static bool AddTime;

	public static bool AnimateGif;

	public static int Delay;

	public static bool VtxExtEnabled;

	public static bool RemoveVideoExt;

	public static bool ClassicOutput;

	public static bool FixedMatrix;

	public static bool VtmXml;

	public static bool VtmCombinedXml;

	public static bool VtmTxt;

	public static bool VtmCombinedTxt;

	public static bool VtmVtt;

	public static string VtmVttString;

	public static int JpegQuality;

	public static int LangId;

	public static bool EconomyMode;

	public static bool SkipExisting;

	public static bool ItsOwnFolder;

	public static bool RestorePosition;

	/// <summary>
	/// Stored together with RestorePosition; the two coordinates are copied whatever that flag's
	/// value is.
	/// </summary>
	public static int RestorePositionX;

	public static int RestorePositionY;

	public static bool AddRecursivelyForFolderBrowser;

	public static string TxtStart;

	public static string TxtFinish;

	public static bool IncrementalFilenames;

	/// <summary>
	/// Runs once per application domain, when a static member is first used. If the EnvironmentBean
	/// constructor throws, the runtime wraps it in a TypeInitializationException, and every later
	/// access to this class throws again for the rest of the process.
	/// </summary>
	static ConversionSettingsCache()
	{
		// A single instance supplies every value, so all fields come from one consistent read
		// instead of several separate ones.
		EnvironmentBean environmentBean = new EnvironmentBean();
		// Each assignment copies one bean member into the field of the matching meaning; the order
		// has no effect because no assignment reads another field.
		FileExt1Enabled = environmentBean.fileExt1;
		FileExt2Enabled = environmentBean.fileExt2;
		FileExt3Enabled = environmentBean.fileExt3;
		FileExt4Enabled = environmentBean.fileExt4;
		FileExt5Enabled = environmentBean.fileExt5;
		FileExt6Enabled = environmentBean.fileExt6;
		FileExt7Enabled = environmentBean.fileExt7;
		FileExt8Enabled = environmentBean.fileExt8;
		FileExt9Enabled = environmentBean.fileExt9;
		FileExt10Enabled = environmentBean.fileExt10;
		FileExt11Enabled = environmentBean.fileExt11;
		FileExt12Enabled = environmentBean.fileExt12;
		FileExt13Enabled = environmentBean.fileExt13;
		FileExt14Enabled = environmentBean.fileExt14;
		FileExt15Enabled = environmentBean.fileExt15;
		FileExt16Enabled = environmentBean.fileExt16;
		FileExt17Enabled = environmentBean.fileExt17;
		FileExt18Enabled = environmentBean.fileExt18;
		FileExt19Enabled = environmentBean.fileExt19;
		FileExt20Enabled = environmentBean.fileExt20;
		FileExt21Enabled = environmentBean.fileExt21;
		FileExt22Enabled = environmentBean.fileExt22;
		FileExt23Enabled = environmentBean.fileExt23;
		FileExt24Enabled = environmentBean.fileExt24;
		FileExt25Enabled = environmentBean.fileExt25;
		FileExt26Enabled = environmentBean.fileExt26;
		FileExt27Enabled = environmentBean.fileExt27;
		FileExt28Enabled = environmentBean.fileExt28;
		FileExt29Enabled = environmentBean.fileExt29;
		FileExt30Enabled = environmentBean.fileExt30;
		FileExt31Enabled = environmentBean.fileExt31;
		FileExt32Enabled = environmentBean.fileExt32;
		FileExt33Enabled = environmentBean.fileExt33;
		FileExt34Enabled = environmentBean.fileExt34;
		FileExt35Enabled = environmentBean.fileExt35;
		SelectedEngineId = environmentBean.engineID;
		AutoCrystal = environmentBean.autoCrystal;
		SecondaryEngineId = environmentBean.secondaryEngineID;
		FormatId = environmentBean.formatID;
		AnimationFormatId = environmentBean.animationFormatID;
		SeparateTiles = environmentBean.separateTiles;
		ApplyEffects = environmentBean.applyEffects;
		ApplyWatermark = environmentBean.applyWatermark;
		KeepOriginalSize = environmentBean.keepOriginalSize;
		CombineInOne = environmentBean.combineInOne;
		CombineParam = environmentBean.combineParam;
		Horizontally = environmentBean.horizontally;
		SubstBlackFrames = environmentBean.substBlackFrames;
		OutputToYourFolder = environmentBean.outputToYourFolder;
		OutputPath = environmentBean.outputPath;
		PreserveFS = environmentBean.preserveFS;
		AddTime = environmentBean.addTime;
		// The bean member is spelled animategGif; keep that spelling when editing this line.
		AnimateGif = environmentBean.animategGif;
		Delay = environmentBean.delay;
		VtxExtEnabled = environmentBean.vtxExt;
		RemoveVideoExt = environmentBean.removeVideoExt;
		ClassicOutput = environmentBean.classicOutput;
		FixedMatrix = environmentBean.fixedMatrix;
		VtmXml = environmentBean.vtmXML;
		VtmCombinedXml = environmentBean.vtmCombinedXML;
		VtmTxt = environmentBean.vtmTXT;
		VtmCombinedTxt = environmentBean.vtmCombinedTXT;
		VtmVtt = environmentBean.vtmVTT;
		VtmVttString = environmentBean.vtmVTTString;
		JpegQuality = environmentBean.jpegQuality;
		LangId = environmentBean.langID;
		EconomyMode = environmentBean.economyMode;
		SkipExisting = environmentBean.skipExisting;
		ItsOwnFolder = environmentBean.itsOwnFolder;
		RestorePosition = environmentBean.restorePosition;
		RestorePositionX = environmentBean.restorePositionX;
		RestorePositionY = environmentBean.restorePositionY;
		// The bean's longer member name is shortened here, but the value is copied unchanged.
		AddRecursivelyForFolderBrowser = environmentBean.addRecursively_rule_for_FolderBrowser_Only;
		TxtStart = environmentBean.txtStart;
		TxtFinish = environmentBean.txtFinish;
		// The last assignment. A field that is missing from this list keeps its default value
		// (false, 0 or null) for the whole run.
		IncrementalFilenames = environmentBean.incrementalFilenames;
	}
}
