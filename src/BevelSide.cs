/// <summary>
/// Seven members: box, frame, four single edge lines, and spacer.
/// </summary>
public enum BevelSide
{
	Box,
	Frame,
	TopLine,
	BottomLine,
	LeftLine,
	RightLine,
	Spacer
}
