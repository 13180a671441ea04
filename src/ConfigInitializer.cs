public static partial class ConfigInitializer {
    /// <summary>
    /// Mutable statics, not const, so readers always see current values.
    /// </summary>
    public static int BaseLimit = 91;
    public static int ExtendedLimit = 350;
    private static int InternalLimit = 12;

    /// <summary>
    /// The language whose texts the strings below hold, as Initialize last set it from
    /// FeatureFlags.Number08 (1 at a console run).
    /// </summary>
    public static int Language = 1;

    /// <summary>
    /// UI texts of the current language. Their texts are not in the files, so each starts empty.
    /// </summary>
    public static string AbortedSuffix = "";
    public static string AppFolder = "";
    public static string AppTitleText = "";
    public static string CancelText = "";
    public static string CaptureFetching = "";
    public static string CheckingUpdatesText = "";
    public static string ClipsCaption = "";
    public static string ConfirmMiddle = "";
    public static string ConfirmPrefix = "";
    public static string ConfirmTail = "";
    public static string DefaultExtension = "";
    public static string DefaultOutputText = "";
    public static string DownloadCompleteText = "";
    public static string DownloadingText = "";
    public static string FailedSuffix = "";
    public static string InstallText = "";
    public static string ItemWordFew = "";
    public static string ItemWordMany = "";
    public static string ItemWordOne = "";
    public static string LineBreak = "";
    public static string LinkCaption = "";
    public static string NewVersionText = "";
    public static string PauseButtonText = "";
    public static string PlayButtonText = "";
    public static string Separator = "";
    public static string StopRequestedCaption = "";
    public static string UpToDateText = "";
    public static string UpdateTitleText = "";
    public static string hwo = "";
    public static string hwq = "";
    public static string hwt = "";
    public static string hwu = "";
    public static string hwv = "";
    public static string hww = "";
    public static string hwx = "";
    public static string hwy = "";
    public static string hwz = "";
    public static string hxa = "";
    public static string hxb = "";
    public static string hxi = "";
    public static string hxk = "";
    public static string hxl = "";
    public static string hxm = "";
    public static string hxn = "";
    public static string hxo = "";
    public static string hxp = "";
    public static string hxq = "";
    public static string hxu = "";
    public static string hya = "";
    public static string hyb = "";
    public static string hyd = "";
    public static string hye = "";
    public static string hyf = "";
    public static string hyg = "";
    public static string hyi = "";
    public static string hyk = "";
    public static string hyr = "";
    public static string hys = "";
    public static string hyu = "";
    public static string hza = "";
    public static string hzb = "";
    public static string hzc = "";
    public static string hzk = "";
    public static string hzl = "";
    public static string hzm = "";
    public static string hzn = "";
    public static string hzo = "";
    public static string hzp = "";
    public static string hzt = "";
    public static string hzv = "";
    public static string hzw = "";
    public static string hzx = "";
    public static string iac = "";
    public static string iad = "";
    public static string iae = "";
    public static string iag = "";
    public static string iah = "";
    public static string iai = "";
    public static string iak = "";
    public static string ial = "";
    public static string iam = "";
    public static string ian = "";
    public static string iao = "";
    public static string iaq = "";
    public static string iar = "";
    public static string ias = "";
    public static string iat = "";
    public static string iau = "";
    public static string iav = "";
    public static string iax = "";
    public static string iay = "";
    public static string iaz = "";
    public static string iba = "";
    public static string ibb = "";
    public static string ibc = "";
    public static string ibf = "";
    public static string ibg = "";
    public static string ibh = "";
    public static string ibj = "";
    public static string ibk = "";
    public static string ibl = "";
    public static string ibm = "";
    public static string ibn = "";
    public static string ibo = "";
    public static string ibp = "";
    public static string ibq = "";
    public static string ibr = "";
    public static string ibt = "";
    public static string ibu = "";
    public static string ibv = "";
    public static string ibw = "";
    public static string ibx = "";
    public static string iby = "";
    public static string ibz = "";
    public static string ica = "";
    public static string icc = "";
    public static string ice = "";
    public static string icg = "";
    public static string ich = "";
    public static string ici = "";
    public static string icj = "";
    public static string icl = "";
    public static string icn = "";
    public static string icp = "";
    public static string icr = "";
    public static string ics = "";
    public static string ict = "";
    public static string icu = "";
    public static string icv = "";
    public static string icw = "";
    public static string icx = "";
    public static string icy = "";
    public static string icz = "";
    public static string idc = "";
    public static string ide = "";
    public static string idh = "";
    public static string idi = "";
    public static string idk = "";
    public static string idm = "";
    public static string idn = "";
    public static string ido = "";
    public static string idp = "";
    public static string idq = "";
    public static string idr = "";
    public static string ids = "";
    public static string idt = "";
    public static string idu = "";
    public static string idv = "";
    public static string idw = "";
    public static string idx = "";
    public static string idy = "";
    public static string idz = "";
    public static string iea = "";
    public static string ieb = "";
    public static string iec = "";
    public static string iee = "";
    public static string ief = "";
    public static string ieg = "";
    public static string ieh = "";
    public static string iei = "";
    public static string iej = "";
    public static string iek = "";
    public static string iel = "";
    public static string iem = "";
    public static string ien = "";
    public static string ieo = "";
    public static string iep = "";
    public static string ieq = "";
    public static string ier = "";
    public static string ies = "";
    public static string iet = "";
    public static string ieu = "";
    public static string iev = "";
    public static string iew = "";
    public static string iex = "";
    public static string iey = "";
    public static string iez = "";
    public static string ifa = "";
    public static string ifb = "";
    public static string ifm = "";
    public static string ifn = "";
    public static string ifo = "";
    public static string ifp = "";
    public static string ifs = "";
    public static string igq = "";
    public static string igt = "";
    public static string igu = "";
    public static string igy = "";
    public static string ihh = "";
    public static string ihj = "";
    public static string ihl = "";
    public static string ihm = "";
    public static string ihn = "";
    public static string ihp = "";
    public static string ihq = "";
    public static string ihr = "";
    public static string ihs = "";
    public static string iht = "";
    public static string ihu = "";
    public static string ihv = "";
    public static string ihw = "";
    public static string ihx = "";
    public static string ihy = "";
    public static string ihz = "";
    public static string iia = "";

    /// <summary>
    /// Lefts of the controls whose place depends on the length of their language's text. Each is
    /// the place its users give the control at ScaleX 1 in the designers (MainForm's
    /// CompactModeCheck, OptionsPanel's HelpLinkLabel, SettingsPanel's labels and links).
    /// </summary>
    public static int iap = 201;
    public static int ibs = 83;
    public static int icb = 350;
    public static int icd = 430;
    public static int icf = 504;
    public static int ick = 170;
    public static int icm = 170;
    public static int ico = 91;
    public static int icq = 91;
    public static int ida = 272;
    public static int idb = 88;
    public static int idd = 170;
    public static int idf = 13;

    /// <summary>
    /// Selects the language (FeatureFlags.Number08) whose texts the members above hold. The
    /// texts themselves are not in the files: only the language is kept, the strings stay empty.
    /// </summary>
    public static void Initialize(int language)
    {
        Language = language;
    }
}
