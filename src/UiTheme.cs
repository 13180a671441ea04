/*
 * Holds a shared color palette and default font as static fields, all set once by the static
 * constructor, so other code reads them without an instance.
 */
using System.Drawing;

internal class UiTheme
{
	public static Font DefaultFont;
	public static Color DimGray;
	public static Color MediumGray;
	public static Color DarkGray;
	public static Color Navy;
	public static Color LightGray;
	public static Color WhiteSmoke;
	public static Color DarkBlue;
	public static Color White;
	public static Color BorderGray;
	public static Color PaleWhite;

	/// <summary>
	/// White and BorderGray pass an explicit alpha of 255, so they are as opaque as the
	/// three-argument RGB colors.
	/// </summary>
	static UiTheme()
	{
		DefaultFont = CreateFont(Module1.gn<string>(1026945311u), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		DimGray = Color.DimGray;
		MediumGray = Color.FromArgb(170, 170, 170);
		DarkGray = Color.FromArgb(100, 100, 100);
		Navy = Color.Navy;
		LightGray = Color.FromArgb(234, 234, 234);
		WhiteSmoke = Color.WhiteSmoke;
		DarkBlue = Color.FromArgb(20, 20, 200);
		White = Color.FromArgb(255, 255, 255, 255);
		BorderGray = Color.FromArgb(255, 225, 225, 225);
		PaleWhite = Color.FromArgb(248, 248, 248);
	}

	/// <summary>
	/// Passes all five arguments straight to the Font constructor, so the 8.25 size above is
	/// measured in points.
	/// </summary>
	internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet)
	{
		return new Font(familyName, emSize, style, unit, gdiCharSet);
	}
}
