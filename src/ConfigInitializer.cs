public static partial class ConfigInitializer {
    /// <summary>
    /// Public and writable, so any code can change it at run time. Its start value of 91 is the
    /// same number as ico and icq below, but these are separate fields, and changing one leaves the
    /// others as they are.
    /// </summary>
    public static int BaseLimit = 91;
    /// <summary>
    /// Also public and writable. It starts at 350, the same value as icb below, though nothing in
    /// this code links the two fields.
    /// </summary>
    public static int ExtendedLimit = 350;
    /// <summary>
    /// Private, so only ConfigInitializer's own code can read or change it. It starts at 12, and
    /// nothing here reads it.
    /// </summary>
    private static int InternalLimit = 12;

    /// <summary>
    /// The language whose texts the strings below hold, as Initialize last set it from
    /// FeatureFlags.LangID (1 at a console run).
    /// </summary>
    public static int Language = 1;

    /// <summary>
    /// UI texts of the current language. Their texts are not in the files, so each holds its own
    /// member name as a placeholder, as a hidden string shows its key.
    /// </summary>
    public static string AbortedSuffix = "AbortedSuffix";
    // Part of the output folder's path (MainForm.ProcessVideos.cs), so no placeholder.
    public static string AppFolder = "";
    /// <summary>
    /// Like every string below, this is a plain public static field rather than a constant, so code
    /// can assign a real text to it later. Until something does, a reader gets the twelve
    /// characters "AppTitleText".
    /// </summary>
    public static string AppTitleText = "AppTitleText";
    public static string CancelText = "CancelText";
    public static string CaptureFetching = "CaptureFetching";
    public static string CheckingUpdatesText = "CheckingUpdatesText";
    public static string ClipsCaption = "ClipsCaption";
    public static string ConfirmMiddle = "ConfirmMiddle";
    public static string ConfirmPrefix = "ConfirmPrefix";
    /// <summary>
    /// ConfirmPrefix, ConfirmMiddle and ConfirmTail are three separate placeholders. A message
    /// built by joining them shows the three names side by side until real texts are assigned.
    /// </summary>
    public static string ConfirmTail = "ConfirmTail";
    // Goes into PlaybackState2.FileExtension, the file name shown for a page, so no placeholder.
    public static string DefaultExtension = "";
    public static string DefaultOutputText = "DefaultOutputText";
    public static string DownloadCompleteText = "DownloadCompleteText";
    public static string DownloadingText = "DownloadingText";
    public static string FailedSuffix = "FailedSuffix";
    public static string InstallText = "InstallText";
    /// <summary>
    /// ItemWordFew, ItemWordMany and ItemWordOne hold three different placeholders. Code that picks
    /// one of them still shows by its text which of the three it chose.
    /// </summary>
    public static string ItemWordFew = "ItemWordFew";
    public static string ItemWordMany = "ItemWordMany";
    public static string ItemWordOne = "ItemWordOne";
    /// <summary>
    /// Holds the nine letters of its name, not a newline character. Text joined with it therefore
    /// stays on one line and shows the word LineBreak.
    /// </summary>
    public static string LineBreak = "LineBreak";
    public static string LinkCaption = "LinkCaption";
    public static string NewVersionText = "NewVersionText";
    public static string PauseButtonText = "PauseButtonText";
    public static string PlayButtonText = "PlayButtonText";
    /// <summary>
    /// Separator likewise holds its own name, so strings joined with it show "Separator" between
    /// the parts.
    /// </summary>
    public static string Separator = "Separator";
    public static string StopRequestedCaption = "StopRequestedCaption";
    public static string UpToDateText = "UpToDateText";
    public static string UpdateTitleText = "UpdateTitleText";
    /// <summary>
    /// From here on the names are three letters long, and each field still holds its own name. A
    /// placeholder met at run time therefore leads straight back to its field; for example, the
    /// text "hwo" came from hwo.
    /// </summary>
    public static string hwo = "hwo";
    public static string hwq = "hwq";
    public static string hwt = "hwt";
    public static string hwu = "hwu";
    public static string hwv = "hwv";
    public static string hww = "hww";
    public static string hwx = "hwx";
    public static string hwy = "hwy";
    public static string hwz = "hwz";
    public static string hxa = "hxa";
    public static string hxb = "hxb";
    public static string hxi = "hxi";
    public static string hxk = "hxk";
    public static string hxl = "hxl";
    public static string hxm = "hxm";
    public static string hxn = "hxn";
    public static string hxo = "hxo";
    public static string hxp = "hxp";
    public static string hxq = "hxq";
    public static string hxu = "hxu";
    public static string hya = "hya";
    public static string hyb = "hyb";
    public static string hyd = "hyd";
    public static string hye = "hye";
    public static string hyf = "hyf";
    public static string hyg = "hyg";
    public static string hyi = "hyi";
    public static string hyk = "hyk";
    public static string hyr = "hyr";
    public static string hys = "hys";
    public static string hyu = "hyu";
    public static string hza = "hza";
    public static string hzb = "hzb";
    public static string hzc = "hzc";
    public static string hzk = "hzk";
    public static string hzl = "hzl";
    public static string hzm = "hzm";
    public static string hzn = "hzn";
    public static string hzo = "hzo";
    public static string hzp = "hzp";
    public static string hzt = "hzt";
    public static string hzv = "hzv";
    public static string hzw = "hzw";
    public static string hzx = "hzx";
    public static string iac = "iac";
    public static string iad = "iad";
    public static string iae = "iae";
    public static string iag = "iag";
    public static string iah = "iah";
    public static string iai = "iai";
    public static string iak = "iak";
    public static string ial = "ial";
    public static string iam = "iam";
    public static string ian = "ian";
    public static string iao = "iao";
    public static string iaq = "iaq";
    public static string iar = "iar";
    public static string ias = "ias";
    public static string iat = "iat";
    public static string iau = "iau";
    public static string iav = "iav";
    public static string iax = "iax";
    public static string iay = "iay";
    public static string iaz = "iaz";
    public static string iba = "iba";
    public static string ibb = "ibb";
    public static string ibc = "ibc";
    public static string ibf = "ibf";
    public static string ibg = "ibg";
    public static string ibh = "ibh";
    public static string ibj = "ibj";
    public static string ibk = "ibk";
    public static string ibl = "ibl";
    public static string ibm = "ibm";
    public static string ibn = "ibn";
    public static string ibo = "ibo";
    public static string ibp = "ibp";
    public static string ibq = "ibq";
    public static string ibr = "ibr";
    public static string ibt = "ibt";
    public static string ibu = "ibu";
    public static string ibv = "ibv";
    public static string ibw = "ibw";
    public static string ibx = "ibx";
    public static string iby = "iby";
    public static string ibz = "ibz";
    public static string ica = "ica";
    /// <summary>
    /// The names skip letters; icb, for instance, is missing between ica and icc. That name belongs
    /// to an int among the lefts below, since one class cannot declare two members with the same
    /// name.
    /// </summary>
    public static string icc = "icc";
    public static string ice = "ice";
    public static string icg = "icg";
    public static string ich = "ich";
    public static string ici = "ici";
    public static string icj = "icj";
    public static string icl = "icl";
    public static string icn = "icn";
    public static string icp = "icp";
    public static string icr = "icr";
    public static string ics = "ics";
    public static string ict = "ict";
    public static string icu = "icu";
    public static string icv = "icv";
    public static string icw = "icw";
    public static string icx = "icx";
    public static string icy = "icy";
    public static string icz = "icz";
    public static string idc = "idc";
    public static string ide = "ide";
    public static string idh = "idh";
    public static string idi = "idi";
    public static string idk = "idk";
    public static string idm = "idm";
    public static string idn = "idn";
    public static string ido = "ido";
    public static string idp = "idp";
    public static string idq = "idq";
    public static string idr = "idr";
    public static string ids = "ids";
    public static string idt = "idt";
    public static string idu = "idu";
    public static string idv = "idv";
    public static string idw = "idw";
    public static string idx = "idx";
    public static string idy = "idy";
    public static string idz = "idz";
    public static string iea = "iea";
    public static string ieb = "ieb";
    public static string iec = "iec";
    public static string iee = "iee";
    public static string ief = "ief";
    public static string ieg = "ieg";
    public static string ieh = "ieh";
    public static string iei = "iei";
    public static string iej = "iej";
    public static string iek = "iek";
    public static string iel = "iel";
    public static string iem = "iem";
    public static string ien = "ien";
    public static string ieo = "ieo";
    public static string iep = "iep";
    public static string ieq = "ieq";
    public static string ier = "ier";
    public static string ies = "ies";
    public static string iet = "iet";
    public static string ieu = "ieu";
    public static string iev = "iev";
    public static string iew = "iew";
    public static string iex = "iex";
    public static string iey = "iey";
    public static string iez = "iez";
    public static string ifa = "ifa";
    public static string ifb = "ifb";
    public static string ifm = "ifm";
    public static string ifn = "ifn";
    public static string ifo = "ifo";
    public static string ifp = "ifp";
    public static string ifs = "ifs";
    public static string igq = "igq";
    public static string igt = "igt";
    public static string igu = "igu";
    public static string igy = "igy";
    public static string ihh = "ihh";
    public static string ihj = "ihj";
    public static string ihl = "ihl";
    public static string ihm = "ihm";
    public static string ihn = "ihn";
    public static string ihp = "ihp";
    public static string ihq = "ihq";
    public static string ihr = "ihr";
    public static string ihs = "ihs";
    public static string iht = "iht";
    public static string ihu = "ihu";
    public static string ihv = "ihv";
    public static string ihw = "ihw";
    public static string ihx = "ihx";
    public static string ihy = "ihy";
    public static string ihz = "ihz";
    /// <summary>
    /// iia ends the string list. Initialize neither reads nor writes any of these strings, so their
    /// values at run time depend only on what other code assigns to them.
    /// </summary>
    public static string iia = "iia";

    /// <summary>
    /// Lefts of the controls whose place depends on the length of their language's text. Each is
    /// the place its users give the control at ScaleX 1 in the designers (MainForm's
    /// CompactModeCheck, OptionsPanel's HelpLinkLabel, SettingsPanel's labels and links).
    /// </summary>
    public static int iap = 201;
    /// <summary>
    /// The remaining lefts follow iap in the same order as the string names. Each left's name is
    /// missing from the string list: iap sits between iao and iaq, and ibs sits between ibr and
    /// ibt.
    /// </summary>
    public static int ibs = 83;
    public static int icb = 350;
    public static int icd = 430;
    public static int icf = 504;
    public static int ick = 170;
    /// <summary>
    /// ick, icm and idd all start at 170, and ico and icq both start at 91, yet each is its own
    /// field. Changing one control's left leaves the others at their start values.
    /// </summary>
    public static int icm = 170;
    public static int ico = 91;
    public static int icq = 91;
    /// <summary>
    /// ida and idb take two consecutive names, matching the jump from icz to idc in the string
    /// list.
    /// </summary>
    public static int ida = 272;
    public static int idb = 88;
    public static int idd = 170;
    /// <summary>
    /// At 13, idf is the smallest left. The other lefts range from 83 (ibs) to 504 (icf).
    /// </summary>
    public static int idf = 13;

    /// <summary>
    /// Selects the language (FeatureFlags.LangID) whose texts the members above hold. The
    /// texts themselves are not in the files: only the language is kept, the placeholders stay.
    /// </summary>
    public static void Initialize(int language)
    {
        // Stores the argument as is. There is no range check, so 0, negative or unknown values are
        // kept too, and a second call replaces the first. No string or left above changes here, so
        // every text reads the same whatever language is passed. For example, Initialize(2) sets
        // Language to 2 and leaves AppTitleText as "AppTitleText".
        Language = language;
    }
}
