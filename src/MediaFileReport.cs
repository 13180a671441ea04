/*
 * Gathers details about one media file into six string fields and writes them to a StreamWriter in
 * four layouts. LoadMediaInfo and CollectInfo fill the fields from FileInfo and from
 * PlaybackState2.FrameAnalyzer queries. Every analyzer query only runs when
 * PlaybackState2.GetCachedFrameCount returned more than zero. LoadMediaInfo obeys the
 * PlaybackState2.Details* switches and leaves disabled fields null, while CollectInfo always fills
 * name and size and starts the others at a placeholder. The Write* methods then read the shared
 * fields, and WriteSummary also rewrites some of them, so fill before writing and call
 * WriteSummary at most once per fill.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

public class MediaFileReport
{
	/// <summary>
	/// These six fields are the only state the writers read. WriteSummary and WriteCompact treat
	/// null as "not collected" and skip it, while WriteGeneral and WriteFull write every field.
	/// </summary>
	public string FileName;
	public string FileSize;
	public string Resolution;
	public string Duration;
	public string VideoDetails;
	public string AudioDetails;

	/// <summary>
	/// Leaves every field null, so WriteSummary and WriteCompact output nothing for them until a
	/// fill method or direct assignment runs.
	/// </summary>
	public MediaFileReport()
	{
	}

	/// <summary>
	/// Stores the six values exactly as given, with no checks, so null arguments become skipped
	/// fields in WriteSummary and WriteCompact.
	/// </summary>
	public MediaFileReport(string fileName, string fileSize, string resolution, string duration, string videoDetails, string audioDetails)
	{
		this.VideoDetails = videoDetails;
		this.FileName = fileName;
		this.FileSize = fileSize;
		this.Resolution = resolution;
		this.Duration = duration;
		this.AudioDetails = audioDetails;
	}

	/// <summary>
	/// Builds one line by concatenating the non-null fields in fixed order, each except
	/// AudioDetails followed by a looked-up separator. FileName, Resolution, Duration and
	/// VideoDetails are overwritten with that separator appended, so a second call appends it
	/// again.
	/// </summary>
	public void WriteSummary(StreamWriter sw)
	{
		string code = string.Empty;
		// The ternary guards Normalize, which would throw on null; FormKD folds compatibility
		// characters before the size goes into the line.
		string size = (this.FileSize != null) ? NormalizeText(this.FileSize, NormalizationForm.FormKD) : null;
		if (this.FileName != null)
		{
			this.FileName = AppendText(this.FileName, Module1.gj<string>(3868815342u));
			code = AppendText(code, this.FileName);
		}
		if (this.FileSize != null)
		{
			// The separator goes onto the local normalized copy, so unlike the other fields
			// FileSize itself is left unchanged.
			code = AppendText(code, size = AppendText(size, Module1.gl<string>(3427380111u)));
		}
		if (this.Resolution != null)
		{
			this.Resolution = AppendText(this.Resolution, Module1.gk<string>(2101200262u));
			code = AppendText(code, this.Resolution);
		}
		if (this.Duration != null)
		{
			this.Duration = AppendText(this.Duration, Module1.gk<string>(2101200262u));
			code = AppendText(code, this.Duration);
		}
		if (this.VideoDetails != null)
		{
			this.VideoDetails = AppendText(this.VideoDetails, Module1.gm<string>(3447446287u));
			code = AppendText(code, this.VideoDetails);
		}
		if (this.AudioDetails != null)
		{
			code = AppendText(code, this.AudioDetails);
		}
		// CompareText returns nonzero here when code is not empty. With every field null, nothing
		// is written, but the writer is still flushed below.
		if (CompareText(code, "") != 0)
		{
			// WriteLabeled passes the looked-up string as a composite format and code as argument
			// {0}, so braces inside that string decide where the line lands.
			WriteLabeled(sw, Module1.gk<string>(4229669163u), code);
		}
		FlushWriter(sw);
	}

	/// <summary>
	/// Writes every field between a looked-up prefix and suffix, one line each, then a closing
	/// line. JoinThree turns a null field into an empty middle, but null FileSize makes Normalize
	/// throw.
	/// </summary>
	public void WriteGeneral(StreamWriter sw)
	{
		try
		{
			WriteLabeled(sw, Module1.gm<string>(131301788u), JoinThree(Module1.gn<string>(2206235015u), this.FileName, Module1.gk<string>(3703272229u)));
			WriteLabeled(sw, Module1.gk<string>(4229669163u), JoinThree(Module1.gk<string>(993856743u), NormalizeText(this.FileSize, NormalizationForm.FormKD), Module1.gn<string>(127793838u)));
			// long.Parse needs FileSize to be a plain integer string, as CollectInfo's
			// FormatRawNumber result is meant to be. Any other text throws FormatException into
			// the catch block.
			WriteLabeled(sw, Module1.gm<string>(131301788u), JoinThree(Module1.gm<string>(3868773895u), NormalizeText(ThumbnailGenerator.FormatMegabytes(long.Parse(this.FileSize)), NormalizationForm.FormKD), Module1.gk<string>(1917233011u)));
			WriteLabeled(sw, Module1.gk<string>(4229669163u), JoinThree(Module1.gk<string>(793369335u), this.Resolution, Module1.gm<string>(1397645921u)));
			WriteLabeled(sw, Module1.gm<string>(131301788u), JoinThree(Module1.gm<string>(461391582u), this.Duration, Module1.gn<string>(2334800661u)));
			WriteLabeled(sw, Module1.gn<string>(73766462u), JoinThree(Module1.gj<string>(2421161426u), this.VideoDetails, Module1.gn<string>(1801499485u)));
			WriteLabeled(sw, Module1.gl<string>(4205592710u), JoinThree(Module1.gm<string>(760701230u), this.AudioDetails, Module1.gl<string>(3893287172u)));
			WriteLabeled(sw, Module1.gl<string>(4205592710u), Module1.gk<string>(1185170424u));
			FlushWriter(sw);
		}
		catch (Exception)
		{
			// The level 2 passed to Logger.Log is shared by every failure branch in this class;
			// the console gets a separate message.
			Logger.Log(Module1.gj<string>(2053700168u), 2);
			WriteConsole(Module1.gm<string>(1293013697u));
		}
	}

	/// <summary>
	/// Writes each non-null field on its own line, framed by FeatureFlags.TxtStart and TxtFinish
	/// when those are set.
	/// </summary>
	public void WriteCompact(StreamWriter sw)
	{
		string text = FeatureFlags.TxtStart;
		// Trimming before the comparison means a start text that is null, empty or only whitespace
		// writes no line.
		if (text != null && !IsEqualText("", TrimText(text)))
		{
			WriteLabeled(sw, Module1.gk<string>(4229669163u), text);
		}
		if (this.FileName != null)
		{
			WriteLabeled(sw, Module1.gj<string>(2148790357u), this.FileName);
		}
		if (this.FileSize != null)
		{
			WriteLabeled(sw, Module1.gn<string>(73766462u), NormalizeText(this.FileSize, NormalizationForm.FormKD));
		}
		if (this.Resolution != null)
		{
			WriteLabeled(sw, Module1.gn<string>(73766462u), this.Resolution);
		}
		if (this.Duration != null)
		{
			WriteLabeled(sw, Module1.gl<string>(4205592710u), this.Duration);
		}
		if (this.VideoDetails != null)
		{
			WriteLabeled(sw, Module1.gk<string>(4229669163u), this.VideoDetails);
		}
		if (this.AudioDetails != null)
		{
			WriteLabeled(sw, Module1.gl<string>(4205592710u), this.AudioDetails);
		}
		string text2 = FeatureFlags.TxtFinish;
		// Same rule as the start text: only a non-blank finish text is written.
		if (text2 != null && !IsEqualText("", TrimText(text2)))
		{
			WriteLabeled(sw, Module1.gm<string>(131301788u), text2);
		}
		FlushWriter(sw);
	}

	/// <summary>
	/// Works like WriteGeneral with different wrappers and two extra header lines. A null or
	/// non-integer FileSize throws and ends the output early without a flush.
	/// </summary>
	public void WriteFull(StreamWriter sw)
	{
		try
		{
			WriteLabeled(sw, Module1.gk<string>(4229669163u), Module1.gl<string>(568942204u));
			WriteLabeled(sw, Module1.gn<string>(73766462u), Module1.gj<string>(2947148397u));
			WriteLabeled(sw, Module1.gl<string>(4205592710u), JoinThree(Module1.gn<string>(220634549u), this.FileName, Module1.gl<string>(1294292827u)));
			WriteLabeled(sw, Module1.gj<string>(2148790357u), JoinThree(Module1.gm<string>(3165522375u), NormalizeText(this.FileSize, NormalizationForm.FormKD), Module1.gm<string>(934690732u)));
			WriteLabeled(sw, Module1.gl<string>(4205592710u), JoinThree(Module1.gk<string>(3530306002u), NormalizeText(ThumbnailGenerator.FormatMegabytes(long.Parse(this.FileSize)), NormalizationForm.FormKD), Module1.gn<string>(1737216662u)));
			WriteLabeled(sw, Module1.gm<string>(131301788u), JoinThree(Module1.gm<string>(1080698800u), this.Resolution, Module1.gl<string>(4049912289u)));
			WriteLabeled(sw, Module1.gm<string>(131301788u), JoinThree(Module1.gj<string>(615934120u), this.Duration, Module1.gj<string>(3133170382u)));
			WriteLabeled(sw, Module1.gj<string>(2148790357u), JoinThree(Module1.gm<string>(3840792461u), this.VideoDetails, Module1.gm<string>(3270154599u)));
			WriteLabeled(sw, Module1.gm<string>(131301788u), JoinThree(Module1.gm<string>(2692223225u), this.AudioDetails, Module1.gn<string>(1599131720u)));
			WriteLabeled(sw, Module1.gl<string>(4205592710u), Module1.gk<string>(3791506728u));
			FlushWriter(sw);
		}
		catch (Exception)
		{
			Logger.Log(Module1.gl<string>(1827800822u), 2);
			WriteConsole(Module1.gn<string>(2299075726u));
		}
	}

	/// <summary>
	/// Fills the fields for fileName according to the PlaybackState2.Details* switches. Each
	/// enabled field gets a looked-up prefix, and fields whose switch is off stay null.
	/// </summary>
	public void LoadMediaInfo(string fileName)
	{
		// Building the FileInfo comes before the reset, so if the path is rejected here the fields
		// keep their previous values.
		FileInfo fileInfo = GetFileInfo(fileName);
		// The reset makes sure a disabled or failed detail reads as null instead of a value left
		// over from an earlier file.
		this.FileName = null;
		this.FileSize = null;
		this.Resolution = null;
		this.Duration = null;
		this.VideoDetails = null;
		this.AudioDetails = null;
		// filesCount stays 0 if the frame count call throws, which silently skips every
		// analyzer-based block below. Name and size do not depend on it.
		int filesCount = 0;
		try
		{
			filesCount = PlaybackState2.GetCachedFrameCount(fileName);
		}
		catch (Exception)
		{
			Logger.Log(Module1.gn<string>(2096707961u), 2);
			WriteConsole(Module1.gm<string>(1418333843u));
		}
		if (PlaybackState2.DetailsFileName)
		{
			this.FileName = AppendText(Module1.gk<string>(1714236530u), GetFileName(fileInfo));
		}
		// Any of the three size switches enables the same auto-formatted size text.
		if (PlaybackState2.DetailsFileSizeGB || PlaybackState2.DetailsFileSize || PlaybackState2.DetailsFileSizeBytes)
		{
			// FileInfo.Length throws for a file that does not exist, and this call is not inside a
			// try, so that exception leaves the method.
			this.FileSize = AppendText(Module1.gj<string>(1911875464u), ThumbnailGenerator.FormatSizeAuto(GetFileLength(fileInfo)));
		}
		if (PlaybackState2.DetailsResolution)
		{
			try
			{
				if (filesCount > 0)
				{
					// total and ratio come from ThumbnailGenerator. The video-stream value read
					// into durationMs is appended after each number.
					double total = ThumbnailGenerator.ComputeTotal();
					double ratio = ThumbnailGenerator.ComputeRatio();
					string durationMs = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(395657726u), InfoKind.Text, InfoKind.Name);
					// Both numbers are shown, ratio first, only when RenderMode is neither 0 nor 1
					// and they differ. Otherwise only total is shown, for example 1280 followed by
					// the separator and durationMs.
					if (PlaybackState2.RenderMode != 0 && PlaybackState2.RenderMode != 1 && total != ratio)
					{
						this.Resolution = string.Concat(new string[]
						{
							Module1.gl<string>(597357337u),
							ratio.ToString(),
							Module1.gl<string>(3532064614u),
							durationMs,
							Module1.gn<string>(571819852u),
							total.ToString(),
							Module1.gj<string>(3816897525u),
							durationMs
						});
					}
					else
					{
						this.Resolution = Module1.gl<string>(597357337u) + total.ToString() + Module1.gm<string>(3584165180u) + durationMs;
					}
				}
			}
			catch (Exception)
			{
				Logger.Log(Module1.gj<string>(1863095471u), 2);
				// This Console.WriteLine overload treats the message as a format string with 2 as
				// argument {0}.
				Console.WriteLine(Module1.gm<string>(1456659238u), 2);
			}
		}
		if (PlaybackState2.DetailsDuration)
		{
			try
			{
				if (filesCount > 0)
				{
					// The general-stream text is parsed with invariant culture, so "1234.9" gives
					// 1234.9 on any locale. The cast to long then truncates it to 1234 before
					// formatting. Empty text makes Parse throw, and Duration stays null.
					this.Duration = Module1.gl<string>(2447498912u) + ThumbnailGenerator.FormatTicksAsDuration((long)double.Parse(PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gk<string>(2696658918u), InfoKind.Text, InfoKind.Name), CultureInfo.InvariantCulture));
				}
			}
			catch (Exception)
			{
				Logger.Log(Module1.gj<string>(2039952032u), 2);
				Console.WriteLine(Module1.gn<string>(2491924195u));
			}
		}
		// Joins up to three video-stream values. The first non-empty value starts the text and
		// later ones are added after separators. If all are empty it falls back to two
		// general-stream values, then to a fixed default, so an enabled video detail is never
		// empty.
		if (PlaybackState2.DetailsVideo)
		{
			try
			{
				if (filesCount > 0)
				{
					string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(3466899136u), InfoKind.Text, InfoKind.Name);
					string part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gl<string>(2604124029u), InfoKind.Text, InfoKind.Name);
					if (part != "")
					{
						if (text.Length <= 0)
						{
							text = part;
						}
						else
						{
							// When a first value exists, the second is wrapped between a separator
							// and a closing string instead of simply appended.
							text = text + Module1.gk<string>(2898813524u) + part + Module1.gl<string>(3450882258u);
						}
					}
					part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(505184780u), InfoKind.Text, InfoKind.Name);
					if (part != "")
					{
						if (text.Length > 0)
						{
							text = text + Module1.gl<string>(2792565468u) + part;
						}
						else
						{
							text = part;
						}
					}
					part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gl<string>(3201264668u), InfoKind.Text, InfoKind.Name);
					if (part != "")
					{
						if (text.Length <= 0)
						{
							text = part;
						}
						else
						{
							text = text + Module1.gn<string>(238534192u) + part;
						}
					}
					if (text == "")
					{
						text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gk<string>(1443862077u), InfoKind.Text, InfoKind.Name);
						if (text == "")
						{
							text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gk<string>(3822189792u), InfoKind.Text, InfoKind.Name);
						}
					}
					if (text == "")
					{
						text = Module1.gj<string>(115813582u);
					}
					this.VideoDetails = Module1.gk<string>(1835663166u) + text;
				}
			}
			catch (Exception)
			{
				Logger.Log(Module1.gn<string>(2427641372u), 2);
				Console.WriteLine(Module1.gm<string>(3753797710u), 2);
			}
		}
		// Joins up to six audio-stream values with the same first-found-starts rule as the video
		// block, then falls back to a general-stream value and finally to a fixed default.
		if (PlaybackState2.DetailsAudio)
		{
			try
			{
				if (filesCount > 0)
				{
					string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gl<string>(3764132492u), InfoKind.Text, InfoKind.Name);
					string text2 = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gk<string>(3822189792u), InfoKind.Text, InfoKind.Name);
					if (text2 != "")
					{
						if (text.Length <= 0)
						{
							text = text2;
						}
						else
						{
							text = text + Module1.gk<string>(2898813524u) + text2 + Module1.gk<string>(2828926479u);
						}
					}
					text2 = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(1725853479u), InfoKind.Text, InfoKind.Name);
					if (text2 != "")
					{
						if (text.Length > 0)
						{
							text = text + Module1.gj<string>(3875628483u) + text2;
						}
						else
						{
							text = text2;
						}
					}
					text2 = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(111230870u), InfoKind.Text, InfoKind.Name);
					if (text2 != "")
					{
						if (text.Length <= 0)
						{
							text = text2;
						}
						else
						{
							text = text + Module1.gj<string>(3345058800u) + text2 + Module1.gj<string>(3517332649u);
						}
					}
					text2 = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gn<string>(202809257u), InfoKind.Text, InfoKind.Name);
					if (text2 != "")
					{
						if (text.Length <= 0)
						{
							text = text2;
						}
						else
						{
							text = text + Module1.gl<string>(2792565468u) + text2;
						}
					}
					text2 = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gk<string>(86318856u), InfoKind.Text, InfoKind.Name);
					if (text2 != "")
					{
						if (text.Length > 0)
						{
							text = text + Module1.gj<string>(3875628483u) + text2;
						}
						else
						{
							text = text2;
						}
					}
					// The suffix for this last value is chosen by comparing the value against a
					// looked-up string, with separate branches for when text is still empty.
					text2 = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(2977597542u), InfoKind.Text, InfoKind.Name);
					if (text2 != "")
					{
						if (text.Length > 0)
						{
							if (text2 != Module1.gj<string>(3098797872u))
							{
								text = text + Module1.gm<string>(3105957746u) + text2 + Module1.gl<string>(3328529956u);
							}
							else
							{
								text = text + Module1.gm<string>(3105957746u) + text2 + Module1.gj<string>(827822538u);
							}
						}
						else if (text2 == Module1.gn<string>(2751151187u))
						{
							text = text2 + Module1.gj<string>(827822538u);
						}
						else
						{
							text = text2 + Module1.gn<string>(809912552u);
						}
					}
					// Fallback reads the same key from the general stream, and again chooses a
					// suffix by comparing against a looked-up value.
					if (text == "")
					{
						text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gj<string>(2977597542u), InfoKind.Text, InfoKind.Name);
						if (text != "")
						{
							if (text == Module1.gl<string>(4135984297u))
							{
								text += Module1.gk<string>(3719110610u);
							}
							else
							{
								text += Module1.gm<string>(1003496698u);
							}
						}
					}
					if (text == "")
					{
						text = Module1.gm<string>(3937579861u);
					}
					this.AudioDetails = Module1.gj<string>(2610136284u) + text;
				}
			}
			catch (Exception)
			{
				Logger.Log(Module1.gl<string>(572343393u), 2);
				Console.WriteLine(Module1.gj<string>(3645409217u));
			}
		}
		// Clearing the local only drops this method's reference; FileInfo holds no open handle
		// that needs closing.
		fileInfo = null;
	}

	/// <summary>
	/// Gathers the same analyzer details as LoadMediaInfo but ignores the Details* switches and
	/// adds no prefixes. Fields start at placeholders, so a failing block leaves its placeholder
	/// rather than null.
	/// </summary>
	public void CollectInfo(string fileName)
	{
		FileInfo fileInfo = GetFileInfo(fileName);
		string placeholder = Module1.gk<string>(3120157459u);
		this.FileName = placeholder;
		// FileSize gets its own placeholder, separate from the one the other five fields share.
		this.FileSize = Module1.gk<string>(2096531280u);
		this.Resolution = placeholder;
		this.Duration = placeholder;
		this.VideoDetails = placeholder;
		this.AudioDetails = placeholder;
		int filesCount = 0;
		try
		{
			// A failure leaves filesCount at 0, skipping the four analyzer blocks while name and
			// size are still filled.
			filesCount = PlaybackState2.GetCachedFrameCount(fileName);
		}
		catch (Exception)
		{
			Logger.Log(Module1.gl<string>(1984425939u), 2);
			WriteConsole(Module1.gl<string>(1984425939u));
		}
		// Name and size are always overwritten here. FileInfo.Length throws outside any try when
		// the file is missing, which also leaves the remaining placeholders in place.
		this.FileName = GetFileName(fileInfo);
		// FormatRawNumber is the size form that WriteGeneral and WriteFull parse with long.Parse.
		this.FileSize = ThumbnailGenerator.FormatRawNumber(GetFileLength(fileInfo));
		try
		{
			if (filesCount > 0)
			{
				double total = ThumbnailGenerator.ComputeTotal();
				double ratio = ThumbnailGenerator.ComputeRatio();
				string getDuration = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gj<string>(2782410133u), InfoKind.Text, InfoKind.Name);
				// Same choice as in LoadMediaInfo, but the pieces are joined in a different order
				// and with different separators.
				if (PlaybackState2.RenderMode != 0 && PlaybackState2.RenderMode != 1 && total != ratio)
				{
					this.Resolution = string.Concat(new string[]
					{
						ratio.ToString(),
						Module1.gj<string>(3816897525u),
						getDuration,
						Module1.gm<string>(760149918u),
						total.ToString(),
						Module1.gl<string>(3532064614u),
						getDuration
					});
				}
				else
				{
					this.Resolution = total.ToString() + Module1.gl<string>(3532064614u) + getDuration;
				}
			}
		}
		catch (Exception)
		{
			Logger.Log(Module1.gm<string>(1456659238u), 2);
			Console.WriteLine(Module1.gm<string>(1456659238u));
		}
		try
		{
			if (filesCount > 0)
			{
				// Same invariant-culture parse and truncation as LoadMediaInfo, with no prefix; on
				// failure Duration keeps its placeholder.
				this.Duration = ThumbnailGenerator.FormatTicksAsDuration((long)double.Parse(PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gk<string>(2696658918u), InfoKind.Text, InfoKind.Name), CultureInfo.InvariantCulture));
			}
		}
		catch (Exception)
		{
			Logger.Log(Module1.gn<string>(1618170312u), 2);
			Console.WriteLine(Module1.gn<string>(1618170312u));
		}
		try
		{
			if (filesCount > 0)
			{
				string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gm<string>(4003886690u), InfoKind.Text, InfoKind.Name);
				string part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gm<string>(2643002557u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length > 0)
					{
						text = text + Module1.gl<string>(3920757609u) + part + Module1.gn<string>(3862115370u);
					}
					else
					{
						text = part;
					}
				}
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gm<string>(1957388510u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length > 0)
					{
						text = text + Module1.gl<string>(2792565468u) + part;
					}
					else
					{
						text = part;
					}
				}
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Video, 0, Module1.gn<string>(248053488u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length > 0)
					{
						text = text + Module1.gl<string>(2792565468u) + part;
					}
					else
					{
						text = part;
					}
				}
				// The two general-stream fallbacks and the fixed default mean VideoDetails is
				// never left empty once this block finishes.
				if (text == "")
				{
					text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gj<string>(3884793907u), InfoKind.Text, InfoKind.Name);
					if (text == "")
					{
						text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gn<string>(312336311u), InfoKind.Text, InfoKind.Name);
					}
				}
				if (text == "")
				{
					text = Module1.gn<string>(3659747605u);
				}
				this.VideoDetails = text;
			}
		}
		catch (Exception)
		{
			Logger.Log(Module1.gj<string>(3296278807u), 2);
			Console.WriteLine(Module1.gl<string>(1042218744u));
		}
		try
		{
			if (filesCount > 0)
			{
				string text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gn<string>(3466899136u), InfoKind.Text, InfoKind.Name);
				string part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(1199866508u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length > 0)
					{
						text = text + Module1.gn<string>(578986899u) + part + Module1.gn<string>(3862115370u);
					}
					else
					{
						text = part;
					}
				}
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gk<string>(319998401u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length <= 0)
					{
						text = part;
					}
					else
					{
						text = text + Module1.gk<string>(1243374669u) + part;
					}
				}
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gj<string>(111230870u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length > 0)
					{
						text = text + Module1.gk<string>(2898813524u) + part + Module1.gj<string>(3517332649u);
					}
					else
					{
						text = part;
					}
				}
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gm<string>(3213640419u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length <= 0)
					{
						text = part;
					}
					else
					{
						text = text + Module1.gk<string>(1243374669u) + part;
					}
				}
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gn<string>(874195375u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length <= 0)
					{
						text = part;
					}
					else
					{
						text = text + Module1.gj<string>(3875628483u) + part;
					}
				}
				// Suffix selection depends both on whether text is still empty and on a comparison
				// of part with a looked-up value, giving four possible endings.
				part = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.Audio, 0, Module1.gk<string>(347519582u), InfoKind.Text, InfoKind.Name);
				if (part != "")
				{
					if (text.Length <= 0)
					{
						if (part != Module1.gk<string>(2948854292u))
						{
							text = part + Module1.gl<string>(3328529956u);
						}
						else
						{
							text = part + Module1.gl<string>(193571123u);
						}
					}
					else if (part != Module1.gj<string>(3098797872u))
					{
						text = text + Module1.gm<string>(3105957746u) + part + Module1.gk<string>(1802471029u);
					}
					else
					{
						text = text + Module1.gn<string>(238534192u) + part + Module1.gn<string>(1278930905u);
					}
				}
				// Fallback to a general-stream value whose suffix also depends on a comparison;
				// the default below covers the case where that is empty too.
				if (text == "")
				{
					text = PlaybackState2.FrameAnalyzer.GetInfo(StreamKind.General, 0, Module1.gm<string>(366552007u), InfoKind.Text, InfoKind.Name);
					if (text != "")
					{
						if (text == Module1.gn<string>(2751151187u))
						{
							text += Module1.gk<string>(3719110610u);
						}
						else
						{
							text += Module1.gl<string>(3328529956u);
						}
					}
				}
				if (text == "")
				{
					text = Module1.gn<string>(1950317023u);
				}
				this.AudioDetails = text;
			}
		}
		catch (Exception)
		{
			Logger.Log(Module1.gn<string>(3025225371u), 2);
			Console.WriteLine(Module1.gj<string>(2035369320u));
		}
		fileInfo = null;
	}

	/// <summary>
	/// Calling Normalize on a null text throws NullReferenceException, so callers must check for
	/// null first.
	/// </summary>
	internal static string NormalizeText(string text, NormalizationForm form)
	{
		return text.Normalize(form);
	}

	/// <summary>
	/// String concatenation treats null as empty, so AppendText(null, "x") returns "x" and never
	/// null.
	/// </summary>
	internal static string AppendText(string text, string suffix)
	{
		return text + suffix;
	}

	/// <summary>
	/// Callers only test for 0 against "", which for ordinary text means the string is empty.
	/// </summary>
	internal static int CompareText(string text, string other)
	{
		return text.CompareTo(other);
	}

	/// <summary>
	/// The format string's {0} receives value, and a format whose braces are malformed throws
	/// FormatException.
	/// </summary>
	internal static void WriteLabeled(TextWriter writer, string format, object value)
	{
		writer.WriteLine(format, value);
	}

	internal static void FlushWriter(TextWriter writer)
	{
		writer.Flush();
	}

	/// <summary>
	/// Any null part counts as empty, so JoinThree("a", null, "b") gives "ab".
	/// </summary>
	internal static string JoinThree(string first, string second, string third)
	{
		return first + second + third;
	}

	internal static void WriteConsole(string text)
	{
		Console.WriteLine(text);
	}

	/// <summary>
	/// Trim throws on null, which is why WriteCompact checks for null before calling it.
	/// </summary>
	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	internal static bool IsEqualText(string text, string other)
	{
		return text.Equals(other);
	}

	/// <summary>
	/// Creating a FileInfo does not require the file to exist; existence only matters when Length
	/// is read.
	/// </summary>
	internal static FileInfo GetFileInfo(string fileName)
	{
		return new FileInfo(fileName);
	}

	/// <summary>
	/// Name is the last path segment, so a full path like dir/clip.mp4 yields clip.mp4.
	/// </summary>
	internal static string GetFileName(FileSystemInfo info)
	{
		return info.Name;
	}

	/// <summary>
	/// Reading Length throws FileNotFoundException when the file is missing, and that exception
	/// propagates to the caller.
	/// </summary>
	internal static long GetFileLength(FileInfo info)
	{
		return info.Length;
	}
}
