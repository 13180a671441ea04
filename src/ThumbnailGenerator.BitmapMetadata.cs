using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

public partial class ThumbnailGenerator
{
    public static void WriteBitmapMetadata(ref Bitmap e)
    {
        byte[] software = null;
        // PropertyItem has no public constructor, so it is created through Activator with
        // nonPublic set to true.
        PropertyItem item = (PropertyItem)Activator.CreateInstance(typeof(PropertyItem), true);
        // The software text is chosen first by whether StatusLabel is set, then by mode or logging
        // state; every variant ends in '\0' because ASCII tag values are null-terminated.
        if (MainForm.StatusLabel != null)
        {
            if (ConfigInitializer.ifm == MainForm.GetModeName())
            {
                software = GetDefaultEncoding().GetBytes(string.Concat(Module1.gk<string>(2038318759u), GetFullVersion(), '\0'));
            }
            else
            {
                software = GetDefaultEncoding().GetBytes(string.Concat(Module1.gj<string>(3338606881u), GetFullVersion(), Module1.gm<string>(4242990407u), '\0'));
            }
        }
        else
        {
            if (Logger.IsLogEnabled())
            {
                software = GetDefaultEncoding().GetBytes(string.Concat(Module1.gm<string>(1858857184u), GetFullVersion(), Module1.gj<string>(1374853862u), '\0'));
            }
            else
            {
                software = GetDefaultEncoding().GetBytes(string.Concat(Module1.gj<string>(3338606881u), GetFullVersion(), '\0'));
            }
        }

        item.Id = 305;
        // Type 2 marks ASCII data, and Len must equal the byte count, terminator included.
        item.Type = 2;
        item.Len = software.Length;
        item.Value = software;
        try
        {
            e.SetPropertyItem(item);
        }
        catch (Exception)
        {
            Logger.Log(Module1.gj<string>(1016558028u), 2);
            ShowMessage(Module1.gm<string>(1521222141u));
        }

        Encoding encoding = GetDefaultEncoding();
        // The make value joins the selected index and playback position as text.
        byte[] make = encoding.GetBytes(string.Concat(PlaybackState2.SelectedIndex.ToString(), Module1.gl<string>(3401870485u), PlaybackState2.Position.ToString(), Module1.gn<string>(869380577u), '\0'));
        item.Id = 271;
        item.Len = make.Length;
        item.Value = make;
        try
        {
            e.SetPropertyItem(item);
        }
        catch (Exception)
        {
            Logger.Log(Module1.gn<string>(197994459u), 2);
            System.Console.WriteLine(Module1.gk<string>(1306256172u));
        }

        byte[] copyright = System.Text.Encoding.ASCII.GetBytes(Module1.gm<string>(2408807124u) + '\0');
        item.Id = 33432;
        item.Len = copyright.Length;
        item.Value = copyright;
        try
        {
            e.SetPropertyItem(item);
        }
        catch (Exception)
        {
            Logger.Log(Module1.gm<string>(1260237888u), 2);
            System.Console.WriteLine(Module1.gk<string>(1637343943u));
        }
    }
}
