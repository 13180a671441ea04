using DirectShowLib;

/// <summary>
/// The DirectShow helpers of the engines of render modes 0 (VMR7) and 1 (VMR9).
/// </summary>
public partial class ThumbnailGenerator
{
	/// <summary>
	/// The ref arguments are passed on as out, so their incoming values are ignored, and the
	/// HRESULT comes back unchecked.
	/// </summary>
	internal static int GetVmr7VideoSize(IVMRWindowlessControl control, ref int width, ref int height, ref int aspectWidth, ref int aspectHeight)
	{
		return control.GetNativeVideoSize(out width, out height, out aspectWidth, out aspectHeight);
	}

	internal static int GetVmr9VideoSize(IVMRWindowlessControl9 control, ref int width, ref int height, ref int aspectWidth, ref int aspectHeight)
	{
		return control.GetNativeVideoSize(out width, out height, out aspectWidth, out aspectHeight);
	}

	internal static int GetDuration(IMediaPosition position, ref double duration)
	{
		return position.get_Duration(out duration);
	}

	/// <summary>
	/// Throws only for negative HRESULTs, so S_FALSE passes.
	/// </summary>
	internal static void CheckHResult(int hr)
	{
		DsError.ThrowExceptionForHR(hr);
	}
}
