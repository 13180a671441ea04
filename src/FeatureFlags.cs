/// <summary>
/// Static fields shared by the whole process. Until code assigns them, they hold the language
/// defaults: false, 0, or null for the Text fields. Readers of Text01 to Text04 must therefore
/// expect null. Nothing here synchronizes access.
/// </summary>
internal class FeatureFlags
{
	public static bool Flag01;
	public static bool Flag02;
	public static bool Flag03;
	public static bool Flag04;
	public static bool Flag05;
	public static bool Flag06;
	public static bool Flag07;
	public static bool Flag08;
	public static bool Flag09;
	public static bool Flag10;
	public static bool Flag11;
	public static bool Flag12;
	public static bool Flag13;
	public static bool Flag14;
	public static bool Flag15;
	public static bool Flag16;
	public static bool Flag17;
	public static bool Flag18;
	public static bool Flag19;
	public static bool Flag20;
	public static bool Flag21;
	public static bool Flag22;
	public static bool Flag23;
	public static bool Flag24;
	public static bool Flag25;
	public static bool Flag26;
	public static bool Flag27;
	public static bool Flag28;
	public static bool Flag29;
	public static bool Flag30;
	public static bool Flag31;
	public static bool Flag32;
	public static bool Flag33;
	public static bool Flag34;
	public static bool Flag35;
	public static int Number01;
	public static bool Flag36;
	public static int Number02;
	public static int Number03;
	public static int Number04;
	public static bool Flag37;
	public static bool Flag38;
	public static bool Flag39;
	public static bool Flag40;
	public static bool Flag41;
	public static int Number05;
	public static bool Flag42;
	public static bool Flag43;
	public static bool Flag44;
	public static string Text01;
	public static bool Flag45;
	public static bool Flag46;
	public static bool Flag47;
	public static int Number06;
	public static bool Flag48;
	public static bool Flag49;
	public static bool Flag50;
	public static bool Flag51;
	public static bool Flag52;
	public static bool Flag53;
	public static bool Flag54;
	public static bool Flag55;
	public static bool Flag56;
	public static string Text02;
	public static int Number07;
	public static int Number08;
	public static bool Flag57;
	public static bool Flag58;
	public static bool Flag59;
	public static bool Flag60;
	public static int Number09;
	public static int Number10;
	public static bool Flag61;
	public static string Text03;
	public static string Text04;
	public static bool Flag62;
}
