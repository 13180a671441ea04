/// <summary>
/// Eight members; Name is first and so the zero default.
/// </summary>
public enum InfoKind
{
	Name,
	Text,
	Measure,
	Options,
	NameText,
	MeasureText,
	Info,
	HowTo
}
