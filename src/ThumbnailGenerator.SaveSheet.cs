/*
 * Saves a rendered thumbnail sheet as up to two image files and writes optional side files next to
 * them. SaveThumbnail first picks the output folder and base name from the source path, the clip's
 * Progress mode and FeatureFlags, then asks ResolveEntryPath for each file's path. After each
 * image is saved, it is announced on the pipe if one is connected, and a marker, a serialized
 * VTXBean and a size tag are appended to it. The VTT, XML and TXT files are written only when
 * register is set and a clip index is given. The result reports a written sheet, a read-only
 * target that was kept, or a failure.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

public partial class ThumbnailGenerator
{
	/// <summary>
	/// A negative clipIndex means no clip entry. register stores the resolved path in the clip and
	/// enables the side files. A null bean is replaced by one holding only sourceFile.
	/// </summary>
	public static ThumbnailResult SaveThumbnail(ref Bitmap bitmap, string sourceFile, int clipIndex, bool register, int number, double position, bool withSuffix, bool secondary = false, VideoThumbnailsMaker.Beans.VTXBean bean = null)
	{
		WriteBitmapMetadata(ref bitmap);
		// The codec and the quality parameter are used only by saves with FormatID 1; the other
		// formats save through ImageFormat without parameters.
		ImageCodecInfo codec = FindImageCodec(GetJpegFormat());
		System.Drawing.Imaging.Encoder qualityEncoder = System.Drawing.Imaging.Encoder.Quality;
		EncoderParameters encoderParams = CreateEncoderParameters(1);
		long quality = FeatureFlags.JpegQuality;
		EncoderParameter qualityParam = CreateEncoderParameter(qualityEncoder, quality);
		GetEncoderParams(encoderParams)[0] = qualityParam;
		string paddedNumber = PadWithZeros(number, 4);
		FileInfo fileInfo = CreateFileInfo(sourceFile);
		string baseName = GetName(fileInfo);
		// By default the output goes to the source file's own directory.
		string folder = GetDirectoryName(fileInfo);
		fileInfo = null;

		if (StringsDiffer(FeatureFlags.OutputPath, "") && FeatureFlags.OutputToYourFolder)
		{
			folder = FeatureFlags.OutputPath;
			if (FeatureFlags.PreserveFS)
			{
				try
				{
					// root is the source's directory, and only the part after its first two
					// characters is joined onto OutputPath, so "D:\Videos\Set" contributes
					// "\Videos\Set".
					string root = GetDirectoryName(sourceFile);
					// Drops the first two characters of the source root from the mirrored folder.
					// For a root like "C:\", this keeps only "\" under OutputPath, so outputs are
					// grouped by drive.
					folder = CombineText(FeatureFlags.OutputPath, SubstringOf(root, 2, GetLength(root) - 2));
					DirectoryInfo folderInfo = CreateDirectoryInfo(folder);
					if (!DirectoryExists(folderInfo))
					{
						CreateDirectory(folderInfo);
					}
					root = null;
					folderInfo = null;
				}
				catch (Exception)
				{
					// On failure folder keeps whatever it was last set to and the save still goes
					// ahead; a folder that really is unusable then fails in the outer handlers.
					if (folder != null)
					{
						Logger.Log(CombineText(Module1.gn<string>(805097754u), folder, Module1.gm<string>(1379457136u)), 2);
						ShowMessage(CombineText(Module1.gn<string>(805097754u), folder, Module1.gk<string>(2586073207u)));
					}
					else
					{
						Logger.Log(Module1.gm<string>(2746442167u), 2);
						ShowMessage(Module1.gk<string>(2490833166u));
					}
				}
			}
		}

		// The Progress checks are separate ifs, but each tests a different value, so at most one
		// rewrites baseName.
		if (clipIndex >= 0)
		{
			// The same naming as ResolveOutputFile and ResolveOutputPath, which look the sheet up.
			if (AppState.Clips[clipIndex].Progress == 1)
			{
				baseName = AppState.Clips[clipIndex].SourcePath;
			}
			if (AppState.Clips[clipIndex].Progress == 2)
			{
				DirectoryInfo directory = CreateDirectoryInfo(sourceFile);
				if (StringsDiffer(GetName(GetParent(directory)), ""))
				{
					// The name of the directory holding the source file is prefixed to the base
					// name; when that name is empty, the first character of the root's name is
					// used instead.
					baseName = CombineText(GetName(GetParent(directory)), Module1.gl<string>(780885790u), baseName);
				}
				else
				{
					char initial = GetCharAt(GetName(GetRoot(directory)), 0);
					baseName = string.Concat(initial.ToString(), Module1.gn<string>(1947964774u), baseName);
				}
				directory = null;
			}
			if (AppState.Clips[clipIndex].Progress == 4)
			{
				try
				{
					baseName = Path.GetFileNameWithoutExtension(baseName);
				}
				catch
				{
				}
			}
		}

		string outputPath = null;
		bool keptExisting = false;
		bool readOnly = false;
		string extension;
		try
		{
			// This default extension applies to FormatID 1 and any other value. For a FormatID
			// outside 1 to 4 no image is saved, but paths are still resolved and the trailer is
			// still appended.
			extension = Module1.gm<string>(4220444650u);
			if (FeatureFlags.FormatID == 2)
			{
				extension = Module1.gk<string>(149200359u);
			}
			else if (FeatureFlags.FormatID == 3)
			{
				extension = Module1.gm<string>(3670494710u);
			}
			else if (FeatureFlags.FormatID == 4)
			{
				extension = Module1.gj<string>(2663259621u);
			}

			if (FeatureFlags.RemoveVideoExt && ContainsEntry(Path.GetExtension(baseName)))
			{
				// ChangeExtension with "" keeps the dot, so "clip.mp4" becomes "clip." and the
				// next step trims it to "clip".
				baseName = Path.ChangeExtension(baseName, "");
				if (baseName.Length > 0)
				{
					baseName = baseName.Remove(baseName.Length - 1, 1);
				}
			}
			// secondary picks which of the two suffixes is appended, so two sheets for the same
			// source do not collide.
			if (withSuffix)
			{
				if (secondary)
				{
					baseName += Module1.gl<string>(3445969272u);
				}
				else
				{
					baseName += Module1.gn<string>(945645245u);
				}
			}

			outputPath = ResolveEntryPath(extension, register, clipIndex, folder, baseName, paddedNumber, position, secondary, false);
			// Each output kind overwrites the clip's stored path, so after both image kinds the
			// clip keeps the VtxExt path.
			if (register && clipIndex >= 0)
			{
				AppState.Clips[clipIndex].ExtraInfo = outputPath;
			}
			if (FeatureFlags.ClassicOutput)
			{
				PlaybackState2.TitleText = outputPath;
			}
			readOnly = false;
			if (FeatureFlags.ClassicOutput)
			{
				// Only an existing file with the read-only attribute counts; a missing file is
				// simply created by the save.
				if (File.Exists(outputPath) && new FileInfo(outputPath).IsReadOnly)
				{
					readOnly = true;
					if (FeatureFlags.CombineInOne)
					{
						PlaybackState2.ThumbnailSizes[AppState.Clips[clipIndex].Ordinal] = ImageSizer.GetImageSize(outputPath);
						// When CombineInOne is set, the sheet is still saved as PNG to the read-only
						// path whatever the configured format. That save will typically raise
						// ExternalException, which is caught below and returns ReadOnly.
						bitmap.Save(outputPath, ImageFormat.Png);
					}
					else
					{
						// The read-only file is left untouched and the method ends by returning
						// ReadOnly, but only after the VtxExt and side-file steps have run.
						keptExisting = true;
						Logger.Log(Module1.gn<string>(1136031165u) + (outputPath ?? "") + Module1.gm<string>(1379457136u), 2);
						Console.WriteLine(Module1.gn<string>(1136031165u) + (outputPath ?? "") + Module1.gn<string>(129007138u));
					}
				}
				else if (FeatureFlags.FormatID == 1)
				{
					bitmap.Save(outputPath, codec, encoderParams);
				}
				else if (FeatureFlags.FormatID == 2)
				{
					bitmap.Save(outputPath, ImageFormat.Bmp);
				}
				else if (FeatureFlags.FormatID == 3)
				{
					bitmap.Save(outputPath, ImageFormat.Png);
				}
				else if (FeatureFlags.FormatID == 4)
				{
					bitmap.Save(outputPath, ImageFormat.Tiff);
				}

				// Read-only and written files are announced with different prefixes.
				// WaitForPipeDrain blocks until the reader has consumed the line, so a stalled
				// reader stalls the save.
				if (PlaybackState2.IsPipeConnected)
				{
					if (readOnly)
					{
						PlaybackState2.PipeWriter.WriteLine(Module1.gn<string>(4014424106u) + outputPath);
					}
					else
					{
						PlaybackState2.PipeWriter.WriteLine(Module1.gm<string>(3296392107u) + outputPath);
					}
					PlaybackState2.PipeWriter.Flush();
					PlaybackState2.Pipe.WaitForPipeDrain();
				}

				if (!readOnly)
				{
					try
					{
						FileStream stream = File.OpenWrite(outputPath);
						try
						{
							// The file ends up as image bytes, then the marker, then the
							// serialized bean, then a tag giving the bean's size, all appended
							// after the encoded image.
							stream.Seek(0L, SeekOrigin.End);
							// Only the first eight characters of the marker string are encoded, so
							// its final "@" is not written.
							byte[] markerBytes = Encoding.UTF8.GetBytes("@L_FP_V2@".ToCharArray(), 0, 8);
							stream.Write(markerBytes, 0, markerBytes.Length);
							if (bean == null)
							{
								// A bean created here is reused by the VtxExt step, because the
								// parameter itself is reassigned.
								bean = new VideoThumbnailsMaker.Beans.VTXBean();
								bean.collection.Add(sourceFile);
							}
							int beanSize = bean.AppendBeanToStream(stream);
							// A bean size of 120 gives the tag "@S120@".
							string sizeTag = "@S" + beanSize.ToString() + "@";
							byte[] sizeBytes = Encoding.UTF8.GetBytes(sizeTag.ToCharArray(), 0, sizeTag.Length);
							stream.Write(sizeBytes, 0, sizeBytes.Length);
							stream.Close();
							Logger.Log(Module1.gm<string>(1423883429u), 2);
						}
						finally
						{
							if (stream != null)
							{
								stream.Dispose();
							}
						}
					}
					catch
					{
						// Any failure while appending is logged with this fixed text and
						// swallowed, so the saved image stays and the method carries on.
						Logger.Log("Vtx greater than 4GB", 2);
					}
				}
			}

			if (FeatureFlags.VtxExt)
			{
				extension = Module1.gk<string>(1865352532u);
				outputPath = ResolveEntryPath(extension, register, clipIndex, folder, baseName, paddedNumber, position, secondary, false);
				PlaybackState2.TitleText = outputPath;
				if (register && clipIndex >= 0)
				{
					AppState.Clips[clipIndex].ExtraInfo = outputPath;
				}
				readOnly = false;
				// Unlike the classic path, a read-only target here is always kept, even with
				// CombineInOne, and only its size is recorded.
				if (File.Exists(outputPath) && new FileInfo(outputPath).IsReadOnly)
				{
					readOnly = true;
					if (FeatureFlags.CombineInOne)
					{
						PlaybackState2.ThumbnailSizes[AppState.Clips[clipIndex].Ordinal] = ImageSizer.GetImageSize(outputPath);
					}
					keptExisting = true;
				}

				if (readOnly)
				{
					Logger.Log(Module1.gk<string>(2290345758u) + (outputPath ?? "") + Module1.gl<string>(3578147546u), 2);
					Console.WriteLine(Module1.gn<string>(1136031165u) + (outputPath ?? "") + Module1.gm<string>(1379457136u));
				}
				else if (FeatureFlags.FormatID == 1)
				{
					bitmap.Save(outputPath, codec, encoderParams);
				}
				else if (FeatureFlags.FormatID == 2)
				{
					bitmap.Save(outputPath, ImageFormat.Bmp);
				}
				else if (FeatureFlags.FormatID == 3)
				{
					bitmap.Save(outputPath, ImageFormat.Png);
				}
				else if (FeatureFlags.FormatID == 4)
				{
					bitmap.Save(outputPath, ImageFormat.Tiff);
				}

				if (PlaybackState2.IsPipeConnected)
				{
					if (readOnly)
					{
						PlaybackState2.PipeWriter.WriteLine(Module1.gl<string>(739243496u) + outputPath);
					}
					else
					{
						PlaybackState2.PipeWriter.WriteLine(Module1.gn<string>(2369276347u) + outputPath);
					}
					PlaybackState2.PipeWriter.Flush();
					PlaybackState2.Pipe.WaitForPipeDrain();
				}

				if (!readOnly)
				{
					try
					{
						FileStream stream = File.OpenWrite(outputPath);
						try
						{
							stream.Seek(0L, SeekOrigin.End);
							byte[] markerBytes = Encoding.UTF8.GetBytes("@L_FP_V2@".ToCharArray(), 0, 8);
							stream.Write(markerBytes, 0, markerBytes.Length);
							if (bean == null)
							{
								bean = new VideoThumbnailsMaker.Beans.VTXBean();
								bean.collection.Add(sourceFile);
							}
							int beanSize = bean.AppendBeanToStream(stream);
							// This trailer uses "~W" and "~" around the size, so 120 gives
							// "~W120~".
							string sizeTag = "~W" + beanSize.ToString() + "~";
							byte[] sizeBytes = Encoding.UTF8.GetBytes(sizeTag.ToCharArray(), 0, sizeTag.Length);
							stream.Write(sizeBytes, 0, sizeBytes.Length);
							stream.Close();
							Logger.Log(Module1.gn<string>(3140670223u), 2);
						}
						finally
						{
							if (stream != null)
							{
								stream.Dispose();
							}
						}
					}
					catch
					{
						Logger.Log("Vxt greater than 4GB", 2);
					}
				}
			}

			// Each playlist entry is rewritten in place before the report is written from
			// PlaybackState2.
			if (FeatureFlags.VttFile && clipIndex != -1 && PlaybackState2.PlaylistEntries.Count > 0 && register)
			{
				CaptureRegion region = default(CaptureRegion);
				// CaptureRegion is a class, so region is the list's own entry and the title and
				// caption edits stay in PlaylistEntries for the report.
				for (int index = 0; index < PlaybackState2.PlaylistEntries.Count; index++)
				{
					region = PlaybackState2.PlaylistEntries[index];
					if (index == 0)
					{
						region.Title = Module1.gl<string>(2714193866u);
					}
					else
					{
						// The title is the previous entry's timecode after its suffix was
						// appended; with timecodes T0 and T1, entry 1 gets the title T0 plus the
						// suffix.
						region.Title = PlaybackState2.PlaylistEntries[index - 1].Timecode;
					}
					region.Timecode += Module1.gk<string>(2317866939u);
					// outputPath still holds the last image path here, the VtxExt one when that
					// kind is enabled.
					region.Caption = Path.GetFileName(outputPath);
					if (FeatureFlags.VttCaption != null && FeatureFlags.VttCaption != "")
					{
						region.Caption = FeatureFlags.VttCaption + Path.GetFileName(outputPath);
					}
				}
				extension = Module1.gl<string>(2746010188u);
				outputPath = ResolveEntryPath(extension, register, clipIndex, folder, baseName, paddedNumber, position, secondary, false);
				WriteRectangleReport(sourceFile, outputPath);
			}

			if (FeatureFlags.XmlFile && clipIndex != -1 && register)
			{
				extension = Module1.gm<string>(2554815192u);
				outputPath = ResolveEntryPath(extension, register, clipIndex, folder, baseName, paddedNumber, position, secondary, false);
				WriteMetadataFile(sourceFile, outputPath);
			}

			if (FeatureFlags.TxtFile && clipIndex != -1 && register)
			{
				extension = Module1.gn<string>(3914416348u);
				outputPath = ResolveEntryPath(extension, register, clipIndex, folder, baseName, paddedNumber, position, secondary, false);
				WriteMetadataLegacy(sourceFile, outputPath);
			}

			// Only the last resolved path is recorded: the TXT, XML or VTT path if one was
			// written, otherwise the last image path.
			PlaybackState2.RecentFiles.Add(outputPath);
			outputPath = null;
			extension = null;
			// Returning here skips the disposal of the encoder objects below.
			if (keptExisting)
			{
				return ThumbnailResult.ReadOnly;
			}
		}
		catch (PathTooLongException)
		{
			if (outputPath != null)
			{
				Logger.Log(Module1.gj<string>(4032284989u) + outputPath + Module1.gn<string>(129007138u), 2);
				Console.WriteLine(Module1.gl<string>(425993262u) + outputPath + Module1.gj<string>(637217841u));
			}
			else
			{
				Logger.Log(Module1.gl<string>(4219268885u), 2);
				Console.WriteLine(Module1.gj<string>(2422245092u));
			}
			return ThumbnailResult.False;
		}
		catch (System.Runtime.InteropServices.ExternalException)
		{
			// Any ExternalException is reported as ReadOnly, including one from the deliberate PNG
			// save to a read-only path and one from any other GDI+ save failure.
			return ThumbnailResult.ReadOnly;
		}
		catch (Exception)
		{
			// The folder is named only when output was redirected, since otherwise it is just the
			// source's directory.
			if (FeatureFlags.OutputToYourFolder)
			{
				if (folder != null)
				{
					Logger.Log(Module1.gk<string>(629235947u) + folder + Module1.gk<string>(2586073207u), 2);
					Console.WriteLine(Module1.gl<string>(3259984326u) + folder + Module1.gj<string>(637217841u));
				}
				else
				{
					Logger.Log(Module1.gn<string>(1497985013u), 2);
					Console.WriteLine(Module1.gj<string>(4245803246u));
				}
			}
			if (sourceFile != null)
			{
				Logger.Log(Module1.gm<string>(833750259u) + sourceFile + Module1.gn<string>(129007138u), 2);
				Console.WriteLine(Module1.gj<string>(2100610954u) + sourceFile + Module1.gn<string>(129007138u));
			}
			else
			{
				Logger.Log(Module1.gm<string>(4018473714u), 2);
				Console.WriteLine(Module1.gm<string>(4018473714u));
			}
			return ThumbnailResult.False;
		}

		baseName = null;
		qualityEncoder = null;
		// The encoder objects are released only on this successful path.
		qualityParam.Dispose();
		folder = null;
		paddedNumber = null;
		codec = null;
		encoderParams.Dispose();
		return ThumbnailResult.True;
	}
}
