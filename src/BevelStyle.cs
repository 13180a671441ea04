/// <summary>
/// Two members; Lowered is first and so the zero default.
/// </summary>
public enum BevelStyle
{
	Lowered,
	Raised
}
