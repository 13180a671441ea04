using System.Runtime.InteropServices;

/// <summary>
/// Pack = 1 keeps the fields at 14 bytes with no padding after Type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BitmapFileHeader
{
	public ushort Type;
	
	public uint Size;
	
	public ushort Reserved1;
	
	public ushort Reserved2;
	
	public uint OffBits;
}
