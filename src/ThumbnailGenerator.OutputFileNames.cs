/*
 * Builds the output path for a generated file: the base name or a finished clip's source path, an
 * optional label and formatted duration, and a suffix. The path may then be moved into a subfolder
 * of its own and given a numbered variant so it does not land on an existing file. The folder,
 * naming and numbering steps run in that order on one shared path variable, and each step is
 * switched on by a FeatureFlags setting.
 */
using System;
using System.IO;

public partial class ThumbnailGenerator
{
    public static string ResolveEntryPath(string fileSuffix, bool shortName, int clipIndex, string outputFolder, string baseName, string label, double durationSeconds, bool trimFolderName, bool keepLastExisting = false)
    {
        string path;
        // The clip's source path replaces baseName only when a non-negative index points at a clip
        // whose Progress is 3; every later branch reuses this decision.
        bool useClipName = clipIndex >= 0 && AppState.Clips[clipIndex].Progress == 3;

        // The short form drops the label and duration, so it holds just the folder, a name and the
        // suffix.
        if (shortName)
        {
            if (useClipName)
            {
                path = CombineText(outputFolder, Module1.gm<string>(170016748u), AppState.Clips[clipIndex].SourcePath);
            }
            else
            {
                path = ConcatFour(outputFolder, Module1.gn<string>(1271874158u), baseName, fileSuffix);
            }
        }
        else if (FeatureFlags.AddTime)
        {
            // With AddTime the name gets eight parts, the formatted duration coming just before
            // the suffix; the clip and base-name variants differ in the separator strings they
            // use.
            string[] parts = new string[8];
            if (useClipName)
            {
                parts[0] = outputFolder;
                parts[1] = Module1.gk<string>(3868058427u);
                parts[2] = AppState.Clips[clipIndex].SourcePath;
                parts[3] = Module1.gm<string>(3253823649u);
                parts[4] = label;
                parts[5] = Module1.gn<string>(2828775404u);
                // The duration is formatted and then passed through ReplaceText before it becomes part of
                // the name.
                parts[6] = ReplaceText(FormatSecondsAsDuration(durationSeconds), Module1.gj<string>(2650355783u), Module1.gk<string>(3964132067u));
                parts[7] = fileSuffix;
            }
            else
            {
                parts[0] = outputFolder;
                parts[1] = Module1.gn<string>(1271874158u);
                parts[2] = baseName;
                parts[3] = Module1.gm<string>(3253823649u);
                parts[4] = label;
                parts[5] = Module1.gk<string>(2378580257u);
                parts[6] = ReplaceText(FormatSecondsAsDuration(durationSeconds), Module1.gj<string>(2650355783u), Module1.gj<string>(2585353517u));
                parts[7] = fileSuffix;
            }
            path = JoinStrings(parts);
        }
        else
        {
            // Without AddTime the name keeps the label but leaves out the duration.
            string[] parts = new string[6];
            if (useClipName)
            {
                parts[0] = outputFolder;
                parts[1] = Module1.gm<string>(170016748u);
                parts[2] = AppState.Clips[clipIndex].SourcePath;
                parts[3] = Module1.gm<string>(3253823649u);
                parts[4] = label;
                parts[5] = fileSuffix;
            }
            else
            {
                parts[0] = outputFolder;
                parts[1] = Module1.gn<string>(1271874158u);
                parts[2] = baseName;
                parts[3] = Module1.gk<string>(2017470508u);
                parts[4] = label;
                parts[5] = fileSuffix;
            }
            path = JoinStrings(parts);
        }

        if (FeatureFlags.ItsOwnFolder)
        {
            try
            {
                string folderName = GetFileNameWithoutExtension(path);
                string parentFolder = GetDirectoryName(path);

                // Outside short mode, or when trimming, the folder is named after the short-form
                // file name, so the label and duration stay out of it; a trimmed name is cut at
                // five characters from its end.
                if (!shortName || trimFolderName)
                {
                    string sourceName;
                    if (useClipName)
                    {
                        sourceName = CombineText(outputFolder, Module1.gj<string>(7697701u), AppState.Clips[clipIndex].SourcePath);
                    }
                    else
                    {
                        sourceName = ConcatFour(outputFolder, Module1.gn<string>(1271874158u), baseName, fileSuffix);
                    }
                    folderName = GetFileNameWithoutExtension(sourceName);
                    if (trimFolderName)
                    {
                        folderName = RemoveFrom(folderName, GetLength(folderName) - 5);
                    }
                }

                DirectoryInfo folder = CreateDirectoryInfo(CombineText(parentFolder, Module1.gn<string>(1271874158u), folderName));
                // If a file already sits at the folder's path, up to two other folder paths are
                // tried in turn, so the folder does not collide with that file.
                if (FileExists(GetFullName(folder)))
                {
                    folder = CreateDirectoryInfo(CombineText(parentFolder, Module1.gm<string>(170016748u), GetFileNameWithoutExtension(folderName)));
                }
                if (FileExists(GetFullName(folder)))
                {
                    folder = CreateDirectoryInfo(ConcatFour(parentFolder, Module1.gj<string>(7697701u), folderName, Module1.gm<string>(1482896746u)));
                }

                if (!DirectoryExists(folder))
                {
                    // An IOException from creating the folder is ignored, and the path is still
                    // moved into the folder.
                    try
                    {
                        CreateDirectory(folder);
                    }
                    catch (IOException)
                    {
                    }
                }

                // The path is set only at the end of the try block, so on any earlier exception
                // the unmoved path is kept, and the error is shown and logged instead.
                path = CombineText(GetFullName(folder), Module1.gj<string>(7697701u), GetFileName(path));
                folder = null;
            }
            catch (Exception ex)
            {
                ShowMessage(DescribeError(ex));
                Logger.Log(Module1.gj<string>(975313620u), 2);
                ShowMessage(Module1.gm<string>(122012613u));
            }
        }

        string lastExisting = path;
        // Numbering runs only if the path exists and SkipExisting is off; otherwise the path is
        // returned as it is.
        if (FeatureFlags.IncrementalFilenames && !FeatureFlags.SkipExisting && FileExists(path))
        {
            string name = GetFileNameWithoutExtension(path);
            string directory = GetDirectoryName(path);
            string extension = GetFileExtension(path);
            int counter = 1;
            string number = PadWithZeros(counter, 3);

            string[] first = new string[5];
            first[0] = CombinePaths(directory, name);
            first[1] = Module1.gm<string>(1569891497u);
            first[2] = number;
            first[3] = Module1.gm<string>(384189480u);
            first[4] = extension;
            string candidate = JoinStrings(first);

            // Example: if the path and its variants 001 and 002 exist but 003 does not, candidate
            // ends as 003 and lastExisting as 002. If 001 does not exist, lastExisting stays the
            // unnumbered path.
            while (FileExists(candidate))
            {
                lastExisting = candidate;
                counter++;
                number = PadWithZeros(counter, 3);

                string[] next = new string[5];
                next[0] = CombinePaths(directory, name);
                next[1] = Module1.gj<string>(3125088624u);
                next[2] = number;
                next[3] = Module1.gm<string>(384189480u);
                next[4] = extension;
                candidate = JoinStrings(next);

                // Once counter reaches 999 the loop stops without checking whether variant 999
                // exists, so it is returned either way.
                if (counter >= 999)
                {
                    break;
                }
            }

            path = keepLastExisting ? lastExisting : candidate;
        }

        return path;
    }

    /// <summary>
    /// Prepends the fill string until the text reaches width; a number already that long or longer,
    /// such as 1234 for width 3, comes back unchanged.
    /// </summary>
    public static string PadWithZeros(int value, int width)
    {
        string text = value.ToString();
        while (text.Length < width)
        {
            text = Module1.gk<string>(2096531280u) + text;
        }
        return text;
    }

    /// <summary>
    /// Inserts a prefix at position 0, then appends until the length reaches
    /// PlaybackState2.BufferSize; it never shortens the text, so text already that long only gains
    /// the prefix.
    /// </summary>
    public static string TrimToMaxLength(string text)
    {
        text = InsertAt(text, 0, Module1.gk<string>(2639780983u));
        while (GetLength(text) < PlaybackState2.BufferSize)
        {
            text = CombineText(text, Module1.gn<string>(3700618238u));
        }
        return text;
    }
}
