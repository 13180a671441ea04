/*
 * Gathers frames in order and turns them into one animation file through NativeEncoder.
 * SaveAnimation finds the largest width and height, pads smaller frames to that canvas, and hands
 * each frame to TryWriteFrame. It disposes each frame as soon as it is sent, then asks
 * WriteAnimation to assemble the file. Progress goes to ThumbnailGenerator's bar, and
 * MainForm.BatchJob can pause or cancel between frames. Each frame slot is set to null once sent,
 * so a collection is meant to be saved once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;

public class FrameCollection : IDisposable
{
    private List<Frame> frames = new List<Frame>();

    /// <summary>
    /// Reads past the end return null and writes past the end are ignored, but a negative index
    /// still throws from the list.
    /// </summary>
    public Frame this[int pos]
    {
        get
        {
            if (pos < frames.Count)
            {
                return frames[pos];
            }
            return null;
        }
        set
        {
            if (pos < frames.Count)
            {
                frames[pos] = value;
            }
        }
    }

    public FrameCollection()
    {
    }

    public int Count
    {
        get
        {
            return frames.Count;
        }
    }

    public void Dispose()
    {
        foreach (Frame frame in frames)
        {
            frame?.Dispose();
        }
        frames.Clear();
    }

    public void AddFrame(Frame image)
    {
        frames.Add(image);
    }

    public void AddFrame(Bitmap image, int pos, int pos_cor)
    {
        frames.Add(new Frame(image, pos, pos_cor));
    }

    /// <summary>
    /// Draws image unscaled at the top-left of a new bitmap of the given size. A 20x10 frame on a
    /// 30x30 canvas keeps its pixels, and the rest of the canvas stays empty.
    /// </summary>
    private Bitmap ResizeCanvas(Bitmap image, Size width)
    {
        Bitmap bitmap = new Bitmap(width.Width, width.Height);
        Graphics graphics = Graphics.FromImage(bitmap);
        try
        {
            graphics.DrawImageUnscaled(image, 0, 0);
        }
        finally
        {
            graphics?.Dispose();
        }
        return bitmap;
    }

    [HandleProcessCorruptedStateExceptions]
    public void SaveAnimation(string output, bool preview, bool immediately, ref bool continue2)
    {
        // For an empty collection size stays 0x0 and step stays 100, since no division happens.
        Size size = default(Size);
        double percent = 0.0;
        double step = 100.0;
        int progress = 1;
        ThumbnailGenerator.WriteProgressBar(progress);
        if (frames != null && frames.Count > 0)
        {
            // With 4 frames step is 25, so the bar reads 25, 50, 75 and 100 after each written
            // frame.
            step = 100.0 / (double)frames.Count;
        }
        foreach (Frame frame in frames)
        {
            if (GetImageWidth(frame.Image) > size.Width)
            {
                size.Width = frame.Image.Width;
            }
            if (frame.Image.Height > size.Height)
            {
                size.Height = frame.Image.Height;
            }
        }
        int written = 0;
        for (int i = 0; i < frames.Count; i++)
        {
            Frame frame = frames[i];
            // A frame that differs from the common canvas in width or in height is padded, not
            // stretched.
            if (frame.Image.Width != size.Width)
            {
                frame.Image = ResizeCanvas(frame.Image, size);
            }
            else if (frame.Image.Height != size.Height)
            {
                frame.Image = ResizeCanvas(frame.Image, size);
            }
            bool added = NativeEncoder.TryWriteFrame(frame.Image, frame.OffsetX, frame.OffsetY, i);
            // The bitmap is released right after it is sent, and the slot becomes null, which is
            // why Dispose uses ?. on each entry.
            frames[i].Dispose();
            frames[i] = null;
            // A failed frame ends the whole save. The partial output file is removed, the
            // collection is disposed only when immediately is set, and continue2 tells the caller
            // not to go on.
            if (!added)
            {
                try
                {
                    File.Delete(output);
                }
                catch
                {
                }
                try
                {
                    if (immediately)
                    {
                        Dispose();
                    }
                }
                catch
                {
                }
                Logger.Log(ConfigInitializer.hxi + Module1.gn<string>(2187711974u) + ((output == null) ? "" : output) + Module1.gn<string>(129007138u), 1);
                Console.WriteLine(ConfigInitializer.hxi + Module1.gj<string>(239004973u) + ((output == null) ? "" : output) + Module1.gn<string>(129007138u));
                continue2 = false;
                return;
            }
            written++;
            percent += step;
            progress = (int)Math.Ceiling(percent);
            ThumbnailGenerator.WriteProgressBar(progress);
            if (MainForm.BatchJob != null)
            {
                // While a stop is requested the loop waits in 100 ms steps. A cancellation ends
                // the wait and then the frame loop, so written can be less than Count.
                while (MainForm.BatchJob.StopRequested)
                {
                    Thread.Sleep(100);
                    if (MainForm.BatchJob.PollCancellation())
                    {
                        break;
                    }
                }
                if (MainForm.BatchJob.PollCancellation())
                {
                    break;
                }
            }
        }
        try
        {
            // Only the frames actually written are counted, at the canvas size; preview is passed
            // on unchanged.
            NativeEncoder.WriteAnimation(output, written, size.Width, size.Height, preview);
        }
        catch
        {
            try
            {
                File.Delete(output);
            }
            catch
            {
            }
            try
            {
                if (immediately)
                {
                    Dispose();
                }
            }
            catch
            {
            }
            Logger.Log(ConfigInitializer.hxi + Module1.gj<string>(1318475187u) + ((output == null) ? "" : output) + Module1.gm<string>(1379457136u), 1);
            Console.WriteLine(ConfigInitializer.hxi + Module1.gn<string>(3668569152u) + ((output == null) ? "" : output) + Module1.gj<string>(637217841u));
            continue2 = false;
            return;
        }
        // Success means there is no batch job or no cancellation. It sets continue2 to true and
        // does not dispose, even when immediately is set.
        if (MainForm.BatchJob == null || !MainForm.BatchJob.PollCancellation())
        {
            continue2 = true;
            return;
        }
        // A cancelled run has still reached WriteAnimation, so the file it produced is deleted
        // here.
        try
        {
            File.Delete(output);
        }
        catch
        {
        }
        Logger.Log(ConfigInitializer.hxi + Module1.gj<string>(3105371645u) + ((output == null) ? "" : output) + Module1.gj<string>(637217841u), 1);
        Console.WriteLine(ConfigInitializer.hxi + Module1.gk<string>(3978475763u) + ((output == null) ? "" : output) + Module1.gk<string>(2586073207u));
        if (immediately)
        {
            Dispose();
        }
        continue2 = false;
    }

    internal static int GetImageWidth(Image image)
    {
        return image.Width;
    }
}
