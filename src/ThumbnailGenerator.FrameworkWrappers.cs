public partial class ThumbnailGenerator {
    /// <summary>
    /// Decodes count bytes starting at index with the given encoding; a range beyond the array's
    /// end throws ArgumentOutOfRangeException.
    /// </summary>
    internal static string DecodeBytes(System.Text.Encoding encoding, byte[] bytes, int index, int count) {
        return encoding.GetString(bytes, index, count);
    }
    /// <summary>
    /// Strips every trailing character found in trimChars, so "ab\0\0" with {'\0'} gives "ab"; a
    /// null or empty set trims whitespace instead.
    /// </summary>
    internal static string TrimEndChars(string text, char[] trimChars) {
        return text.TrimEnd(trimChars);
    }
    internal static string DecodeAllBytes(System.Text.Encoding encoding, byte[] bytes) {
        return encoding.GetString(bytes);
    }
    /// <summary>
    /// Uses a culture-sensitive comparison; returns -1 when absent and 0 for an empty value.
    /// </summary>
    internal static int IndexOfText(string text, string value) {
        return text.IndexOf(value);
    }
    /// <summary>
    /// Includes the leading period, so "a/b.JPG" yields ".JPG"; it returns an empty string when
    /// there is no extension.
    /// </summary>
    internal static string GetFileExtension(string path) {
        return System.IO.Path.GetExtension(path);
    }
    internal static string ToLowerText(string text) {
        return text.ToLower();
    }
    /// <summary>
    /// Creates the file if it is missing and appends UTF-8 text; CloseWriter releases it.
    /// </summary>
    internal static System.IO.StreamWriter OpenAppendWriter(string path) {
        return System.IO.File.AppendText(path);
    }
    internal static void CloseWriter(System.IO.TextWriter writer) {
        writer.Close();
    }
    internal static void WriteFormattedLine(System.IO.TextWriter writer, string format, object arg0, object arg1) {
        writer.WriteLine(format, arg0, arg1);
    }
    internal static string ConcatFour(string first, string second, string third, string fourth) {
        return first + second + third + fourth;
    }
    /// <summary>
    /// If path2 is rooted, path1 is ignored and path2 is returned.
    /// </summary>
    internal static string CombinePaths(string path1, string path2) {
        return System.IO.Path.Combine(path1, path2);
    }
    internal static string InsertAt(string text, int startIndex, string value) {
        return text.Insert(startIndex, value);
    }
    internal static void DisposeFont(System.Drawing.Font font) {
        font.Dispose();
    }
    internal static System.Windows.Forms.ComboBox.ObjectCollection GetItems(System.Windows.Forms.ComboBox comboBox) {
        return comboBox.Items;
    }
    /// <summary>
    /// An index outside the collection throws ArgumentOutOfRangeException.
    /// </summary>
    internal static object GetItemAt(System.Windows.Forms.ComboBox.ObjectCollection items, int index) {
        return items[index];
    }
}
