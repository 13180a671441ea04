/// <summary>
/// Six stream categories; General is first and so the zero default.
/// </summary>
public enum StreamKind
{
	General,
	Video,
	Audio,
	Text,
	Chapters,
	Image
}
