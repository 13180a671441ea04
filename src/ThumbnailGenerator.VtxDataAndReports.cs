/*
 * Reads thumbnail data back from the end of a file and writes three kinds of plain-text reports.
 * LoadBean tries two trailer layouts in turn: first the short text trailer, then the
 * length-prefixed data block. For one file extension it falls back to an empty bean. Every failure
 * is swallowed, so callers must handle a null result. The three writers share one pattern: remove
 * any old output, open an appending writer, write, and close the writer in finally, logging
 * instead of throwing. The rectangle report walks the shared PlaybackState2.PlaylistEntries list.
 */
using System;
using System.Collections;
using System.IO;
using VideoThumbnailsMaker.Beans;

public partial class ThumbnailGenerator
{
    // ═══════════════════════════════════════════════════════
    // VTX入出力
    // ═══════════════════════════════════════════════════════

    public static VTXBean LoadBean(string filePath)
    {
        byte[] byts = null;
        string strHeader = "";
        ArrayList arrVTXData = null;
        byte[] sgdaHeaderBytes = null;
        string strSGDAHeader = null;
        int intSGDAOffset = 0;
        int intSGDALen = 0;
        int intSGDADataLen = 0;
        ArrayList arrLCPData = null;
        VTXBean beanVTX = null;

        try
        {
            using (FileStream fs = OpenReadStream(filePath))
            {
                // Reads exactly the last PlaybackState2.BufferSize bytes. If the file is shorter,
                // the seek or read throws, the empty catch absorbs it, and the second layout is
                // tried.
                SeekStream(fs, -PlaybackState2.BufferSize, SeekOrigin.End);
                byts = new byte[PlaybackState2.BufferSize];
                ReadStream(fs, byts, 0, PlaybackState2.BufferSize);
                strHeader = TrimEndChars(DecodeBytes(GetDefaultEncoding(), byts, 0, PlaybackState2.BufferSize), new char[] { ' ' });
                // The trailing-space trim runs first, so the marker must be the first two
                // characters of the block. The payload is everything after those two characters,
                // stored as a one-item list at index 0.
                if (GetLength(strHeader) > 1 && GetCharAt(strHeader, 0) == ' ' && GetCharAt(strHeader, 1) == '!')
                {
                    arrVTXData = CreateArrayList();
                    AddToList(arrVTXData, SubstringOf(strHeader, 2, GetLength(strHeader) - 2));
                    beanVTX = new VTXBean(arrVTXData, 0);
                    arrVTXData = null;
                }
                byts = null;
                CloseStream(fs);
            }
        }
        catch { }

        // Runs only when the text trailer was absent or unreadable. Each attempt opens its own
        // stream.
        if (beanVTX == null)
        {
            // 末尾のヘッダからデータ長を読み取り、データ部を読み込む
            try
            {
                using (FileStream fs = OpenReadStream(filePath))
                {
                    SeekStream(fs, -8L, SeekOrigin.End);
                    byte[] byts2 = new byte[8];
                    ReadStream(fs, byts2, 0, 8);
                    // The last 8 bytes must decode to a fixed marker before the longer 22-byte
                    // header is trusted.
                    if (TextEquals(DecodeAllBytes(GetDefaultEncoding(), byts2), Module1.gn<string>(2874019635u)))
                    {
                        SeekStream(fs, -22L, SeekOrigin.End);
                        sgdaHeaderBytes = new byte[22];
                        ReadStream(fs, sgdaHeaderBytes, 0, 22);
                        strSGDAHeader = DecodeAllBytes(GetDefaultEncoding(), sgdaHeaderBytes);
                        // The data length is the decimal text that begins 8 characters after the
                        // first marker and ends at the second marker. ParseInteger throws on
                        // non-digits, and the catch then leaves beanVTX null.
                        intSGDAOffset = IndexOfText(strSGDAHeader, Module1.gm<string>(4232646446u)) + 8;
                        intSGDALen = IndexOfText(strSGDAHeader, Module1.gk<string>(2551546484u));
                        intSGDADataLen = ParseInteger(SubstringOf(strSGDAHeader, intSGDAOffset, intSGDALen - intSGDAOffset));
                        sgdaHeaderBytes = null;
                        // The data block sits just before a trailer of (digit count + 16) bytes.
                        // For example, 4 digits and a length of 1000 seek to 1020 bytes before the
                        // end. LoadBeanFromStream then reads the 1000 bytes.
                        SeekStream(fs, -(intSGDALen - intSGDAOffset + 16 + intSGDADataLen), SeekOrigin.End);
                        beanVTX = VTXBean.LoadBeanFromStream(fs, intSGDADataLen);
                    }
                    CloseStream(fs);
                    byts2 = null;
                }
            }
            catch { }
        }

        try
        {
            // The extension check runs even after a successful load, but it only creates a bean
            // when both earlier attempts failed.
            string strLCPHeader = ToLowerText(GetFileExtension(filePath));
            if (TextEquals(strLCPHeader, Module1.gn<string>(540909715u)))
            {
                // 読み込めなかった場合のみ空のデータで作成する
                if (beanVTX == null)
                {
                    // A single empty string gives files with this extension a usable bean instead
                    // of null.
                    arrLCPData = CreateArrayList();
                    AddToList(arrLCPData, "");
                    beanVTX = new VTXBean(arrLCPData, 0);
                    arrLCPData = null;
                }
            }
        }
        catch { }

        // Null when neither layout matched and the extension differs.
        return beanVTX;
    }

    // ═══════════════════════════════════════════════════════
    // ファイル書き出し
    // ═══════════════════════════════════════════════════════

    /// <summary>
    /// メディア情報（詳細）をテキストで書き出し
    /// </summary>
    private static void WriteMetadataFile(string mediaPath, string outputPath)
    {
        MediaFileReport report = null;
        StreamWriter writer = null;
        try
        {
            // A failed delete is reported but not fatal. The append writer opened next would then
            // add to the old content.
            try
            {
                if (FileExists(outputPath))
                    DeleteFile(outputPath);
            }
            catch (Exception)
            {
                Logger.Log(Module1.gl<string>(4251085207u), 2);
                ShowMessage(Module1.gk<string>(200739950u));
            }

            // Append mode writes a fresh file once the delete has succeeded.
            writer = OpenAppendWriter(outputPath);
            report = new MediaFileReport();
            // CollectInfo must run before WriteFull, because the report is filled first and
            // serialized second.
            report.CollectInfo(mediaPath);
            report.WriteFull(writer);
            report = null;
        }
        catch (Exception)
        {
            ShowMessage(Module1.gk<string>(1655691397u));
            Logger.Log(Module1.gm<string>(2081516042u), 2);
        }
        finally
        {
            // The writer may be null when opening failed, so only a writer that was actually
            // opened is closed.
            if (writer != null)
                CloseWriter(writer);
        }
    }

    /// <summary>
    /// メディア情報（簡易）をテキストで書き出し
    /// </summary>
    private static void WriteMetadataLegacy(string mediaPath, string outputPath)
    {
        StreamWriter writer = null;
        MediaFileReport report;
        try
        {
            try
            {
                if (FileExists(outputPath)) DeleteFile(outputPath);
            }
            catch (Exception)
            {
                Logger.Log(Module1.gk<string>(200739950u), 2);
                ShowMessage(Module1.gn<string>(2231191405u));
            }

            writer = OpenAppendWriter(outputPath);
            report = new MediaFileReport();
            // The compact variant pairs LoadMediaInfo with WriteCompact. Mixing the two pairs is
            // not shown anywhere in this code.
            report.LoadMediaInfo(mediaPath);
            report.WriteCompact(writer);
            report = null;
        }
        catch (Exception)
        {
            ShowMessage(Module1.gk<string>(2709668028u));
            Logger.Log(Module1.gj<string>(1701070712u), 2);
        }
        finally
        {
            if (writer != null)
                CloseWriter(writer);
        }
    }

    /// <summary>
    /// キャプチャ領域の一覧をテキストで書き出し
    /// </summary>
    private static void WriteRectangleReport(string mediaPath, string outputPath)
    {
        StreamWriter writer = null;
        try
        {
            try
            {
                if (FileExists(outputPath)) DeleteFile(outputPath);
            }
            catch (Exception)
            {
                Logger.Log(Module1.gk<string>(200739950u), 2);
                ShowMessage(Module1.gj<string>(4204558838u));
            }

            writer = OpenAppendWriter(outputPath);
            WriteTextLine(writer, Module1.gn<string>(1090786934u));
            WriteTextLine(writer, "");

            // Every entry is cast to CaptureRegion, so a playlist item of another type throws. The
            // catch then ends the report early, with the lines written so far kept.
            foreach (CaptureRegion region in PlaybackState2.PlaylistEntries)
            {
                WriteFormattedLine(writer, Module1.gm<string>(3741709823u), region.Title, region.Timecode);
                // Writes the caption followed by the bounds as X, Y, Width and Height. A blank
                // line separates each entry from the next.
                writer.WriteLine(Module1.gj<string>(2050201122u), new object[]
                {
                    region.Caption,
                    region.Bounds.X,
                    region.Bounds.Y,
                    region.Bounds.Width,
                    region.Bounds.Height
                });
                writer.WriteLine("");
            }

            writer.Flush();
        }
        catch (Exception)
        {
            // Unlike the metadata writers, this failure goes to the console and the log without
            // showing a message.
            Console.WriteLine(Module1.gj<string>(1701070712u));
            Logger.Log(Module1.gl<string>(2621201393u), 2);
        }
        finally
        {
            if (writer != null)
                writer.Close();
        }
    }
}
