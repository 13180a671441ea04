public partial class ThumbnailGenerator {
    public static string ResolveOutputPath(string path, int index, bool flag, int size, double position, bool option, bool alternate = false) {
        string counter = PadWithZeros(-1, 4);
        System.IO.FileInfo fileInfo = CreateFileInfo(path);
        string baseName = GetName(fileInfo);
        string outputDir = GetDirectoryName(fileInfo);
        fileInfo = null;
        if (FeatureFlags.OutputToYourFolder && StringsDiffer(FeatureFlags.OutputPath, "")) {
            if (FeatureFlags.PreserveFS) {
                try {
                    string sourceDir = GetDirectoryName(path);
                    outputDir = CombineText(FeatureFlags.OutputPath, SubstringOf(sourceDir, 2, GetLength(sourceDir) - 2));
                    System.IO.DirectoryInfo targetDir = CreateDirectoryInfo(outputDir);
                    if (!DirectoryExists(targetDir)) {
                        CreateDirectory(targetDir);
                    }
                } catch (System.Exception) {
                    if (outputDir != null) {
                        Logger.Log(CombineText(Module1.gj<string>(2472654924u), outputDir, Module1.gn<string>(129007138u)), 2);
                    }
                    Logger.Log(Module1.gl<string>(722166132u), 2);
                    ShowMessage(Module1.gl<string>(722166132u));
                }
            } else {
                outputDir = FeatureFlags.OutputPath;
            }
        }
        if (index >= 0) {
            if (AppState.Clips[index].Progress == 1) {
                baseName = AppState.Clips[index].SourcePath;
            }
            if (AppState.Clips[index].Progress == 2) {
                System.IO.DirectoryInfo clipDir = CreateDirectoryInfo(path);
                if (!StringsDiffer(GetName(GetParent(clipDir)), "")) {
                    char driveLetter = GetCharAt(GetName(GetRoot(clipDir)), 0);
                    baseName = string.Concat(driveLetter.ToString(), Module1.gn<string>(1947964774u), baseName);
                } else {
                    baseName = CombineText(GetName(GetParent(clipDir)), Module1.gl<string>(780885790u), baseName);
                }
                clipDir = null;
            }
            if (AppState.Clips[index].Progress == 4) {
                try {
                    baseName = System.IO.Path.GetFileNameWithoutExtension(baseName);
                } catch {
                }
            }
        }
        try {
            string suffix = Module1.gj<string>(3733564411u);
            if (FeatureFlags.FormatID == 2) {
                suffix = Module1.gm<string>(1498676384u);
            } else if (FeatureFlags.FormatID == 3) {
                suffix = Module1.gj<string>(3021555455u);
            } else if (FeatureFlags.FormatID == 4) {
                suffix = Module1.gn<string>(1414663598u);
            }
            if (FeatureFlags.RemoveVideoExt && ContainsEntry(System.IO.Path.GetExtension(baseName))) {
                baseName = System.IO.Path.ChangeExtension(baseName, "");
                if (baseName.Length > 0) {
                    baseName = baseName.Remove(baseName.Length - 1, 1);
                }
            }
            string resolved = ResolveEntryPath(suffix, flag, index, outputDir, baseName, counter, position, false, alternate);
            if (FeatureFlags.ClassicOutput) {
                return resolved;
            }
            if (FeatureFlags.VtxExt) {
                suffix = Module1.gn<string>(540909715u);
                resolved = ResolveEntryPath(suffix, flag, index, outputDir, baseName, counter, position, false, alternate);
                return resolved;
            }
            if (FeatureFlags.AnimatedGif) {
                return resolved;
            }
        } catch (System.Exception) {
            if (FeatureFlags.OutputToYourFolder) {
                if (outputDir != null) {
                    Logger.Log(Module1.gl<string>(3259984326u) + outputDir + Module1.gn<string>(129007138u), 2);
                    System.Console.WriteLine(Module1.gn<string>(357580542u) + outputDir + Module1.gk<string>(2586073207u));
                }
                Logger.Log(Module1.gm<string>(3680838671u), 2);
                System.Console.WriteLine(Module1.gn<string>(1497985013u));
            } else {
                if (path != null) {
                    Logger.Log(Module1.gj<string>(2100610954u) + path + Module1.gl<string>(3578147546u), 2);
                    System.Console.WriteLine(Module1.gk<string>(1883699986u) + path + Module1.gn<string>(129007138u));
                }
                Logger.Log(Module1.gm<string>(4018473714u), 2);
                System.Console.WriteLine(Module1.gk<string>(1813812941u));
            }
            return null;
        }
        return null;
    }

    public static void ReportEntry(string path, int index) {
        FileEntry entry = BuildResolvedFile(path, index, true, -1, -1d, false);
        if (entry == null) {
            return;
        }
        if (PlaybackState2.IsPipeConnected) {
            if (entry.Extension != null) {
                WriteTextLine(PlaybackState2.PipeWriter, CombineText(Module1.gl<string>(3981933760u), entry.Extension));
            }
            if (entry.Name != null) {
                WriteTextLine(PlaybackState2.PipeWriter, CombineText(Module1.gj<string>(2812619910u), entry.Name));
            }
            if (entry.Directory != null) {
                WriteTextLine(PlaybackState2.PipeWriter, CombineText(Module1.gn<string>(890881718u), entry.Directory));
            }
            FlushWriter(PlaybackState2.PipeWriter);
            WaitForPipeDrain(PlaybackState2.Pipe);
        }
        if (entry.Extension != null) {
            Logger.Log(CombineText(Module1.gk<string>(1944413304u), entry.Extension, Module1.gk<string>(2586073207u)), 2);
        }
        if (entry.Name != null) {
            Logger.Log(CombineText(Module1.gk<string>(2500006893u), entry.Name, Module1.gn<string>(129007138u)), 2);
        }
        if (entry.Directory != null) {
            Logger.Log(CombineText(Module1.gn<string>(336079401u), entry.Directory, Module1.gl<string>(3578147546u)), 2);
        }
        if (!FeatureFlags.ClassicOutput && !FeatureFlags.VtxExt) {
            AppState.Clips[index].Tag = entry.Extension;
        }
    }

    public static FileEntry BuildResolvedFile(string path, int index, bool flag, int size, double position, bool option) {
        string entryName = null;
        string secondaryPath = null;
        string primaryPath = null;
        FileEntry result = null;
        string counter = PadWithZeros(-1, 4);
        System.IO.FileInfo fileInfo = CreateFileInfo(path);
        string baseName = GetName(fileInfo);
        string outputDir = GetDirectoryName(fileInfo);
        fileInfo = null;
        if (FeatureFlags.OutputToYourFolder && StringsDiffer(FeatureFlags.OutputPath, "")) {
            if (FeatureFlags.PreserveFS) {
                try {
                    string sourceDir = GetDirectoryName(path);
                    outputDir = CombineText(FeatureFlags.OutputPath, SubstringOf(sourceDir, 2, GetLength(sourceDir) - 2));
                    System.IO.DirectoryInfo targetDir = CreateDirectoryInfo(outputDir);
                    if (!DirectoryExists(targetDir)) {
                        CreateDirectory(targetDir);
                    }
                } catch (System.Exception) {
                    if (outputDir != null) {
                        Logger.Log(CombineText(Module1.gl<string>(2195424829u), outputDir, Module1.gm<string>(1379457136u)), 2);
                        ShowMessage(CombineText(Module1.gl<string>(2195424829u), outputDir, Module1.gn<string>(129007138u)));
                    }
                    Logger.Log(Module1.gm<string>(2918573834u), 2);
                    ShowMessage(Module1.gn<string>(1838437720u));
                }
            } else {
                outputDir = FeatureFlags.OutputPath;
            }
        }
        if (index >= 0) {
            if (AppState.Clips[index].Progress == 1) {
                baseName = AppState.Clips[index].SourcePath;
            }
            if (AppState.Clips[index].Progress == 2) {
                System.IO.DirectoryInfo clipDir = CreateDirectoryInfo(path);
                if (!StringsDiffer(GetName(GetParent(clipDir)), "")) {
                    char driveLetter = GetCharAt(GetName(GetRoot(clipDir)), 0);
                    baseName = string.Concat(driveLetter.ToString(), Module1.gm<string>(2647245620u), baseName);
                } else {
                    baseName = CombineText(GetName(GetParent(clipDir)), Module1.gl<string>(780885790u), baseName);
                }
                clipDir = null;
            }
            if (AppState.Clips[index].Progress == 4) {
                try {
                    baseName = System.IO.Path.GetFileNameWithoutExtension(baseName);
                } catch {
                }
            }
        }
        try {
            string format = Module1.gn<string>(3962123128u);
            if (FeatureFlags.FormatID == 2) {
                format = Module1.gl<string>(2097519370u);
            } else if (FeatureFlags.FormatID == 3) {
                format = Module1.gk<string>(1534264761u);
            } else if (FeatureFlags.FormatID == 4) {
                format = Module1.gn<string>(1414663598u);
            }
            if (FeatureFlags.RemoveVideoExt && ContainsEntry(System.IO.Path.GetExtension(baseName))) {
                baseName = System.IO.Path.ChangeExtension(baseName, "");
                if (baseName.Length > 0) {
                    baseName = baseName.Remove(baseName.Length - 1, 1);
                }
            }
            string resolved = ResolveEntryPath(format, flag, index, outputDir, baseName, counter, position, false, false);
            if (FeatureFlags.ClassicOutput) {
                primaryPath = resolved;
            }
            if (FeatureFlags.VtxExt) {
                format = Module1.gn<string>(540909715u);
                resolved = ResolveEntryPath(format, flag, index, outputDir, baseName, counter, position, false, false);
                secondaryPath = resolved;
            }
            if (FeatureFlags.AnimatedGif) {
                entryName = ResolveName(path, index);
            }
            result = new FileEntry(secondaryPath, primaryPath, entryName);
        } catch (System.Exception) {
            if (FeatureFlags.OutputToYourFolder) {
                if (outputDir != null) {
                    Logger.Log(Module1.gn<string>(357580542u) + outputDir + Module1.gj<string>(637217841u), 2);
                    System.Console.WriteLine(Module1.gj<string>(2635763349u) + outputDir + Module1.gj<string>(637217841u));
                }
                Logger.Log(Module1.gl<string>(438275727u), 2);
                System.Console.WriteLine(Module1.gk<string>(960323718u));
            } else {
                if (path != null) {
                    Logger.Log(Module1.gn<string>(1231334425u) + path + Module1.gj<string>(637217841u), 2);
                    System.Console.WriteLine(Module1.gl<string>(2445042419u) + path + Module1.gk<string>(2586073207u));
                }
                Logger.Log(Module1.gn<string>(219495600u), 2);
                System.Console.WriteLine(Module1.gl<string>(1975167068u));
            }
            result = null;
        }
        return result;
    }
}
