/*
 * Bridges managed frames to a native encoder loaded at run time. The static constructor loads a
 * library chosen by process bitness and binds two of its exports as delegates. TryWriteFrame
 * copies one bitmap's packed 32-bit pixels into unmanaged memory for the frame callback.
 * WriteAnimation later passes the output path and frame count to the save callback. Unmanaged
 * buffers come from the global heap and are freed with FreeNativeBuffer after the callback
 * returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;

public static class NativeEncoder
{
    /// <summary>
    /// Matches the four bytes per pixel that GetBitmapPixels produces.
    /// </summary>
    public const int BytesPerPixel = 4;

    public static readonly FrameCallback AddFrameCallback;

    public static readonly SaveCallback SaveFramesCallback;

    [DllImport("kernel32", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int GetShortPathName(string longPath, StringBuilder shortPath, int bufferSize);

    [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern IntPtr LoadLibrary(string fileName);

    [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
    public static extern IntPtr GetProcAddress(IntPtr module, string procName);

    /// <summary>
    /// Encodes the string as ASCII, so any non-ASCII character becomes '?'. The caller must free
    /// the returned global-heap buffer with FreeNativeBuffer, and an empty string throws at the
    /// first-character lookup.
    /// </summary>
    public static IntPtr StringToNativeAnsi(string data_string)
    {
        byte[] bytes = GetBytes(GetAsciiEncoding(), data_string);
        int size = SizeOfObject(GetCharAt(data_string, 0)) * GetStringLength(data_string);
        IntPtr buffer = AllocNative(size + 1);
        CopyToNative(bytes, 0, buffer, GetStringLength(data_string));
        byte[] terminator = new byte[1];
        Marshal.Copy(terminator, 0, new IntPtr(buffer.ToInt64() + size), 1);
        return buffer;
    }

    public static IntPtr CopyBytesToNative(byte[] data)
    {
        // data[0] is a byte, so size equals data.Length; an empty array throws here, and
        // TryWriteFrame reports that as false.
        int size = SizeOfObject(data[0]) * data.Length;
        IntPtr intPtr = AllocNative(size);
        CopyToNative(data, 0, intPtr, data.Length);
        return intPtr;
    }

    public static void FreeNativeBuffer(IntPtr ptr)
    {
        FreeNative(ptr);
    }

    public unsafe static byte[] GetBitmapPixels(Bitmap bmp)
    {
        byte[] array = new byte[GetImageWidth(bmp) * GetImageHeight(bmp) * 4];
        // Locking as Format32bppArgb makes GDI+ convert any source format, so each pixel is four
        // bytes in blue, green, red, alpha memory order, and the output keeps that order.
        BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, GetImageWidth(bmp), GetImageHeight(bmp)), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        byte* ptr = (byte*)(void*)bitmapData.Scan0;
        for (int y = 0; y < bmp.Height; y++)
        {
            for (int x = 0; x < bmp.Width; x++)
            {
                // Pixel (x, y) lands at index (y * width + x) * 4; in a 3-pixel-wide image, pixel
                // (2, 1) starts at 20.
                array[(y * bmp.Width + x) * 4] = *(byte*)((int*)ptr + x);
                array[(y * bmp.Width + x) * 4 + 1] = ptr[x * 4 + 1];
                array[(y * bmp.Width + x) * 4 + 2] = ptr[x * 4 + 2];
                array[(y * bmp.Width + x) * 4 + 3] = ptr[x * 4 + 3];
            }
            // Stepping by Stride rather than width * 4 moves to the next locked row whatever its
            // length in memory.
            ptr += bitmapData.Stride;
        }
        bmp.UnlockBits(bitmapData);
        return array;
    }

    /// <summary>
    /// The attribute lets the catch blocks below also catch corrupted-state exceptions, such as
    /// access violations in the native callback, and turn them into a false result.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    public static bool TryWriteFrame(Bitmap bmp, int num, int den, int cap)
    {
        bool result = true;
        IntPtr ptr = IntPtr.Zero;
        try
        {
            ptr = CopyBytesToNative(GetBitmapPixels(bmp));
        }
        catch
        {
            result = false;
        }
        if (result && ptr != IntPtr.Zero)
        {
            try
            {
                // When called from FrameCollection, num and den are the frame's offsets and cap is
                // its index; the last argument is the buffer's byte length.
                AddFrameCallback.Invoke(ptr, num, den, cap, GetImageWidth(bmp) * GetImageHeight(bmp) * 4);
            }
            catch
            {
                result = false;
            }
            // The buffer is freed whether or not the callback threw, since that exception is
            // caught above.
            FreeNativeBuffer(ptr);
        }
        return result;
    }

    public static void WriteAnimation(string filename, int size, int width, int height, bool preview)
    {
        try
        {
            // Creating or truncating the file first gives GetShortPathName an existing path; a
            // failure here is ignored and then shows up as a zero length below.
            CloseStream(CreateFile(filename));
        }
        catch
        {
        }
        // With a null buffer the call returns the size needed in characters, terminator included;
        // zero means failure and becomes a Win32Exception built from the last error.
        int length = GetShortPathName(filename, null, 0);
        if (length == 0)
        {
            throw CreateWin32Exception();
        }
        StringBuilder stringBuilder = CreateStringBuilder(length);
        length = GetShortPathName(filename, stringBuilder, GetCapacity(stringBuilder));
        if (length == 0)
        {
            throw CreateWin32Exception();
        }
        string shortPath = ToText(stringBuilder);
        IntPtr value = StringToNativeAnsi(shortPath);
        byte firstFrameHidden = (byte)(preview ? 1 : 0);
        SaveFramesCallback.Invoke(value, size, width, height, BytesPerPixel, firstFrameHidden);
        FreeNativeBuffer(value);
    }

    static NativeEncoder()
    {
        IntPtr intPtr = IntPtr.Zero;
        AddFrameCallback = null;
        SaveFramesCallback = null;
        // If the library does not load, both delegates stay null, and any later invoke throws;
        // TryWriteFrame turns that into false.
        intPtr = LoadLibrary(Is64BitProcess() ? Module1.gj<string>(3821963313u) : Module1.gl<string>(2494762714u));
        if (intPtr != IntPtr.Zero)
        {
            AddFrameCallback = (FrameCallback)GetDelegateForPointer(GetProcAddress(intPtr, Module1.gn<string>(909222561u)), GetTypeFromHandle(typeof(FrameCallback).TypeHandle));
            SaveFramesCallback = (SaveCallback)GetDelegateForPointer(GetProcAddress(intPtr, Module1.gm<string>(2483875735u)), GetTypeFromHandle(typeof(SaveCallback).TypeHandle));
        }
    }

    internal static Encoding GetAsciiEncoding()
    {
        return Encoding.ASCII;
    }

    internal static byte[] GetBytes(Encoding enc, string val)
    {
        return enc.GetBytes(val);
    }

    internal static char GetCharAt(string val, int index)
    {
        return val[index];
    }

    internal static int SizeOfObject(object obj)
    {
        return Marshal.SizeOf(obj);
    }

    internal static int GetStringLength(string val)
    {
        return val.Length;
    }

    internal static IntPtr AllocNative(int hglobal)
    {
        return Marshal.AllocHGlobal(hglobal);
    }

    internal static void CopyToNative(byte[] source, int startIndex, IntPtr destination, int length)
    {
        Marshal.Copy(source, startIndex, destination, length);
    }

    internal static void FreeNative(IntPtr hglobal)
    {
        Marshal.FreeHGlobal(hglobal);
    }

    internal static int GetImageWidth(Image image)
    {
        return image.Width;
    }

    internal static int GetImageHeight(Image image)
    {
        return image.Height;
    }

    internal static FileStream CreateFile(string path)
    {
        return File.Create(path);
    }

    internal static void CloseStream(Stream stream)
    {
        stream.Close();
    }

    internal static Win32Exception CreateWin32Exception()
    {
        return new Win32Exception();
    }

    internal static StringBuilder CreateStringBuilder(int capacity)
    {
        return new StringBuilder(capacity);
    }

    internal static int GetCapacity(StringBuilder value)
    {
        return value.Capacity;
    }

    internal static string ToText(object subject)
    {
        return subject.ToString();
    }

    internal static bool Is64BitProcess()
    {
        return Environment.Is64BitProcess;
    }

    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    internal static Delegate GetDelegateForPointer(IntPtr value, Type type)
    {
        return Marshal.GetDelegateForFunctionPointer(value, type);
    }

    /// <summary>
    /// Both delegates are called into native code with the Cdecl calling convention.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void FrameCallback(IntPtr pdata, int num, int den, int i, int len);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void SaveCallback(IntPtr path, int frameCount, int width, int height, int bytesPerPixel, byte firstFrameHidden);
}
