/*
 * Exposes the native MediaInfo functions through instance methods that each pass the stored
 * handle. These methods widen enum and int arguments to pointer-sized values and read returned
 * text as 8-bit ANSI through PointerToString. The usual sequence is Open, then GetInfo, GetCount
 * or Inform, then Close, with the handle living until Release or finalization. The shorter
 * GetInfo, SetOption and GetCount overloads only supply default arguments to the full forms.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one native MediaInfo handle, created in the constructor and deleted by Release, or else by
/// the finalizer.
/// </summary>
public class MediaInfoReader
{
    private IntPtr handle;

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfo_New")]
    public static extern IntPtr MediaInfo_New();

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfo_Delete")]
    public static extern void MediaInfo_Delete(IntPtr handle);

    /// <summary>
    /// The text functions are the library's 8-bit MediaInfoA_* forms: the wide forms take
    /// wchar_t, 32 bits on Linux. Strings go in and come back as 8-bit text.
    /// </summary>
    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfoA_Open")]
    public static extern IntPtr MediaInfo_Open(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string fileName);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfo_Close")]
    public static extern void MediaInfo_Close(IntPtr handle);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfoA_Inform")]
    public static extern IntPtr MediaInfo_Inform(IntPtr handle, IntPtr reserved);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfoA_GetI")]
    public static extern IntPtr MediaInfo_GetI(IntPtr handle, IntPtr streamKind, IntPtr streamNumber, IntPtr parameter, IntPtr infoKind);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfoA_Get")]
    public static extern IntPtr MediaInfo_Get(IntPtr handle, IntPtr streamKind, IntPtr streamNumber, [MarshalAs(UnmanagedType.LPStr)] string parameter, IntPtr infoKind, IntPtr searchKind);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfoA_Option")]
    public static extern IntPtr MediaInfo_Option(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string option, [MarshalAs(UnmanagedType.LPStr)] string value);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfo_State_Get")]
    public static extern IntPtr MediaInfo_State_Get(IntPtr handle);

    [DllImport("MediaInfo.dll", EntryPoint = "MediaInfo_Count_Get")]
    public static extern IntPtr MediaInfo_Count_Get(IntPtr handle, IntPtr streamKind, IntPtr streamNumber);

    public MediaInfoReader()
    {
        handle = MediaInfo_New();
    }

    /// <summary>
    /// Runs only if Release was not called, because Release suppresses finalization; this keeps the
    /// handle from being deleted twice.
    /// </summary>
    ~MediaInfoReader()
    {
        MediaInfo_Delete(handle);
    }

    /// <summary>
    /// Returns the library's pointer-sized result truncated to int.
    /// </summary>
    public int Open(string fileName)
    {
        return (int)MediaInfo_Open(handle, fileName);
    }

    public void Close()
    {
        MediaInfo_Close(handle);
    }

    /// <summary>
    /// Deletes the native handle now rather than in the finalizer.
    /// </summary>
    public void Release()
    {
        MediaInfo_Delete(handle);
        // Zeroing the handle means any later call passes IntPtr.Zero rather than the deleted
        // pointer.
        handle = IntPtr.Zero;
        GC.SuppressFinalize(this);
    }

    public string Inform()
    {
        return PointerToString(MediaInfo_Inform(handle, IntPtr.Zero));
    }

    /// <summary>
    /// Full form of the name-based lookup; the shorter overloads call it with InfoKind.Text and
    /// InfoKind.Name as defaults.
    /// </summary>
    public string GetInfo(StreamKind streamKind, int streamNumber, string parameter, InfoKind infoKind, InfoKind searchKind)
    {
        return PointerToString(MediaInfo_Get(handle, (IntPtr)(int)streamKind, (IntPtr)streamNumber, parameter, (IntPtr)(int)infoKind, (IntPtr)(int)searchKind));
    }

    /// <summary>
    /// Looks a value up by numeric parameter instead of by name, through the GetI entry point.
    /// </summary>
    public string GetInfo(StreamKind streamKind, int streamNumber, int parameter, InfoKind infoKind)
    {
        return PointerToString(MediaInfo_GetI(handle, (IntPtr)(int)streamKind, (IntPtr)streamNumber, (IntPtr)parameter, (IntPtr)(int)infoKind));
    }

    /// <summary>
    /// Sends one option and its value and returns the library's reply as text; the one-argument
    /// overload sends an empty value.
    /// </summary>
    public string SetOption(string option, string value)
    {
        return PointerToString(MediaInfo_Option(handle, option, value));
    }

    public int GetState()
    {
        return (int)MediaInfo_State_Get(handle);
    }

    /// <summary>
    /// The one-argument overload passes -1 for streamNumber; the pointer-sized count is truncated
    /// to int.
    /// </summary>
    public int GetCount(StreamKind streamKind, int streamNumber)
    {
        return (int)MediaInfo_Count_Get(handle, (IntPtr)(int)streamKind, (IntPtr)streamNumber);
    }

    public string GetInfo(StreamKind streamKind, int streamNumber, string parameter, InfoKind infoKind)
    {
        return GetInfo(streamKind, streamNumber, parameter, infoKind, InfoKind.Name);
    }

    public string GetInfo(StreamKind streamKind, int streamNumber, string parameter)
    {
        return GetInfo(streamKind, streamNumber, parameter, InfoKind.Text, InfoKind.Name);
    }

    public string GetInfo(StreamKind streamKind, int streamNumber, int parameter)
    {
        return GetInfo(streamKind, streamNumber, parameter, InfoKind.Text);
    }

    public string SetOption(string option)
    {
        return SetOption(option, "");
    }

    public int GetCount(StreamKind streamKind)
    {
        return GetCount(streamKind, -1);
    }

    /// <summary>
    /// Reads a zero-terminated 8-bit string from native memory into a managed string; the native
    /// memory is not freed here.
    /// </summary>
    internal static string PointerToString(IntPtr value)
    {
        return Marshal.PtrToStringAnsi(value);
    }
}
