public static partial class ConfigInitializer {
    /// <summary>
    /// Mutable statics, not const, so readers always see current values.
    /// </summary>
    public static int BaseLimit = 91;
    public static int ExtendedLimit = 350;
    private static int InternalLimit = 12;

}
