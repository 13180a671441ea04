/// <summary>
/// Accessors of the program's hidden strings. They decode nothing: each returns the key it is
/// given as its decimal text, so every hidden string (and every resource key among them) stays
/// a key of its own. The decoder in Module1.cs stays out of the build (see README).
/// </summary>
internal partial class Module1
{
	internal static T gj<T>(uint key)
	{
		return Hidden<T>(key);
	}

	internal static T gk<T>(uint key)
	{
		return Hidden<T>(key);
	}

	internal static T gl<T>(uint key)
	{
		return Hidden<T>(key);
	}

	internal static T gm<T>(uint key)
	{
		return Hidden<T>(key);
	}

	internal static T gn<T>(uint key)
	{
		return Hidden<T>(key);
	}

	internal static T Hidden<T>(uint key)
	{
		return (T)(object)key.ToString();
	}
}

internal static class EncodedText
{
	internal static T Lookup1<T>(uint key)
	{
		return Module1.Hidden<T>(key);
	}

	internal static T Lookup2<T>(uint key)
	{
		return Module1.Hidden<T>(key);
	}

	internal static T Lookup3<T>(uint key)
	{
		return Module1.Hidden<T>(key);
	}

	internal static T Lookup4<T>(uint key)
	{
		return Module1.Hidden<T>(key);
	}

	internal static T Lookup5<T>(uint key)
	{
		return Module1.Hidden<T>(key);
	}
}
