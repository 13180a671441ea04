/// <summary>
/// Six outcomes; False is first, so default(ThumbnailResult) is False.
/// </summary>
public enum ThumbnailResult
{
	False,
	True,
	Skipped,
	Aborted,
	ReadOnly,
	NonProcessed
}
