/// <summary>
/// Two members with explicit values, FE_FONTSMOOTHINGCLEARTYPE = 0 and FE_FONTSMOOTHINGSTANDART =
/// 1.
/// </summary>
enum FontSmoothingType
{
	FE_FONTSMOOTHINGCLEARTYPE = 0,
	FE_FONTSMOOTHINGSTANDART = 1
}
