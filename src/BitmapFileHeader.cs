using System.Runtime.InteropServices;

/// <summary>
/// Pack = 1 keeps the fields at 14 bytes with no padding after marker.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BitmapFileHeader
{
	public ushort marker;
	
	public uint length;
	
	public ushort checksum;
	
	public ushort version;
	
	public uint offset;
}
