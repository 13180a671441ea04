/// <summary>
/// Holds no members: IntImageCell builds a grid column name from part of this type's name.
/// </summary>
public static class Constants
{
}
