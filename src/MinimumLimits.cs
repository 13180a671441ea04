/*
 * Lower bounds that PlaybackState2.AreSettingsValid checks each numeric setting against; the
 * fields are static and not readonly, so changing one changes validation.
 */
using System.Windows.Forms;

public class MinimumLimits {
    public static int MinXTiles = 1, MinYTiles = 1;
    public static int MinTileWidth = 20, MinTileHeight = 20, MinGapWidth = 0;
    public static int MinGapHeight = 0, MinSpecificStep = 1, MinSpecificBeg = 0;
    public static int MinSpecificEnd = -1, MinWhiteBordersSize = 1, MinTimeOpacity = 10;
    public static int MinShadowOpacity = 10, MinShadowOffset = 1, MinWaterMarkOpacity = 10;
    public static int MinAnimatedTileNum = 1, MinAnimatedDuration = 2;
}
