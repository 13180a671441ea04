using System.Windows.Forms;

/// <summary>
/// Lower bounds checked by AreSettingsValid; a value equal to its bound still passes.
/// </summary>
public class MinimumLimits {
    public static int MinWidth = 1, MinHeight = 1;
    public static int MinBitRate = 20, MinVolume = 20, MinBrightness = 0;
    public static int MinContrast = 0, MinSaturation = 1, MinSharpness = 0;
    public static int MinRotation = -1, MinDelay = 1, MinMarginLeft = 10;
    public static int MaxMarginLeft = 10, MinMarginTop = 1, MinProgressHeight = 10;
    public static int MinMarginRight = 1, MinMarginBottom = 2;
}
