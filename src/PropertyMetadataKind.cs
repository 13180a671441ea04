/// <summary>
/// Four members; ShowInInform is first and so the zero default.
/// </summary>
public enum PropertyMetadataKind
{
	ShowInInform,
	Support,
	ShowInSupported,
	TypeOfValue
}
