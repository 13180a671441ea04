/*
 * Maps small integer codes to counts and builds, checks and deletes a file name derived from a
 * video's resolved output path. ResolveName, TryResolveName and ResolveWithFallback repeat the
 * same steps: resolve the output path, fall back to the video path when it is null, otherwise join
 * the directory, a text fetched from Module1 by number and the bare file name, then append a
 * further fetched text. ConfigureEntry combines the output file check with TryResolveName and, on
 * success, stores ResolveName's result on the matching clip. ClosePendingSession and
 * ResolveWithFallback both release the frames held by the shared PlaybackState2.Preferences.
 */
using System;
using System.Drawing.Imaging;
using System.Media;

using DirectShowLib;
using System.Windows.Forms;

public partial class ThumbnailGenerator
{
    /// <summary>
    /// Only codes 1 to 30 have a mapping, and each gives a value from 2 to 7; every other input,
    /// including 0 and negatives, returns 0. For example, 9 gives 5, 19 gives 7, 31 gives 0, and
    /// codes 3 to 8 all give 4.
    /// </summary>
    public static int ClassifyKind(int pVeryImportantSetting)
    {
        int mVariable;
        switch (pVeryImportantSetting)
        {
            case 1:
                {
                    mVariable = 2;
                    return mVariable;
                }

            case 2:
                {
                    mVariable = 3;
                    return mVariable;
                }

            case 3:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 4:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 5:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 6:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 7:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 8:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 9:
                {
                    mVariable = 5;
                    return mVariable;
                }

            case 10:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 11:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 12:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 13:
                {
                    mVariable = 5;
                    return mVariable;
                }

            case 14:
                {
                    mVariable = 5;
                    return mVariable;
                }

            case 15:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 16:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 17:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 18:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 19:
                {
                    mVariable = 7;
                    return mVariable;
                }

            case 20:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 21:
                {
                    mVariable = 5;
                    return mVariable;
                }

            case 22:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 23:
                {
                    mVariable = 7;
                    return mVariable;
                }

            case 24:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 25:
                {
                    mVariable = 5;
                    return mVariable;
                }

            case 26:
                {
                    mVariable = 6;
                    return mVariable;
                }

            case 27:
                {
                    mVariable = 7;
                    return mVariable;
                }

            case 28:
                {
                    mVariable = 3;
                    return mVariable;
                }

            case 29:
                {
                    mVariable = 4;
                    return mVariable;
                }

            case 30:
                {
                    mVariable = 5;
                    return mVariable;
                }

            default:
                {
                    mVariable = 0;
                    return mVariable;
                }
        }
    }

    /// <summary>
    /// A null output path makes pVideoPath itself the base, so the result is then the video path
    /// with the appended text and no directory or name rebuilding.
    /// </summary>
    public static string ResolveName(string pVideoPath, int pVideoStreamIndex)
    {
        string description;
        string outputPath = ResolveOutputPath(pVideoPath, pVideoStreamIndex, true, -1, -1d, false, false);
        if (outputPath == null)
        {
            description = pVideoPath;
        }
        else
        {
            string fullPath = ResolveFullPath(outputPath);
            description = CombineText(GetDirectoryName(fullPath), Module1.gl<string>(4123938006u), GetFileNameWithoutExtension(fullPath));
        }
        description = CombineText(description, Module1.gn<string>(3312127851u));
        return description;
    }

    /// <summary>
    /// Builds its candidate like ResolveName, but both texts come from the gk lookup with their own
    /// numbers. Any exception from the existence check is reported as false, so false means either
    /// absent or not checkable.
    /// </summary>
    public static bool TryResolveName(string pVideoPath, int pVideoStreamIndex)
    {
        string candidate;
        string outputPath = ResolveOutputPath(pVideoPath, pVideoStreamIndex, true, -1, -1d, false, false);
        if (outputPath == null)
        {
            candidate = pVideoPath;
        }
        else
        {
            string fullPath = ResolveFullPath(outputPath);
            candidate = CombineText(GetDirectoryName(fullPath), Module1.gk<string>(3868058427u), GetFileNameWithoutExtension(fullPath));
        }
        candidate = CombineText(candidate, Module1.gk<string>(2540204572u));
        try
        {
            return FileExists(candidate);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Does nothing unless AnimatedGif is on and Preferences is set. It deletes pVideoPath as
    /// given, not a derived name.
    /// </summary>
    public static void ClosePendingSession(string pVideoPath)
    {
        if (FeatureFlags.AnimatedGif)
        {
            if (PlaybackState2.Preferences == null)
            {
                return;
            }
            // Frames are released before the delete is tried.
            PlaybackState2.Preferences.ReleaseFrames();
            try
            {
                DeleteFile(pVideoPath);
            }
            catch (Exception)
            {
            }
            // Preferences is cleared even when the delete failed, so a second call returns at the
            // null check.
            PlaybackState2.Preferences = null;
        }
    }

    /// <summary>
    /// Builds the name like ResolveName but appends a different fetched text, then removes any
    /// existing file at that path. The flag is only ever set to true here, so a caller's earlier
    /// value survives when the file is gone.
    /// </summary>
    public static string ResolveWithFallback(string pVideoPath, int pVideoStreamIndex, ref bool pVideoIsTooComplex)
    {
        string videoFile;
        string outputPath = ResolveOutputPath(pVideoPath, pVideoStreamIndex, true, -1, -1d, false, false);
        if (outputPath == null)
        {
            videoFile = pVideoPath;
        }
        else
        {
            string fullPath = ResolveFullPath(outputPath);
            videoFile = CombineText(GetDirectoryName(fullPath), Module1.gl<string>(4123938006u), GetFileNameWithoutExtension(fullPath));
        }
        videoFile = CombineText(videoFile, Module1.gl<string>(3330986449u));
        try
        {
            // Errors here are swallowed, including the one thrown when Preferences is null, so
            // deletion is still tried.
            PlaybackState2.Preferences.ReleaseFrames();
        }
        catch (Exception)
        {
        }
        try
        {
            if (FileExists(videoFile))
            {
                DeleteFile(videoFile);
            }
        }
        catch (Exception)
        {
            // A failed delete only shows a message; the check below then decides the flag.
            ShowMessage(Module1.gj<string>(1521500646u));
        }
        // This check is outside any try, so an exception from it reaches the caller. If the file
        // is still present after the delete attempt, the flag is raised.
        if (FileExists(videoFile))
        {
            pVideoIsTooComplex = true;
        }
        return videoFile;
    }

    public static bool ConfigureEntry(string pVideoPath, int pVideoStreamIndex)
    {
        bool result = true;
        // When SkipExisting is off, this returns false before any file is resolved.
        if (!FeatureFlags.SkipExisting)
        {
            return false;
        }
        // A failed output file check clears result but does not stop, so the AnimatedGif name check
        // still runs.
        if (!ResolveOutputFile(pVideoPath, pVideoStreamIndex, true, -1, -1d, false, false))
        {
            result = false;
        }
        // With AnimatedGif off, the result is just the outcome of the output file check.
        if (!FeatureFlags.AnimatedGif)
        {
            return result;
        }
        // A missing or uncheckable name file returns false at once, so no clip is tagged.
        if (!TryResolveName(pVideoPath, pVideoStreamIndex))
        {
            result = false;
            return result;
        }
        // Tagging needs both checks to pass, neither ClassicOutput nor VtxExt on, and a
        // non-negative index; an index of -1 skips it and avoids indexing Clips.
        if (result && !FeatureFlags.ClassicOutput && !FeatureFlags.VtxExt && pVideoStreamIndex >= 0)
        {
            AppState.Clips[pVideoStreamIndex].Tag = ResolveName(pVideoPath, pVideoStreamIndex);
        }
        return result;
    }
}
