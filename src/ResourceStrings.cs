/// <summary>
/// Holds 29 public static string fields in one static class with no methods, so the fields are
/// shared process-wide rather than per instance. None has an initializer and no static constructor
/// is shown, so each reads as null until some code assigns it. Because they are neither readonly
/// nor const, any caller can overwrite them at any time.
/// </summary>
public static class ResourceStrings
{
  public static string ResourceText01;

  public static string ResourceText02;

  public static string ResourceText03;

  public static string ResourceText04;

  public static string ResourceText05;

  public static string ResourceText06;

  public static string ResourceText07;

  public static string ResourceText08;

  public static string ResourceText09;

  public static string ResourceText10;

  public static string ResourceText11;

  public static string ResourceText12;

  public static string ResourceText13;

  public static string ResourceText14;

  public static string ResourceText15;

  public static string ResourceText16;

  public static string ResourceText17;

  public static string ResourceText18;

  public static string ResourceText19;

  public static string ResourceText20;

  public static string ResourceText21;

  public static string ResourceText22;

  public static string ResourceText23;

  public static string ResourceText24;

  public static string ResourceText25;

  public static string ResourceText26;

  public static string ResourceText27;

  public static string ResourceText28;

  public static string ResourceText29;
}
