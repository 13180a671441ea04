/// <summary>
/// Holds two shared integer codes and sign checks for int results.
/// </summary>
internal class ResultCodes
{
	public static int ErrorCode = -2147467259;

	public static int StatusCode = 0;

	public static bool IsNegative(int num)
	{
		return num < 0;
	}

	public static bool IsNonNegative(int num)
	{
		return num >= 0;
	}
}
