/*
 * Holds every user setting as public fields, copies them between the static FeatureFlags
 * properties and instances, and saves or loads them as a BinaryFormatter stream in a file. Saving
 * runs Serialize, passes the bytes through Logger.di.gvx and writes them. Loading reads the whole
 * file, passes it through Logger.di.gvy, deserializes it and copies the result into this instance
 * field by field. The class is also its own SerializationBinder, so deserialization accepts only
 * the EnvironmentBean type. Each field appears in the constructor and in all three copy methods,
 * so a field left out of any of them is reset or dropped on a round trip.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace VideoThumbnailsMaker.Beans
{
    /// <summary>
    /// BinaryFormatter writes every field under its field name. A stream that lacks a field not
    /// marked OptionalField fails to load, so renaming such a field makes Deserialize return null
    /// for existing files and LoadBeanFromFile return false.
    /// </summary>
    [Serializable]
    public class EnvironmentBean : SerializationBinder
    {
        /// <summary>
        /// These 32 flags must be present in every stream. The constructor sets their defaults for
        /// new settings.
        /// </summary>
        public bool fileExt1, fileExt2, fileExt3, fileExt4, fileExt5, fileExt6, fileExt7, fileExt8, fileExt9, fileExt10, fileExt11, fileExt12, fileExt13, fileExt14, fileExt15, fileExt16, fileExt17, fileExt18, fileExt19, fileExt20, fileExt21, fileExt22, fileExt23, fileExt24, fileExt25, fileExt26, fileExt27, fileExt28, fileExt29, fileExt30, fileExt31, fileExt32;
        /// <summary>
        /// The attribute applies to all three declarators. When a stream lacks them, they keep the
        /// values SetMyDefaults gave them.
        /// </summary>
        [OptionalField]
        public bool fileExt33, fileExt34, fileExt35;
        public int engineID;
        public bool autoCrystal; 
        public int secondaryEngineID, formatID;
        /// <summary>
        /// When a stream lacks this field, it stays at the 2 that SetMyDefaults assigns.
        /// </summary>
        [OptionalField]
        public int animationFormatID;
        public bool separateTiles, applyEffects, applyWatermark, keepOriginalSize, combineInOne;
        public int combineParam;
        public bool horizontally, substBlackFrames, outputToYourFolder;
        public string outputPath;
        public bool preserveFS, addTime, animategGif;
        public int delay;
        public bool vtxExt, removeVideoExt;
        public bool classicOutput, fixedMatrix, vtmXML, vtmCombinedXML, vtmTXT, vtmCombinedTXT, vtmVTT;    
        public string vtmVTTString;
        public int jpegQuality;
        public int langID;
        public bool economyMode, skipExisting, itsOwnFolder, restorePosition;
        public int restorePositionX, restorePositionY;
        /// <summary>
        /// Maps to FeatureFlags.AddRecursively in both copy directions. The field name is what is
        /// stored in the stream, so it must keep this name.
        /// </summary>
        public bool addRecursively_rule_for_FolderBrowser_Only;
        public string txtStart, txtFinish;
        public bool incrementalFilenames;

        /// <summary>
        /// Called by the formatter for each type named in the stream. Any name other than this
        /// class's full name throws SerializationException, which Deserialize turns into a null
        /// result.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The assembly that contains this class, because the code runs inside it.
            string exeAssembly = Assembly.GetExecutingAssembly().FullName;

            // Only the settings type itself may be materialized from a settings file.
            if (typeName != typeof(EnvironmentBean).FullName)
                throw new SerializationException();

            // The assembly name recorded in the stream is discarded, so the type always resolves
            // against the running assembly.
            assemblyName = exeAssembly;
            // typeName and the replaced assembly name are the two arguments to string.Format,
            // whose format comes from Module1.gj.
            return Type.GetType(string.Format(Module1.gj<string>(658745270u), typeName, assemblyName));
        }        

        // Gives the optional fields their defaults when an older settings file lacks them.
        [System.Runtime.Serialization.OnDeserializing]
        private void SetMyDefaults(StreamingContext sc)
        {
            // BinaryFormatter does not run the constructor and assigns the stream's values after
            // this callback. Without these lines an older file would leave animationFormatID at 0
            // instead of 2.
            fileExt33 = false; fileExt34 = false; fileExt35 = false;
            animationFormatID = 2;
        }

        /// <summary>
        /// Supplies the defaults for fresh settings. It also runs when Deserialize creates a
        /// throwaway instance that serves only as the binder.
        /// </summary>
        public EnvironmentBean()
        {
            // Extensions 1–7, 9–14 and 17–19 start enabled, and the rest start disabled.
            fileExt1 = true; fileExt2 = true; fileExt3 = true; fileExt4 = true; fileExt5 = true; fileExt6 = true; fileExt7 = true; fileExt8 = false; fileExt9 = true; fileExt10 = true; fileExt11 = true;
            fileExt12 = true; fileExt13 = true; fileExt14 = true; fileExt15 = false; fileExt16 = false; fileExt17 = true; fileExt18 = true; fileExt19 = true; fileExt20 = false; fileExt21 = false;
            fileExt22 = false; fileExt23 = false; fileExt24 = false; fileExt25 = false; fileExt26 = false; fileExt27 = false; fileExt28 = false; fileExt29 = false; fileExt30 = false; fileExt31 = false;
            fileExt32 = false; fileExt33 = false; fileExt34 = false; fileExt35 = false;

            engineID = 4; autoCrystal = true; secondaryEngineID = 3; formatID = 1;
            separateTiles = false; applyEffects = false; applyWatermark = false; keepOriginalSize = true; combineInOne = false; combineParam = 0; horizontally = false; substBlackFrames = true; outputToYourFolder = false;
            outputPath = ""; preserveFS = false; addTime = false; animategGif = false;
            delay = 2;
            vtxExt = true; removeVideoExt = false;
            classicOutput = true; fixedMatrix = false; vtmXML = false; vtmCombinedXML = false; vtmTXT = false; vtmCombinedTXT = false; vtmVTT = false;
            vtmVTTString = Module1.gl<string>(2401888328u); jpegQuality = 90;
            langID = 1;
            economyMode = true; skipExisting = false; itsOwnFolder = false;
            restorePosition = false; restorePositionX = 100; restorePositionY = 100;
            addRecursively_rule_for_FolderBrowser_Only = true;
            txtStart = ""; txtFinish = ""; incrementalFilenames = false;

            // Matches the value in SetMyDefaults, so new settings and older loaded files agree on
            // the animation format.
            animationFormatID = 2;
        }

        // Routines follow.

        public void SetBeanFromGlobals()
        {
            // Snapshots the live FeatureFlags values into this instance. SaveBeanToFile serializes
            // only these fields, so this copy has to happen first for the current globals to be
            // saved.
            fileExt1 = FeatureFlags.FileExt1;      fileExt2 = FeatureFlags.FileExt2;      fileExt3 = FeatureFlags.FileExt3;      fileExt4 = FeatureFlags.FileExt4;      fileExt5 = FeatureFlags.FileExt5;      fileExt6 = FeatureFlags.FileExt6;      fileExt7 = FeatureFlags.FileExt7;      fileExt8 = FeatureFlags.FileExt8;      fileExt9 = FeatureFlags.FileExt9;      fileExt10 = FeatureFlags.FileExt10;     fileExt11 = FeatureFlags.FileExt11;
            fileExt12 = FeatureFlags.FileExt12;     fileExt13 = FeatureFlags.FileExt13;     fileExt14 = FeatureFlags.FileExt14;     fileExt15 = FeatureFlags.FileExt15;     fileExt16 = FeatureFlags.FileExt16;     fileExt17 = FeatureFlags.FileExt17;     fileExt18 = FeatureFlags.FileExt18;     fileExt19 = FeatureFlags.FileExt19;     fileExt20 = FeatureFlags.FileExt20;     fileExt21 = FeatureFlags.FileExt21;     fileExt22 = FeatureFlags.FileExt22;
            fileExt23 = FeatureFlags.FileExt23;     fileExt24 = FeatureFlags.FileExt24;     fileExt25 = FeatureFlags.FileExt25;     fileExt26 = FeatureFlags.FileExt26;     fileExt27 = FeatureFlags.FileExt27;     fileExt28 = FeatureFlags.FileExt28;     fileExt29 = FeatureFlags.FileExt29;     fileExt30 = FeatureFlags.FileExt30;     fileExt31 = FeatureFlags.FileExt31;     fileExt32 = FeatureFlags.FileExt32;     fileExt33 = FeatureFlags.FileExt33;
            fileExt34 = FeatureFlags.FileExt34;     fileExt35 = FeatureFlags.FileExt35;
            engineID = FeatureFlags.EngineID;
            autoCrystal = FeatureFlags.AutoCrystal;
            secondaryEngineID = FeatureFlags.SecondaryEngineID; formatID = FeatureFlags.FormatID; animationFormatID = FeatureFlags.AnimationFormatID;
            separateTiles = FeatureFlags.SeparateTiles;     applyEffects = FeatureFlags.ApplyEffects;     applyWatermark = FeatureFlags.ApplyWatermark;     keepOriginalSize = FeatureFlags.KeepOriginalSize;     combineInOne = FeatureFlags.CombineInOne;     combineParam = FeatureFlags.CombineParam;
            horizontally = FeatureFlags.Horizontally;   substBlackFrames = FeatureFlags.SubstBlackFrames;   outputToYourFolder = FeatureFlags.OutputToYourFolder; outputPath = FeatureFlags.OutputPath;
            // The property AnimatedGif is stored in the field animategGif. The misspelling is part
            // of the serialized field name.
            preserveFS = FeatureFlags.PreserveFS;    addTime = FeatureFlags.AddTime;      animategGif = FeatureFlags.AnimatedGif;
            delay = FeatureFlags.Delay;
            vtxExt = FeatureFlags.VtxExt;         removeVideoExt = FeatureFlags.RemoveVideoExt;
            // The vtm* fields feed the XmlFile, CombinedXmlFile, TxtFile, CombinedTxtFile and
            // VttFile properties, despite their different names.
            classicOutput = FeatureFlags.ClassicOutput;    fixedMatrix = FeatureFlags.FixedMatrix;     vtmXML = FeatureFlags.XmlFile;      vtmCombinedXML = FeatureFlags.CombinedXmlFile;    vtmTXT = FeatureFlags.TxtFile;    vtmCombinedTXT = FeatureFlags.CombinedTxtFile;    vtmVTT = FeatureFlags.VttFile;
            vtmVTTString = FeatureFlags.VttCaption;  jpegQuality = FeatureFlags.JpegQuality;
            langID = FeatureFlags.LangID;
            economyMode = FeatureFlags.EconomyMode;   skipExisting = FeatureFlags.SkipExisting;    itsOwnFolder = FeatureFlags.ItsOwnFolder;
            restorePosition = FeatureFlags.RestorePosition;      restorePositionX = FeatureFlags.RestorePositionX;      restorePositionY = FeatureFlags.RestorePositionY;
            addRecursively_rule_for_FolderBrowser_Only = FeatureFlags.AddRecursively;
            txtStart = FeatureFlags.TxtStart;      txtFinish = FeatureFlags.TxtFinish;      incrementalFilenames = FeatureFlags.IncrementalFilenames;
        }

        /// <summary>
        /// Pushes every field into FeatureFlags with no range checks. It also derives
        /// PlaybackState2.Offset, which SetBeanFromGlobals never reads back, so that value exists
        /// only in this direction.
        /// </summary>
        public void SetGlobalsFromBean()
        {
            FeatureFlags.FileExt1 = fileExt1;    FeatureFlags.FileExt2 = fileExt2;    FeatureFlags.FileExt3 = fileExt3;    FeatureFlags.FileExt4 = fileExt4;    FeatureFlags.FileExt5 = fileExt5;    FeatureFlags.FileExt6 = fileExt6;    FeatureFlags.FileExt7 = fileExt7;    FeatureFlags.FileExt8 = fileExt8;    FeatureFlags.FileExt9 = fileExt9;    FeatureFlags.FileExt10 = fileExt10;   FeatureFlags.FileExt11 = fileExt11;
            FeatureFlags.FileExt12 = fileExt12;   FeatureFlags.FileExt13 = fileExt13;   FeatureFlags.FileExt14 = fileExt14;   FeatureFlags.FileExt15 = fileExt15;   FeatureFlags.FileExt16 = fileExt16;   FeatureFlags.FileExt17 = fileExt17;   FeatureFlags.FileExt18 = fileExt18;   FeatureFlags.FileExt19 = fileExt19;   FeatureFlags.FileExt20 = fileExt20;   FeatureFlags.FileExt21 = fileExt21;   FeatureFlags.FileExt22 = fileExt22;
            FeatureFlags.FileExt23 = fileExt23;   FeatureFlags.FileExt24 = fileExt24;   FeatureFlags.FileExt25 = fileExt25;   FeatureFlags.FileExt26 = fileExt26;   FeatureFlags.FileExt27 = fileExt27;   FeatureFlags.FileExt28 = fileExt28;   FeatureFlags.FileExt29 = fileExt29;   FeatureFlags.FileExt30 = fileExt30;   FeatureFlags.FileExt31 = fileExt31;   FeatureFlags.FileExt32 = fileExt32;   FeatureFlags.FileExt33 = fileExt33;
            FeatureFlags.FileExt34 = fileExt34;   FeatureFlags.FileExt35 = fileExt35;
            FeatureFlags.EngineID = engineID;
            FeatureFlags.AutoCrystal = autoCrystal;
            FeatureFlags.SecondaryEngineID = secondaryEngineID; FeatureFlags.FormatID = formatID; FeatureFlags.AnimationFormatID = animationFormatID;
            FeatureFlags.SeparateTiles = separateTiles;   FeatureFlags.ApplyEffects = applyEffects;   FeatureFlags.ApplyWatermark = applyWatermark;   FeatureFlags.KeepOriginalSize = keepOriginalSize;   FeatureFlags.CombineInOne = combineInOne;   FeatureFlags.CombineParam = combineParam;
            // The engines read separate tiles as one value: 0 none, 1 at the video's size, 2 at the tile's size.
            global::PlaybackState2.Offset = separateTiles ? (keepOriginalSize ? 1 : 2) : 0;
            // For example, separateTiles true with keepOriginalSize false sets Offset to 2 on the
            // line above. With the defaults, separateTiles is false and Offset is 0.
            FeatureFlags.Horizontally = horizontally; FeatureFlags.SubstBlackFrames = substBlackFrames; FeatureFlags.OutputToYourFolder = outputToYourFolder; FeatureFlags.OutputPath = outputPath;
            FeatureFlags.PreserveFS = preserveFS;  FeatureFlags.AddTime = addTime;     FeatureFlags.AnimatedGif = animategGif;
            FeatureFlags.Delay = delay;
            FeatureFlags.VtxExt = vtxExt;       FeatureFlags.RemoveVideoExt = removeVideoExt;
            FeatureFlags.ClassicOutput = classicOutput;  FeatureFlags.FixedMatrix = fixedMatrix;   FeatureFlags.XmlFile = vtmXML;    FeatureFlags.CombinedXmlFile = vtmCombinedXML;  FeatureFlags.TxtFile = vtmTXT;  FeatureFlags.CombinedTxtFile = vtmCombinedTXT; FeatureFlags.VttFile = vtmVTT;
            FeatureFlags.VttCaption = vtmVTTString; FeatureFlags.JpegQuality = jpegQuality;
            FeatureFlags.LangID = langID;
            FeatureFlags.EconomyMode = economyMode; FeatureFlags.SkipExisting = skipExisting;  FeatureFlags.ItsOwnFolder = itsOwnFolder;
            FeatureFlags.RestorePosition = restorePosition;    FeatureFlags.RestorePositionX = restorePositionX;   FeatureFlags.RestorePositionY = restorePositionY;
            FeatureFlags.AddRecursively = addRecursively_rule_for_FolderBrowser_Only;
            FeatureFlags.TxtStart = txtStart;    FeatureFlags.TxtFinish = txtFinish;    FeatureFlags.IncrementalFilenames = incrementalFilenames;
        }

        /// <summary>
        /// Overwrites this instance's fields in place, so code holding a reference to this object
        /// sees loaded values without swapping objects. Strings are shared by reference.
        /// </summary>
        public void SetBeanFromOtherBean(EnvironmentBean bean)
        {
            fileExt1 = bean.fileExt1;       fileExt2 = bean.fileExt2;       fileExt3 = bean.fileExt3;       fileExt4 = bean.fileExt4;       fileExt5 = bean.fileExt5;       fileExt6 = bean.fileExt6;       fileExt7 = bean.fileExt7;       fileExt8 = bean.fileExt8;       fileExt9 = bean.fileExt9;       fileExt10 = bean.fileExt10;     fileExt11 = bean.fileExt11;
            fileExt12 = bean.fileExt12;     fileExt13 = bean.fileExt13;     fileExt14 = bean.fileExt14;     fileExt15 = bean.fileExt15;     fileExt16 = bean.fileExt16;     fileExt17 = bean.fileExt17;     fileExt18 = bean.fileExt18;     fileExt19 = bean.fileExt19;     fileExt20 = bean.fileExt20;     fileExt21 = bean.fileExt21;     fileExt22 = bean.fileExt22;
            fileExt23 = bean.fileExt23;     fileExt24 = bean.fileExt24;     fileExt25 = bean.fileExt25;     fileExt26 = bean.fileExt26;     fileExt27 = bean.fileExt27;     fileExt28 = bean.fileExt28;     fileExt29 = bean.fileExt29;     fileExt30 = bean.fileExt30;     fileExt31 = bean.fileExt31;     fileExt32 = bean.fileExt32;     fileExt33 = bean.fileExt33;
            fileExt34 = bean.fileExt34;     fileExt35 = bean.fileExt35;
            engineID = bean.engineID;
            autoCrystal = bean.autoCrystal;
            secondaryEngineID = bean.secondaryEngineID; formatID = bean.formatID; animationFormatID = bean.animationFormatID;
            separateTiles = bean.separateTiles;   applyEffects = bean.applyEffects;   applyWatermark = bean.applyWatermark;   keepOriginalSize = bean.keepOriginalSize;   combineInOne = bean.combineInOne;    combineParam = bean.combineParam;
            horizontally = bean.horizontally; substBlackFrames = bean.substBlackFrames; outputToYourFolder = bean.outputToYourFolder; outputPath = bean.outputPath;
            preserveFS = bean.preserveFS;   addTime = bean.addTime;      animategGif = bean.animategGif;
            delay = bean.delay;
            vtxExt = bean.vtxExt;       removeVideoExt = bean.removeVideoExt;
            classicOutput = bean.classicOutput; fixedMatrix = bean.fixedMatrix; vtmXML = bean.vtmXML;    vtmCombinedXML = bean.vtmCombinedXML; vtmTXT = bean.vtmTXT; vtmCombinedTXT = bean.vtmCombinedTXT; vtmVTT = bean.vtmVTT;
            vtmVTTString = bean.vtmVTTString; jpegQuality = bean.jpegQuality;
            langID = bean.langID;
            economyMode = bean.economyMode; skipExisting = bean.skipExisting; itsOwnFolder = bean.itsOwnFolder;
            restorePosition = bean.restorePosition;      restorePositionX = bean.restorePositionX;      restorePositionY = bean.restorePositionY;
            addRecursively_rule_for_FolderBrowser_Only = bean.addRecursively_rule_for_FolderBrowser_Only;
            txtStart = bean.txtStart;    txtFinish = bean.txtFinish;    incrementalFilenames = bean.incrementalFilenames;
        }

        /// <summary>
        /// Produces the raw stream of this instance. Returns null on any exception, which
        /// SaveBeanToFile checks before writing.
        /// </summary>
        public byte[] Serialize()
        {
            byte[] bytes;
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            try
            {
                binaryFormatter.Serialize(stream, this);
            } 
            catch (SerializationException)
            {
                return null;
            } 
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Closing first is harmless, because MemoryStream.ToArray still returns the
                // contents after Close.
                stream.Close();
            }
            bytes = stream.ToArray();
            GC.Collect();
            return bytes;
        }

        /// <summary>
        /// Uses none of this instance's fields and returns a separate object, or null for a
        /// rejected type, a malformed stream or any other exception.
        /// </summary>
        public EnvironmentBean Deserialize(byte[] bean)
        {
            MemoryStream stream = new MemoryStream(bean);
            EnvironmentBean beanObject = null;
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Setting the binder makes BindToType run for every type in the stream, so any
                // root or nested object of another type aborts the load.
                binaryFormatter.Binder = new EnvironmentBean();
                // The cast cannot fail on a stream that passed the binder, since only
                // EnvironmentBean is allowed through.
                beanObject = (EnvironmentBean)binaryFormatter.Deserialize(stream);
            }
            catch (SerializationException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                stream.Close();
            }
            return beanObject;
        }

        /// <summary>
        /// Returns false when serialization or writing fails. Opening the file happens outside any
        /// try, so a bad path or a denied write throws to the caller instead.
        /// </summary>
        public bool SaveBeanToFile(string path)
        {
            byte[] serializedBean = null;
            FileStream fs = null;
            BinaryWriter bw = null;
            // FileMode.Create empties an existing file here, before any bytes are ready.
            fs = new FileStream(path, FileMode.Create, FileAccess.Write);
            bw = new BinaryWriter(fs);
            // On a failed serialize the file is closed at this point, already emptied by the open
            // above.
            if ((serializedBean = Serialize()) == null)
            {
                fs.Close();
                return false;
            }
            try
            {
                // The bytes written are the output of gvx. LoadBeanFromFile applies gvy to the
                // file bytes before deserializing, so the two calls must stay paired.
                serializedBean = Logger.di.gvx(serializedBean);
                bw.Write(serializedBean, 0, serializedBean.Length);
            }
            catch (Exception)
            {
                // The finally block still closes the file before false is returned.
                return false;
            }
            finally
            {
                fs.Close();
            }
            return true;
        }

        /// <summary>
        /// Returns true only after a file has been read, passed through gvy and deserialized. In
        /// every false case this instance's fields stay unchanged.
        /// </summary>
        public bool LoadBeanFromFile(string path)
        {
            FileInfo info; long fileLength; bool rightFile;
            FileStream fs = null;
            BinaryReader br = null;

            info = new FileInfo(path);
            // A missing file returns false before any read.
            if (!info.Exists)
            {
                return false;
            }
            rightFile = true;
            fileLength = info.Length;
            // The buffer takes the whole file length, so the entire file is handed to gvy in one
            // piece.
            byte[] beanSerialized = new byte[fileLength];
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                br.Read(beanSerialized, 0, beanSerialized.Length);
                beanSerialized = Logger.di.gvy(beanSerialized);
            }
            catch (Exception)
            {
                // Any read or gvy failure ends here with false, and the finally block still closes
                // the stream.
                rightFile = false;
                return rightFile;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            // Null here covers both a stream the binder rejected and bytes that are not a valid
            // stream.
            EnvironmentBean tmpBean = Deserialize(beanSerialized);
            if (tmpBean == null)
            {
                return false;
            }
            // Only this instance changes. FeatureFlags keeps its old values until
            // SetGlobalsFromBean is called.
            SetBeanFromOtherBean(tmpBean);
            br = null;
            fs = null;
            info = null;
            beanSerialized = null;
            // rightFile is still true at this point, because the only path that sets it to false
            // has already returned.
            return rightFile;
        }
    }
}
