/*
 * Runs one thumbnail job for a path and index, choosing the work by PlaybackState2.RenderMode.
 * RunJob first picks an active mode from FeatureFlags.SecondaryEngineID, then calls TryExecute for
 * the setup step. For modes 0 and 1 that step renders the file into a filter graph. For -1 it
 * reuses a cached entry, runs a capture on a worker thread, or builds a ComCleaner renderer. If
 * setup does not fail, RunJob passes the job to ProcessWork for modes 4 and 5 or to HandleWork for
 * the others. Each of these calls a ThumbnailGenerator method and logs the outcome. Every method
 * returns true when the job ends with a failure, an abort or a read-only result.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

public partial class MainForm : Form
{
    /// <summary>
    /// Returns true only when setup failed. It sets handled only in mode -1; other modes leave the
    /// caller's value alone. For modes other than 0, 1 and -1, result stays 0, so the method
    /// returns false unless something throws.
    /// </summary>
    public static bool TryExecute(string path, int index, int mode, ref bool handled, bool flag)
    {
        Thread thread = default(Thread);
        MainForm.ThreadRunner runner = default(MainForm.ThreadRunner);
        int result;
        bool failed;

        // The path is wrapped in a TaskArgs so that the worker thread's runner can receive it
        // through Capture.
        MainForm.TaskArgs args = new MainForm.TaskArgs();
        args.Path = path;

        result = 0;
        failed = false;
        try
        {
            if (mode == 0 || mode == 1)
            {
                // The graph is built with a zero window handle and the current active mode before
                // RenderFile reads PlaybackState2.FilterGraph.
                ThumbnailGenerator.BuildGraph(IntPtr.Zero, ThumbnailGenerator.GetActiveMode());
                result = RenderFile(PlaybackState2.FilterGraph, args.Path, null);
            }
            else if (mode == -1)
            {
                // When flag is set, the cache check is skipped and handled is forced to false, so
                // that path always reaches the ComCleaner branch.
                if (!flag)
                    handled = CheckAccess(args.Path, index);
                else
                    handled = false;

                // When handled is true, CheckAccess has already reloaded the cached bitmap and
                // stream, so no new work starts here. RunJob then passes handled as skip to
                // HandleWork.
                if (!handled)
                {
                    if (!flag)
                    {
                        runner = new MainForm.ThreadRunner();
                        runner.Capture = args;
                        runner.Error2 = null;
                        thread = CreateThread(new ThreadStart(runner.InvokeCapturing));
                        StartThread(thread);
                        // Busy-waits on the calling thread until the worker finishes; the worker's
                        // exception is captured in runner.Error2 and rethrown here so the catch
                        // blocks below handle it like a local failure.
                        while (IsThreadAlive(thread))
                        {
                        }
                        if (runner.Error2 != null)
                            throw runner.Error2;
                    }
                    else
                    {
                        // In the flag path the renderer is built on the calling thread and stored
                        // in PlaybackState2.Renderer instead of running a capture thread.
                        PlaybackState2.Renderer = new ComCleaner(CreatePanel(), args.Path);
                    }
                }
            }

            // Only modes 0 and 1 assign result, so this check applies to a nonzero return from
            // RenderFile.
            if (result != 0)
            {
                failed = true;
                Logger.Log(Module1.gk<string>(8091683u), 2);
                WriteLine(Module1.gn<string>(3037833067u));
            }
        }
        catch (AccessViolationException)
        {
            // This catch sits above the general Exception catch, because otherwise the more
            // general clause would take these exceptions first.
            failed = true;
            Logger.Log(Module1.gk<string>(1393156085u), 2);
            WriteLine(Module1.gl<string>(1205268644u));
        }
        catch (Exception)
        {
            failed = true;
            // A failure in mode -1 is only written out, not logged; failures in other modes are
            // logged at level 2 and written out.
            if (mode != -1)
            {
                Logger.Log(Module1.gn<string>(4040152596u), 2);
                WriteLine(Module1.gn<string>(4040152596u));
            }
            else
            {
                WriteLine(Module1.gj<string>(3133892826u));
            }
        }

        // A false result tells RunJob to go on to HandleWork or ProcessWork.
        return failed;
    }

    /// <summary>
    /// Returns true only when the cached entry is usable and both the page bitmap and the stream
    /// have been reloaded from it. Either feature flag, or looping combined with FixedMatrix, forces a
    /// fresh open.
    /// </summary>
    private static bool CheckAccess(string path, int index)
    {
        if (FeatureFlags.SeparateTiles)
            return false;
        if (PlaybackState2.SpecificTime && FeatureFlags.FixedMatrix)
            return false;
        // A false result here means the entry cannot be used, so TryExecute goes on to a fresh
        // capture.
        if (!ThumbnailGenerator.ConfigureEntry(path, index))
            return false;

        // The page bitmap is cached before the page stream is reloaded.
        ThumbnailGenerator.CachePageBitmap(path, index, true);
        ThumbnailGenerator.ReloadPageStream(path, index, true);
        return true;
    }

    /// <summary>
    /// Accepts only modes 0, 1 and -1; any other mode throws, and RunJob's catch turns that into
    /// done = true. When skip is true, the method returns false with Skipped, so RunJob also
    /// returns false.
    /// </summary>
    public static bool HandleWork(ref DoWorkEventArgs e, bool withSuffix, string path, int index, ref ThumbnailResult result, bool skip, bool flag)
    {
        bool success = false;

        if (PlaybackState2.RenderMode != 0 && PlaybackState2.RenderMode != 1 && PlaybackState2.RenderMode != -1)
            throw CreateException(Module1.gm<string>(1032281181u));

        if (skip)
        {
            result = ThumbnailResult.Skipped;
            return success;
        }

        // The generator is chosen by auto-play: GenerateThumbnails when it is on,
        // GenerateThumbnails2 when it is off. flag is the console batch (IsReady); a run of the
        // window reports through its job, which is where pause and cancel are read.
        if (PlaybackState2.SimpleMatrixOrTemplate)
            result = ThumbnailGenerator.GenerateThumbnails(ref e, path, index, !flag);
        else
            result = ThumbnailGenerator.GenerateThumbnails2(ref e, path, index, !flag);

        // False, Aborted and ReadOnly end the job and return true. True, Skipped or any other
        // result returns false.
        if (result == ThumbnailResult.False || result == ThumbnailResult.Aborted || result == ThumbnailResult.ReadOnly)
            success = true;

        if (success)
        {
            if (result == ThumbnailResult.Aborted)
            {
                // A null path is replaced with an empty string so the message can still be built.
                Logger.Log(ConcatThree(Module1.gl<string>(294877771u), path == null ? "" : path, Module1.gj<string>(637217841u)), 1);
                WriteLine(ConcatThree(Module1.gm<string>(4004689739u), path == null ? "" : path, Module1.gn<string>(129007138u)));
            }
            else if (result == ThumbnailResult.ReadOnly)
            {
                Logger.Log(Module1.gj<string>(3845901782u), 2);
                Logger.Log(Module1.gk<string>(1845670492u), 1);
                WriteLine(Module1.gj<string>(3659879797u));
            }
            else if (PlaybackState2.RenderMode == -1)
            {
                // withSuffix appends extra text to the message; RunJob always passes false here.
                Logger.Log(ConcatStrings(Module1.gl<string>(3806719482u), withSuffix ? Module1.gk<string>(157039500u) : ""), 2);
                WriteLine(ConcatStrings(Module1.gn<string>(2016474946u), withSuffix ? Module1.gk<string>(157039500u) : ""));
            }
            else
            {
                Logger.Log(ConcatStrings(Module1.gm<string>(1428929541u), withSuffix ? Module1.gk<string>(157039500u) : ""), 2);
                WriteLine(ConcatStrings(Module1.gk<string>(1280903176u), withSuffix ? Module1.gm<string>(579669953u) : ""));
            }
        }

        return success;
    }

    /// <summary>
    /// Accepts only modes 4 and 5 and throws otherwise. The last argument passed to the generator
    /// is true only in mode 5.
    /// </summary>
    public static bool ProcessWork(ref DoWorkEventArgs e, bool withSuffix, string path, int index, ref ThumbnailResult result, bool flag)
    {
        bool success = false;

        if (PlaybackState2.RenderMode != 4 && PlaybackState2.RenderMode != 5)
            throw CreateException(Module1.gl<string>(3684367180u));

        // The auto-play test here is the reverse of HandleWork: GenerateThumbnails runs when
        // auto-play is off. As there, a run of the window reports through its job.
        if (!PlaybackState2.SimpleMatrixOrTemplate)
            result = ThumbnailGenerator.GenerateThumbnails(ref e, path, index, !flag, PlaybackState2.RenderMode == 5);
        else
            result = ThumbnailGenerator.ExtractThumbnails(ref e, path, index, !flag, PlaybackState2.RenderMode == 5);

        // As in HandleWork, only False, Aborted and ReadOnly end the job and return true.
        if (result == ThumbnailResult.False || result == ThumbnailResult.Aborted || result == ThumbnailResult.ReadOnly)
            success = true;

        if (success)
        {
            if (result == ThumbnailResult.Aborted)
            {
                Logger.Log(ConcatThree(Module1.gm<string>(4004689739u), path == null ? "" : path, Module1.gm<string>(1379457136u)), 1);
                WriteLine(ConcatThree(Module1.gm<string>(4004689739u), path == null ? "" : path, Module1.gm<string>(1379457136u)));
            }
            else if (result == ThumbnailResult.ReadOnly)
            {
                Logger.Log(Module1.gn<string>(3966350477u), 2);
                Logger.Log(Module1.gl<string>(4276594833u), 1);
                WriteLine(Module1.gl<string>(828385766u));
            }
            else if (PlaybackState2.RenderMode == 4)
            {
                Logger.Log(ConcatStrings(Module1.gj<string>(435217291u), withSuffix ? Module1.gn<string>(1980750011u) : ""), 2);
                WriteLine(ConcatStrings(Module1.gm<string>(3089123322u), withSuffix ? Module1.gm<string>(579669953u) : ""));
            }
            else
            {
                Logger.Log(ConcatStrings(Module1.gj<string>(2752683432u), withSuffix ? Module1.gm<string>(579669953u) : ""), 2);
                WriteLine(ConcatStrings(Module1.gj<string>(2752683432u), withSuffix ? Module1.gn<string>(1980750011u) : ""));
            }
        }

        return success;
    }

    /// <summary>
    /// Maps SecondaryEngineID to a render mode. 1 selects 0, 2 selects 5 when logging is on and otherwise 4,
    /// 3 selects -1, and anything else selects 4. With SecondaryEngineID equal to 2, logging off and
    /// EngineID equal to 4, the method returns true at once and nothing is generated.
    /// </summary>
    public static bool RunJob(ref DoWorkEventArgs e, string path, int index, ref ThumbnailResult result, bool flag)
    {
        // handled carries the cache-hit result from TryExecute to HandleWork's skip argument.
        bool handled = default(bool);
        bool done = false;

        if (FeatureFlags.SecondaryEngineID == 1)
        {
            ThumbnailGenerator.SetActiveMode(0);
        }
        else if (FeatureFlags.SecondaryEngineID == 2)
        {
            if (Logger.IsLogEnabled())
                ThumbnailGenerator.SetActiveMode(5);
            else if (FeatureFlags.EngineID == 4)
                return true;
            else
                ThumbnailGenerator.SetActiveMode(4);
        }
        else if (FeatureFlags.SecondaryEngineID == 3)
        {
            ThumbnailGenerator.SetActiveMode(-1);
        }
        else
        {
            ThumbnailGenerator.SetActiveMode(4);
        }

        handled = false;
        // result starts as True. If TryExecute fails, no generator runs, so the caller sees True
        // along with a true return value.
        result = ThumbnailResult.True;
        // Dispatch reads PlaybackState2.RenderMode, not the value passed to SetActiveMode above.
        done = TryExecute(path, index, PlaybackState2.RenderMode, ref handled, flag);

        // A generator runs only when setup did not fail.
        if (!done)
        {
            try
            {
                if (PlaybackState2.RenderMode == 4 || PlaybackState2.RenderMode == 5)
                    done = ProcessWork(ref e, false, path, index, ref result, flag);
                else
                    done = HandleWork(ref e, false, path, index, ref result, handled, flag);
            }
            catch (Exception)
            {
                // Any exception from the generators, including the invalid-mode exceptions, ends
                // the job. Mode 1 matches none of the branches below, so no message is logged for
                // it.
                done = true;
                if (PlaybackState2.RenderMode == 0)
                {
                    Logger.Log(Module1.gj<string>(3646131661u), 2);
                    WriteLine(Module1.gm<string>(617995348u));
                }
                else if (PlaybackState2.RenderMode == -1)
                {
                    Logger.Log(Module1.gj<string>(4009010207u), 2);
                    WriteLine(Module1.gj<string>(4009010207u));
                }
                else if (PlaybackState2.RenderMode == 4)
                {
                    Logger.Log(Module1.gk<string>(1933904991u), 2);
                    WriteLine(Module1.gn<string>(435610010u));
                }
                else if (PlaybackState2.RenderMode == 5)
                {
                    Logger.Log(Module1.gn<string>(2045032834u), 2);
                    WriteLine(Module1.gj<string>(2934122705u));
                }
            }
        }

        // true means the job ended in failure, abort or read-only, or was stopped early by the
        // engine settings; false means it completed or was skipped.
        return done;
    }
}
