using VideoThumbnailsMaker.Classes;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Timers;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace VideoThumbnailsMaker.Beans
{
    /// <summary>
    /// The class is both the saved data and the binder that checks it. Deserialize installs a fresh
    /// SettingsBean as the BinaryFormatter binder.
    /// </summary>
    [Serializable()]
    public class SettingsBean : SerializationBinder
    {
        public string version;
        public int xTiles, yTiles;
        public int tileWidth, tileHeight;
        public Boolean autoHeight;
        public Boolean fitScreen;
        public Boolean asOriginal;
        public int gapWidth, gapHeight;
        public Boolean specificTime;
        public int specificStep;
        public int specificBeg;
        /// <summary>
        /// Fields from here on marked VersionAdded 2 or 3 may be missing from older files. Their
        /// fallback values come from SetMyDefaults, not from the constructor.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        public Boolean simpleMatrixOrTemplate;
        [OptionalField(VersionAdded = 2)]
        public int templateNumber;
        [OptionalField(VersionAdded = 2)]
        public Boolean autoTemplateForSmallCountOfPictures;
        [OptionalField(VersionAdded = 2)]
        public int autoTemplateRule;
        [OptionalField(VersionAdded = 2)]
        public Boolean drawEmptyFrames;
        [OptionalField(VersionAdded = 2)]
        public Boolean whiteBorders;
        [OptionalField(VersionAdded = 2)]
        public int whiteBordersSize;
        [OptionalField(VersionAdded = 2)]
        public int[][] presenceArray = { new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12] };
        [OptionalField(VersionAdded = 2)]
        public Boolean fullyCustomMatrix;
        [OptionalField(VersionAdded = 2)]
        public int timelineDirection;
        [OptionalField(VersionAdded = 2)]
        public Boolean specificEndIsSet;
        [OptionalField(VersionAdded = 2)]
        public int specificEnd;
        public Color bgColor;
        public Boolean customBG;
        public string customBGPath;
        public Boolean timeStamp;
        public Font timeFont;
        public Color timeColor;
        public Boolean timeContour;
        public Color timeContourColor;
        public int timeContourType;
        public int timeOpacity;
        public int timePosition;
        public Boolean grayScale;
        [OptionalField(VersionAdded = 2)]
        public Boolean animatedPNG;
        [OptionalField(VersionAdded = 2)]
        public int animatedTileNum;
        [OptionalField(VersionAdded = 2)]
        public int animatedDuration;
        public Boolean dropShadow;
        public Color shadowColor;
        public Boolean shadowContour;
        public Color shadowContourColor;
        public int shadowOpacity, shadowOffset;
        public Boolean waterMark;
        public string waterMarkPath;
        public Color waterMarkColor;
        public int waterMarkOpacity;
        public int waterMarkPosition;
        public Boolean fileDetails;
        public Font detailsFont;
        public Color detailsColor;
        public int detailsPosition;
        public Boolean detailsFileName;
        [OptionalField(VersionAdded = 3)]
        public Boolean detailsFileSizeGB;
        public Boolean detailsFileSize;
        public Boolean detailsFileSizeBytes;
        public Boolean detailsResolution;
        public Boolean detailsDuration;
        public Boolean detailsVideo, detailsAudio;
        public Boolean detailsComment;
        public string detailsCommentString;
        [OptionalField(VersionAdded = 3)]
        public Boolean detailsSeparateFPS;
        public Boolean cutEdges;
        public int cutStyle;
        public Boolean strokeInside;
        public Color strokeInsideColor;
        public Boolean strokeOutside;
        public Color strokeOutsideColor;

        /// <summary>
        /// Only these types may appear in a settings file. Names are matched on the full type name
        /// alone, and the assembly name is ignored, so files written by other builds of the app
        /// still bind. A new serialized field whose type is not listed here makes every file
        /// holding it fail to load.
        /// </summary>
        private static readonly Type[] boundTypes = { typeof(SettingsBean), typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit), typeof(int[][]), typeof(int[]), typeof(string) };

        /// <summary>
        /// The formatter calls this for each type name it finds in the stream, before it creates
        /// any object of that type.
        /// </summary>
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in boundTypes)
            {
                if (type.FullName.Equals(typeName))
                    return type;
            }

            // Any type outside the list stops deserialization. Deserialize catches this and
            // returns null, so a file naming an unexpected type never reaches the bean.
            throw new SerializationException(String.Format("Unexpected type {0}, {1} in settings data.", typeName, assemblyName));
        }

        /// <summary>
        /// This runs before the stored values are read. Fields marked OptionalField that an older
        /// file lacks keep these values, and fields the file holds overwrite them. Older files get
        /// a whiteBordersSize of 10 here, while a new bean gets 5 from the constructor.
        /// </summary>
        [OnDeserializing()]
        private void SetMyDefaults(StreamingContext sc)
        {
            //Default global variables if not deserialized
            simpleMatrixOrTemplate = true;
            templateNumber = 2;
            autoTemplateForSmallCountOfPictures = false;
            autoTemplateRule = 0;
            drawEmptyFrames = true;
            whiteBorders = false;
            whiteBordersSize = 10;

            fullyCustomMatrix = false;
            // This is rebuilt here as well so that a file without the field still leaves a full 12
            // by 12 grid for the copy loops.
            presenceArray = new int[12][] { new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12] };

            timelineDirection = 0;

            specificEndIsSet = false;
            specificEnd = 0;

            animatedPNG = false;
            animatedTileNum = 1;
            animatedDuration = 2;

            detailsFileSizeGB = false;

            detailsSeparateFPS = true;
        }

        /// <summary>
        /// These are the defaults for a new bean: a 5 by 4 grid of 320 by 240 tiles with 5 pixel
        /// gaps. Frames are placed by template 2, the watermark and timestamps are on, and file
        /// details are drawn in the top position.
        /// </summary>
        public SettingsBean()
        {
            xTiles = 5; yTiles = 4;
            tileWidth = 320; tileHeight = 240;
            autoHeight = true;
            fitScreen = true;
            asOriginal = false;
            gapWidth = 5; gapHeight = 5;
            specificTime = false;
            specificStep = 60;
            specificBeg = 0;
            simpleMatrixOrTemplate = true;
            templateNumber = 2;
            autoTemplateForSmallCountOfPictures = false;
            autoTemplateRule = 0;
            drawEmptyFrames = true;
            whiteBorders = false;
            whiteBordersSize = 5;

            fullyCustomMatrix = false;
            presenceArray = new int[12][] { new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12], new int[12] };

            timelineDirection = 0;

            specificEndIsSet = false;
            specificEnd = 0;

            animatedPNG = false;
            animatedTileNum = 1;
            animatedDuration = 2;

            bgColor = Color.FromArgb(46, 46, 46);
            customBG = false;
            customBGPath = "";
            timeStamp = true;
            timeFont = new Font("Microsoft Sans Serif", 11.25f);
            timeColor = Color.White;
            timeContour = true;
            timeContourColor = Color.Black;
            timeContourType = 0;
            timeOpacity = 100;
            timePosition = 1;
            cutEdges = false;
            cutStyle = 2;
            strokeInside = true;
            strokeInsideColor = Color.Silver;
            strokeOutside = false;
            strokeOutsideColor = Color.Gray;
            grayScale = false;
            dropShadow = false;
            shadowColor = Color.Gray;
            shadowContour = false;
            shadowContourColor = Color.LightGray;
            shadowOpacity = 100;
            shadowOffset = 3;
            waterMark = true;
            // The path is built from the app folder when the bean is created, so it follows
            // wherever the app runs from.
            waterMarkPath = Public.Vars.appFolder + "\\CustomFolder\\watermark.png";
            waterMarkColor = Color.FromArgb(145, 0, 0);
            waterMarkOpacity = 20;
            waterMarkPosition = 1;
            fileDetails = true;
            detailsFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            detailsColor = Color.FromArgb(239, 239, 239);
            detailsPosition = 0;
            detailsFileName = true;
            detailsFileSizeGB = false;
            detailsFileSize = true;
            detailsFileSizeBytes = false;
            detailsResolution = true;
            detailsDuration = true;
            detailsVideo = false;
            detailsAudio = false;
            detailsComment = false;
            detailsCommentString = "Sample comment";
            detailsSeparateFPS = true;
        }

        //sets this class from a global settings class
        public void SetBeanFromGlobals()
        {
            // Version is only read from the globals here. SetGlobalsFromBean never writes it back.
            version = global::PlaybackState2.DefaultFolder;

            xTiles = global::PlaybackState2.FrameWidth;
            yTiles = global::PlaybackState2.FrameHeight;
            tileWidth = global::PlaybackState2.BitRate;
            tileHeight = global::PlaybackState2.Volume;
            autoHeight = global::PlaybackState2.IsFullscreen;
            fitScreen = global::PlaybackState2.IsTopmost;
            asOriginal = global::PlaybackState2.IsDragging;
            gapWidth = global::PlaybackState2.Brightness;
            gapHeight = global::PlaybackState2.Contrast;
            specificTime = global::PlaybackState2.IsLooping;
            specificStep = global::PlaybackState2.Saturation;
            specificBeg = global::PlaybackState2.Sharpness;
            simpleMatrixOrTemplate = global::PlaybackState2.IsAutoPlay;
            templateNumber = global::PlaybackState2.Hue;
            autoTemplateForSmallCountOfPictures = global::PlaybackState2.IsMirrored;
            autoTemplateRule = global::PlaybackState2.Rotation;
            drawEmptyFrames = global::PlaybackState2.IsCropped;
            whiteBorders = global::PlaybackState2.IsSmoothing;
            whiteBordersSize = global::PlaybackState2.Delay;

            fullyCustomMatrix = global::PlaybackState2.IsRepeat;
            // Both loops take their bounds from the global grid. Any size up to 12 by 12 works,
            // and cells outside it keep their old values.
            for (int i=0; i<global::PlaybackState2.ThumbnailGrid.Length;i++)
            {
                for (int j = 0; j < global::PlaybackState2.ThumbnailGrid[i].Length; j++)
                {
                    presenceArray[i][j] = global::PlaybackState2.ThumbnailGrid[i][j];
                }
            }

            timelineDirection = global::PlaybackState2.GridColumns;

            specificEndIsSet = global::PlaybackState2.IsGridVisible;
            specificEnd = global::PlaybackState2.Padding;

            bgColor = global::PlaybackState2.BackColor;
            customBG = global::PlaybackState2.IsBorderVisible;
            customBGPath = global::PlaybackState2.FontName;
            timeStamp = global::PlaybackState2.IsBold;
            // Fonts are reference types, so the bean and the globals share the same Font object
            // rather than holding a copy.
            timeFont = global::PlaybackState2.TitleFont;
            timeColor = global::PlaybackState2.TitleColor;
            timeContour = global::PlaybackState2.IsTitleVisible;
            timeContourColor = global::PlaybackState2.ShadowColor;
            timeContourType = global::PlaybackState2.ShadowOffsetX;
            timeOpacity = global::PlaybackState2.ShadowOffsetY;
            timePosition = global::PlaybackState2.OutlineWidth;
            grayScale = global::PlaybackState2.IsOutlined;

            animatedPNG = global::PlaybackState2.IsShadowed;
            animatedTileNum = global::PlaybackState2.MarginLeft;
            animatedDuration = global::PlaybackState2.MarginTop;

            dropShadow = global::PlaybackState2.IsMarginFixed;
            shadowColor = global::PlaybackState2.TextColor;
            shadowContour = global::PlaybackState2.IsTextBold;
            shadowContourColor = global::PlaybackState2.HighlightColor;
            shadowOpacity = global::PlaybackState2.MarginRight;
            shadowOffset = global::PlaybackState2.MarginBottom;
            waterMark = global::PlaybackState2.IsCaptionVisible;
            waterMarkPath = global::PlaybackState2.CaptionFormat;
            waterMarkColor = global::PlaybackState2.ProgressColor;
            waterMarkOpacity = global::PlaybackState2.ProgressHeight;
            waterMarkPosition = global::PlaybackState2.ProgressWidth;
            fileDetails = global::PlaybackState2.IsProgressVisible;
            detailsFont = global::PlaybackState2.LabelFont;
            detailsColor = global::PlaybackState2.LabelColor;
            detailsPosition = global::PlaybackState2.LabelSpacing;
            detailsFileName = global::PlaybackState2.IsLabelVisible;
            detailsFileSizeGB = global::PlaybackState2.IsTimestampVisible;
            detailsFileSize = global::PlaybackState2.IsGridLines;
            detailsFileSizeBytes = global::PlaybackState2.IsFrameBorder;
            detailsResolution = global::PlaybackState2.IsShowName;
            detailsDuration = global::PlaybackState2.IsShowSize;
            detailsVideo = global::PlaybackState2.IsShowDuration;
            detailsAudio = global::PlaybackState2.IsShowCodec;
            detailsComment = global::PlaybackState2.IsShowBitrate;
            detailsCommentString = global::PlaybackState2.OutputFormat;
            detailsSeparateFPS = global::PlaybackState2.IsOverwrite;
            cutEdges = global::PlaybackState2.IsSkipShort;
            cutStyle = global::PlaybackState2.MinimumDuration;
            strokeInside = global::PlaybackState2.IsSkipBlack;
            strokeInsideColor = global::PlaybackState2.BorderColor;
            strokeOutside = global::PlaybackState2.IsBorderEnabled;
            strokeOutsideColor = global::PlaybackState2.GridColor;
        }

        //sets global settings class from this class
        public void SetGlobalsFromBean()
        {
            global::PlaybackState2.FrameWidth = xTiles;
            global::PlaybackState2.FrameHeight = yTiles;
            global::PlaybackState2.BitRate = tileWidth;
            global::PlaybackState2.Volume = tileHeight;
            global::PlaybackState2.IsFullscreen = autoHeight;
            global::PlaybackState2.IsTopmost = fitScreen;
            global::PlaybackState2.IsDragging = asOriginal;
            global::PlaybackState2.Brightness = gapWidth;
            global::PlaybackState2.Contrast = gapHeight;
            global::PlaybackState2.IsLooping = specificTime;
            global::PlaybackState2.Saturation = specificStep;
            global::PlaybackState2.Sharpness = specificBeg;
            global::PlaybackState2.IsAutoPlay = simpleMatrixOrTemplate;
            global::PlaybackState2.Hue = templateNumber;
            global::PlaybackState2.IsMirrored = autoTemplateForSmallCountOfPictures;
            global::PlaybackState2.Rotation = autoTemplateRule;
            global::PlaybackState2.IsCropped = drawEmptyFrames;
            global::PlaybackState2.IsSmoothing = whiteBorders;
            global::PlaybackState2.Delay = whiteBordersSize;

            global::PlaybackState2.IsRepeat = fullyCustomMatrix;
            // The globals get a new grid rather than this bean's arrays, so later edits to either
            // side do not show in the other.
            int[][] temp_presenceArray = new int[12][];
            temp_presenceArray[0] = new int[12];
            temp_presenceArray[1] = new int[12];
            temp_presenceArray[2] = new int[12];
            temp_presenceArray[3] = new int[12];
            temp_presenceArray[4] = new int[12];
            temp_presenceArray[5] = new int[12];
            temp_presenceArray[6] = new int[12];
            temp_presenceArray[7] = new int[12];
            temp_presenceArray[8] = new int[12];
            temp_presenceArray[9] = new int[12];
            temp_presenceArray[10] = new int[12];
            temp_presenceArray[11] = new int[12];
            // The bounds come from this bean's grid. A grid loaded from a file with rows longer
            // than 12 throws here.
            for (int i = 0; i < presenceArray.Length; i++)
            {
                for (int j = 0; j < presenceArray[i].Length; j++)
                {
                    temp_presenceArray[i][j] = presenceArray[i][j];
                }
            }
            global::PlaybackState2.ThumbnailGrid = temp_presenceArray;

            global::PlaybackState2.GridColumns = timelineDirection;

            global::PlaybackState2.IsGridVisible = specificEndIsSet;
            global::PlaybackState2.Padding = specificEnd;

            global::PlaybackState2.BackColor = bgColor;
            global::PlaybackState2.IsBorderVisible = customBG;
            global::PlaybackState2.FontName = customBGPath;
            global::PlaybackState2.IsBold = timeStamp;
            global::PlaybackState2.TitleFont = timeFont;
            global::PlaybackState2.TitleColor = timeColor;
            global::PlaybackState2.IsTitleVisible = timeContour;
            global::PlaybackState2.ShadowColor = timeContourColor;
            global::PlaybackState2.ShadowOffsetX = timeContourType;
            global::PlaybackState2.ShadowOffsetY = timeOpacity;
            global::PlaybackState2.OutlineWidth = timePosition;
            global::PlaybackState2.IsOutlined = grayScale;

            global::PlaybackState2.IsShadowed = animatedPNG;
            global::PlaybackState2.MarginLeft = animatedTileNum;
            global::PlaybackState2.MarginTop = animatedDuration;

            global::PlaybackState2.IsMarginFixed = dropShadow;
            global::PlaybackState2.TextColor = shadowColor;
            global::PlaybackState2.IsTextBold = shadowContour;
            global::PlaybackState2.HighlightColor = shadowContourColor;
            global::PlaybackState2.MarginRight = shadowOpacity;
            global::PlaybackState2.MarginBottom = shadowOffset;
            global::PlaybackState2.IsCaptionVisible = waterMark;
            global::PlaybackState2.CaptionFormat = waterMarkPath;
            global::PlaybackState2.ProgressColor = waterMarkColor;
            global::PlaybackState2.ProgressHeight = waterMarkOpacity;
            global::PlaybackState2.ProgressWidth = waterMarkPosition;
            global::PlaybackState2.IsProgressVisible = fileDetails;
            global::PlaybackState2.LabelFont = detailsFont;
            global::PlaybackState2.LabelColor = detailsColor;
            global::PlaybackState2.LabelSpacing = detailsPosition;
            global::PlaybackState2.IsLabelVisible = detailsFileName;
            global::PlaybackState2.IsTimestampVisible = detailsFileSizeGB;
            global::PlaybackState2.IsGridLines = detailsFileSize;
            global::PlaybackState2.IsFrameBorder = detailsFileSizeBytes;
            global::PlaybackState2.IsShowName = detailsResolution;
            global::PlaybackState2.IsShowSize = detailsDuration;
            global::PlaybackState2.IsShowDuration = detailsVideo;
            global::PlaybackState2.IsShowCodec = detailsAudio;
            global::PlaybackState2.IsShowBitrate = detailsComment;
            global::PlaybackState2.OutputFormat = detailsCommentString;
            global::PlaybackState2.IsOverwrite = detailsSeparateFPS;
            global::PlaybackState2.IsSkipShort = cutEdges;
            global::PlaybackState2.MinimumDuration = cutStyle;
            global::PlaybackState2.IsSkipBlack = strokeInside;
            global::PlaybackState2.BorderColor = strokeInsideColor;
            global::PlaybackState2.IsBorderEnabled = strokeOutside;
            global::PlaybackState2.GridColor = strokeOutsideColor;
        }

        //copies bean
        public void SetBeanFromOtherBean(SettingsBean bean)
        {
            version = bean.version;
            xTiles = bean.xTiles;
            yTiles = bean.yTiles;
            tileWidth = bean.tileWidth;
            tileHeight = bean.tileHeight;
            autoHeight = bean.autoHeight;
            fitScreen = bean.fitScreen;
            asOriginal = bean.asOriginal;
            gapWidth = bean.gapWidth;
            gapHeight = bean.gapHeight;
            specificTime = bean.specificTime;
            specificStep = bean.specificStep;
            specificBeg = bean.specificBeg;
            simpleMatrixOrTemplate = bean.simpleMatrixOrTemplate;
            templateNumber = bean.templateNumber;
            autoTemplateForSmallCountOfPictures = bean.autoTemplateForSmallCountOfPictures;
            autoTemplateRule = bean.autoTemplateRule;
            drawEmptyFrames = bean.drawEmptyFrames;
            whiteBorders = bean.whiteBorders;
            whiteBordersSize = bean.whiteBordersSize;

            fullyCustomMatrix = bean.fullyCustomMatrix;
            // Values are copied into this bean's own rows, so the two beans never share grid
            // arrays. The source must not be larger than 12 by 12.
            for (int i = 0; i < bean.presenceArray.Length; i++)
            {
                for (int j = 0; j < bean.presenceArray[i].Length; j++)
                {
                    presenceArray[i][j] = bean.presenceArray[i][j];
                }
            }

            timelineDirection = bean.timelineDirection;

            specificEndIsSet = bean.specificEndIsSet;
            specificEnd = bean.specificEnd;

            bgColor = bean.bgColor;
            customBG = bean.customBG;
            customBGPath = bean.customBGPath;
            timeStamp = bean.timeStamp;
            // Fonts are copied by reference, so both beans point at the same Font instance.
            timeFont = bean.timeFont;
            timeColor = bean.timeColor;
            timeContour = bean.timeContour;
            timeContourColor = bean.timeContourColor;
            timeContourType = bean.timeContourType;
            timeOpacity = bean.timeOpacity;
            timePosition = bean.timePosition;
            grayScale = bean.grayScale;

            animatedPNG = bean.animatedPNG;
            animatedTileNum = bean.animatedTileNum;
            animatedDuration = bean.animatedDuration;

            dropShadow = bean.dropShadow;
            shadowColor = bean.shadowColor;
            shadowContour = bean.shadowContour;
            shadowContourColor = bean.shadowContourColor;
            shadowOpacity = bean.shadowOpacity;
            shadowOffset = bean.shadowOffset;
            waterMark = bean.waterMark;
            waterMarkPath = bean.waterMarkPath;
            waterMarkColor = bean.waterMarkColor;
            waterMarkOpacity = bean.waterMarkOpacity;
            waterMarkPosition = bean.waterMarkPosition;
            fileDetails = bean.fileDetails;
            detailsFont = bean.detailsFont;
            detailsColor = bean.detailsColor;
            detailsPosition = bean.detailsPosition;
            detailsFileName = bean.detailsFileName;
            detailsFileSizeGB = bean.detailsFileSizeGB;
            detailsFileSize = bean.detailsFileSize;
            detailsFileSizeBytes = bean.detailsFileSizeBytes;
            detailsResolution = bean.detailsResolution;
            detailsDuration = bean.detailsDuration;
            detailsVideo = bean.detailsVideo;
            detailsAudio = bean.detailsAudio;
            detailsComment = bean.detailsComment;
            detailsCommentString = bean.detailsCommentString;
            detailsSeparateFPS = bean.detailsSeparateFPS;
            cutEdges = bean.cutEdges;
            cutStyle = bean.cutStyle;
            strokeInside = bean.strokeInside;
            strokeInsideColor = bean.strokeInsideColor;
            strokeOutside = bean.strokeOutside;
            strokeOutsideColor = bean.strokeOutsideColor;

        }

        #region serialization and deserialization

        //serializes bean
        public byte[] Serialize()
        {
            byte[] b;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            try
            {
                bf.Serialize(ms, this);
            }
            catch (SerializationException serEx)
            {
                return null;
            }
            catch (Exception exSer)
            {
                return null;
            }
            finally
            {
                ms.Close();
            }
            // MemoryStream.ToArray still returns the buffered bytes after Close, so reading it
            // after the finally block is valid.
            b = ms.ToArray();

            bf = null;
            GC.Collect();

            return b;
        }

        //deserializes bean
        public SettingsBean Deserialize(byte[] bean)
        {
            MemoryStream ms = new MemoryStream(bean);
            SettingsBean obj = null;
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                // With this binder set, only the types in boundTypes can be created from the
                // stream.
                bf.Binder = new SettingsBean();
                obj = (SettingsBean)bf.Deserialize(ms);
            }
            catch (SerializationException serEx)
            {
                return null;
            }
            catch (Exception exDeSer)
            {
                return null;
            }
            finally
            {
                ms.Close();
            }

            return obj;
        }

        //saves byte array to file
        public Boolean SaveBeanToFile(String path)
        {
            BinaryWriter bw=null;
            Byte[] bean = Serialize();
            FileStream fs = null;
            try
            {
                if (bean != null)
                {
                    // FileMode.Create replaces an existing file, so a failure during the write can
                    // leave a truncated file behind.
                    fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                    bw = new BinaryWriter(fs);
                    // The file holds the output of Logger.di.gvx, not the raw serialized bytes.
                    // LoadBeanFromFile passes what it reads through Logger.di.gvy before
                    // deserializing.
                    bean = Logger.di.gvx(bean);
                    bw.Write(bean, 0, bean.Length);
                    bean = null;
                }
                else
                    return false;
            }
            catch (Exception exSave)
            {
                return false;
            }
            finally
            {
                // Closing the FileStream here also covers the writer wrapped around it, which is
                // never closed on its own.
                if (fs != null)
                    fs.Close();
            }

            return true;
        }

        //loads byte array from file and deserializes it to this class
        public Boolean LoadBeanFromFile(String path)
        {
            FileInfo fi;
            long numBytes;
            if ((fi = new FileInfo(path)).Exists)
                numBytes = fi.Length;
            else
                return false;
            // The buffer is sized from the file length that FileInfo reported before the file was
            // opened.
            Byte[] bean = new byte[numBytes];
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                // A single Read call fills the buffer. Its return count is not checked, so any
                // part it does not fill stays zero.
                br.Read(bean, 0, bean.Length);
                bean = Logger.di.gvy(bean);
            }
            catch (Exception exRead)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            // Deserializing into a separate bean and then copying means a bad file can never leave
            // this bean half overwritten.
            SettingsBean bean_deserialized = Deserialize(bean);
            if (bean_deserialized != null)
                SetBeanFromOtherBean(bean_deserialized);
            else return false;

            bean = null;

            return true;
        }

        #endregion

    }
}
