/*
 * Holds the thumbnail-sheet options as public fields and moves them between the global
 * PlaybackState2 settings, other beans and a binary settings file. SetBeanFromGlobals reads the
 * globals into a bean, SetGlobalsFromBean writes a bean back to them, and SetBeanFromOtherBean
 * copies one bean into another. Saving runs Serialize, passes the bytes through Logger.di.gvx and
 * writes them to disk. Loading reads the file, passes it through Logger.di.gvy, and runs
 * Deserialize with a fresh SettingsBean as the type binder. It then copies the result into this
 * instance. Fields marked OptionalField may be missing from older files; SetMyDefaults supplies
 * their values.
 */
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
    /// Marked Serializable so BinaryFormatter can write the whole bean. It derives from
    /// SerializationBinder so that a plain instance can also act as the binder that limits which
    /// types Deserialize will create.
    /// </summary>
    [Serializable()]
    public class SettingsBean : SerializationBinder
    {
        /// <summary>
        /// Only SetBeanFromGlobals and SetBeanFromOtherBean assign this. SetGlobalsFromBean never
        /// writes it back, so it does not change global state.
        /// </summary>
        public string version;
        /// <summary>
        /// The tile grid, columns by rows. The constructor defaults to 5 by 4, which is 20 tiles.
        /// </summary>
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
        /// Fields with VersionAdded = 2 or 3 may be absent from a stream written before they
        /// existed. BinaryFormatter then leaves them at whatever SetMyDefaults assigned instead of
        /// failing.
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
        /// <summary>
        /// Color is a struct, so assigning it copies the value. The Font fields below are reference
        /// types, so assigning one shares the same Font object.
        /// </summary>
        public Color bgColor;
        public Boolean customBG;
        public string customBGPath;
        public Boolean timeStamp;
        /// <summary>
        /// The copy methods assign this reference directly. After SetBeanFromGlobals, the bean and
        /// PlaybackState2 hold the same Font instance.
        /// </summary>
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
        /// <summary>
        /// Added in stream version 3. Older files fall back to false here and to true for
        /// detailsSeparateFPS through SetMyDefaults.
        /// </summary>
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
        /// The complete whitelist BindToType accepts. It covers the bean itself plus every type its
        /// fields contain: Color, Font, the jagged int array and its rows, and string. FontStyle
        /// and GraphicsUnit appear because a Font's serialized data carries values of those types.
        /// Adding a field of a new type means adding that type here, or every load will fail.
        /// </summary>
        private static readonly Type[] boundTypes = { typeof(SettingsBean), typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit), typeof(int[][]), typeof(int[]), typeof(string) };

        /// <summary>
        /// Called by BinaryFormatter for each type named in the stream. It returns the matching
        /// type from boundTypes or throws, so nothing outside the list is ever instantiated.
        /// </summary>
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in boundTypes)
            {
                // The match uses only the type's full name; assemblyName plays no part. For
                // example, "System.Drawing.Color" resolves to typeof(Color) whatever assembly the
                // stream records. "System.Int32[][]" matches typeof(int[][]).
                if (type.FullName.Equals(typeName))
                    return type;
            }

            // An unknown type aborts the whole deserialization. Deserialize catches this and
            // returns null, so LoadBeanFromFile reports false and leaves the bean unchanged.
            throw new SerializationException(String.Format("Unexpected type {0}, {1} in settings data.", typeName, assemblyName));
        }

        /// <summary>
        /// Runs before any stored field values are applied. Fields present in the stream overwrite
        /// these assignments; only fields missing from an older stream keep them. Because the
        /// constructor is not run on deserialization, the fields set here are the only ones that
        /// receive a value other than the language default.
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
            // Files that lack this field get 10. A newly constructed bean gets 5 from the
            // constructor.
            whiteBordersSize = 10;

            fullyCustomMatrix = false;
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
        /// Sets the factory defaults. It also runs each time Deserialize creates a bean to act as
        /// the binder. That means two Font objects and the watermark path are built even when the
        /// instance only binds types.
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
            // Built from Public.Vars.appFolder at the moment of construction. If appFolder is set
            // later, beans created earlier keep the old path.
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
            // Copies each global setting into this bean.
            version = global::PlaybackState2.DefaultFolder;

            xTiles = global::PlaybackState2.XTiles;
            yTiles = global::PlaybackState2.YTiles;
            tileWidth = global::PlaybackState2.TileWidth;
            tileHeight = global::PlaybackState2.TileHeight;
            autoHeight = global::PlaybackState2.AutoHeight;
            fitScreen = global::PlaybackState2.FitScreen;
            asOriginal = global::PlaybackState2.AsOriginal;
            gapWidth = global::PlaybackState2.GapWidth;
            gapHeight = global::PlaybackState2.GapHeight;
            specificTime = global::PlaybackState2.SpecificTime;
            specificStep = global::PlaybackState2.SpecificStep;
            specificBeg = global::PlaybackState2.SpecificBeg;
            simpleMatrixOrTemplate = global::PlaybackState2.SimpleMatrixOrTemplate;
            templateNumber = global::PlaybackState2.TemplateNumber;
            autoTemplateForSmallCountOfPictures = global::PlaybackState2.AutoTemplateForSmallCountOfPictures;
            autoTemplateRule = global::PlaybackState2.AutoTemplateRule;
            drawEmptyFrames = global::PlaybackState2.DrawEmptyFrames;
            whiteBorders = global::PlaybackState2.WhiteBorders;
            whiteBordersSize = global::PlaybackState2.WhiteBordersSize;

            fullyCustomMatrix = global::PlaybackState2.FullyCustomMatrix;
            // The loops copy into this bean's existing 12 by 12 rows and are bounded by the global
            // array's sizes. Those sizes must therefore be no larger than 12 by 12. Copying
            // element by element keeps this bean's arrays separate from the global ones.
            for (int i=0; i<global::PlaybackState2.PresenceArray.Length;i++)
            {
                for (int j = 0; j < global::PlaybackState2.PresenceArray[i].Length; j++)
                {
                    presenceArray[i][j] = global::PlaybackState2.PresenceArray[i][j];
                }
            }

            timelineDirection = global::PlaybackState2.TimelineDirection;

            specificEndIsSet = global::PlaybackState2.SpecificEndIsSet;
            specificEnd = global::PlaybackState2.SpecificEnd;

            bgColor = global::PlaybackState2.BgColor;
            customBG = global::PlaybackState2.CustomBG;
            customBGPath = global::PlaybackState2.CustomBGPath;
            timeStamp = global::PlaybackState2.TimeStamp;
            timeFont = global::PlaybackState2.TimeFont;
            timeColor = global::PlaybackState2.TimeColor;
            timeContour = global::PlaybackState2.TimeContour;
            timeContourColor = global::PlaybackState2.TimeContourColor;
            timeContourType = global::PlaybackState2.TimeContourType;
            timeOpacity = global::PlaybackState2.TimeOpacity;
            timePosition = global::PlaybackState2.TimePosition;
            grayScale = global::PlaybackState2.GrayScale;

            animatedPNG = global::PlaybackState2.AnimatedPNG;
            animatedTileNum = global::PlaybackState2.AnimatedTileNum;
            animatedDuration = global::PlaybackState2.AnimatedDuration;

            dropShadow = global::PlaybackState2.DropShadow;
            shadowColor = global::PlaybackState2.ShadowColor;
            shadowContour = global::PlaybackState2.ShadowContour;
            shadowContourColor = global::PlaybackState2.ShadowContourColor;
            shadowOpacity = global::PlaybackState2.ShadowOpacity;
            shadowOffset = global::PlaybackState2.ShadowOffset;
            waterMark = global::PlaybackState2.WaterMark;
            waterMarkPath = global::PlaybackState2.WaterMarkPath;
            waterMarkColor = global::PlaybackState2.WaterMarkColor;
            waterMarkOpacity = global::PlaybackState2.WaterMarkOpacity;
            waterMarkPosition = global::PlaybackState2.WaterMarkPosition;
            fileDetails = global::PlaybackState2.FileDetails;
            detailsFont = global::PlaybackState2.DetailsFont;
            detailsColor = global::PlaybackState2.DetailsColor;
            detailsPosition = global::PlaybackState2.DetailsPosition;
            detailsFileName = global::PlaybackState2.DetailsFileName;
            detailsFileSizeGB = global::PlaybackState2.DetailsFileSizeGB;
            detailsFileSize = global::PlaybackState2.DetailsFileSize;
            detailsFileSizeBytes = global::PlaybackState2.DetailsFileSizeBytes;
            detailsResolution = global::PlaybackState2.DetailsResolution;
            detailsDuration = global::PlaybackState2.DetailsDuration;
            detailsVideo = global::PlaybackState2.DetailsVideo;
            detailsAudio = global::PlaybackState2.DetailsAudio;
            detailsComment = global::PlaybackState2.DetailsComment;
            detailsCommentString = global::PlaybackState2.DetailsCommentString;
            detailsSeparateFPS = global::PlaybackState2.DetailsSeparateFPS;
            cutEdges = global::PlaybackState2.CutEdges;
            cutStyle = global::PlaybackState2.CutStyle;
            strokeInside = global::PlaybackState2.StrokeInside;
            strokeInsideColor = global::PlaybackState2.StrokeInsideColor;
            strokeOutside = global::PlaybackState2.StrokeOutside;
            strokeOutsideColor = global::PlaybackState2.StrokeOutsideColor;
        }

        //sets global settings class from this class
        public void SetGlobalsFromBean()
        {
            // The reverse of SetBeanFromGlobals: it pushes each field to PlaybackState2. The
            // version field is not pushed.
            global::PlaybackState2.XTiles = xTiles;
            global::PlaybackState2.YTiles = yTiles;
            global::PlaybackState2.TileWidth = tileWidth;
            global::PlaybackState2.TileHeight = tileHeight;
            global::PlaybackState2.AutoHeight = autoHeight;
            global::PlaybackState2.FitScreen = fitScreen;
            global::PlaybackState2.AsOriginal = asOriginal;
            global::PlaybackState2.GapWidth = gapWidth;
            global::PlaybackState2.GapHeight = gapHeight;
            global::PlaybackState2.SpecificTime = specificTime;
            global::PlaybackState2.SpecificStep = specificStep;
            global::PlaybackState2.SpecificBeg = specificBeg;
            global::PlaybackState2.SimpleMatrixOrTemplate = simpleMatrixOrTemplate;
            global::PlaybackState2.TemplateNumber = templateNumber;
            global::PlaybackState2.AutoTemplateForSmallCountOfPictures = autoTemplateForSmallCountOfPictures;
            global::PlaybackState2.AutoTemplateRule = autoTemplateRule;
            global::PlaybackState2.DrawEmptyFrames = drawEmptyFrames;
            global::PlaybackState2.WhiteBorders = whiteBorders;
            global::PlaybackState2.WhiteBordersSize = whiteBordersSize;

            global::PlaybackState2.FullyCustomMatrix = fullyCustomMatrix;
            // A new 12 by 12 array is built, so PlaybackState2 never shares rows with this bean.
            // For example, editing presenceArray[0][0] on the bean afterwards leaves the global
            // value unchanged.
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
            // Bounded by this bean's array, so its rows must not be longer than 12.
            for (int i = 0; i < presenceArray.Length; i++)
            {
                for (int j = 0; j < presenceArray[i].Length; j++)
                {
                    temp_presenceArray[i][j] = presenceArray[i][j];
                }
            }
            // The global reference is replaced rather than its contents overwritten. Any code
            // still holding the previous global array keeps seeing the old values.
            global::PlaybackState2.PresenceArray = temp_presenceArray;

            global::PlaybackState2.TimelineDirection = timelineDirection;

            global::PlaybackState2.SpecificEndIsSet = specificEndIsSet;
            global::PlaybackState2.SpecificEnd = specificEnd;

            global::PlaybackState2.BgColor = bgColor;
            global::PlaybackState2.CustomBG = customBG;
            global::PlaybackState2.CustomBGPath = customBGPath;
            global::PlaybackState2.TimeStamp = timeStamp;
            global::PlaybackState2.TimeFont = timeFont;
            global::PlaybackState2.TimeColor = timeColor;
            global::PlaybackState2.TimeContour = timeContour;
            global::PlaybackState2.TimeContourColor = timeContourColor;
            global::PlaybackState2.TimeContourType = timeContourType;
            global::PlaybackState2.TimeOpacity = timeOpacity;
            global::PlaybackState2.TimePosition = timePosition;
            global::PlaybackState2.GrayScale = grayScale;

            global::PlaybackState2.AnimatedPNG = animatedPNG;
            global::PlaybackState2.AnimatedTileNum = animatedTileNum;
            global::PlaybackState2.AnimatedDuration = animatedDuration;

            global::PlaybackState2.DropShadow = dropShadow;
            global::PlaybackState2.ShadowColor = shadowColor;
            global::PlaybackState2.ShadowContour = shadowContour;
            global::PlaybackState2.ShadowContourColor = shadowContourColor;
            global::PlaybackState2.ShadowOpacity = shadowOpacity;
            global::PlaybackState2.ShadowOffset = shadowOffset;
            global::PlaybackState2.WaterMark = waterMark;
            global::PlaybackState2.WaterMarkPath = waterMarkPath;
            global::PlaybackState2.WaterMarkColor = waterMarkColor;
            global::PlaybackState2.WaterMarkOpacity = waterMarkOpacity;
            global::PlaybackState2.WaterMarkPosition = waterMarkPosition;
            global::PlaybackState2.FileDetails = fileDetails;
            global::PlaybackState2.DetailsFont = detailsFont;
            global::PlaybackState2.DetailsColor = detailsColor;
            global::PlaybackState2.DetailsPosition = detailsPosition;
            global::PlaybackState2.DetailsFileName = detailsFileName;
            global::PlaybackState2.DetailsFileSizeGB = detailsFileSizeGB;
            global::PlaybackState2.DetailsFileSize = detailsFileSize;
            global::PlaybackState2.DetailsFileSizeBytes = detailsFileSizeBytes;
            global::PlaybackState2.DetailsResolution = detailsResolution;
            global::PlaybackState2.DetailsDuration = detailsDuration;
            global::PlaybackState2.DetailsVideo = detailsVideo;
            global::PlaybackState2.DetailsAudio = detailsAudio;
            global::PlaybackState2.DetailsComment = detailsComment;
            global::PlaybackState2.DetailsCommentString = detailsCommentString;
            global::PlaybackState2.DetailsSeparateFPS = detailsSeparateFPS;
            global::PlaybackState2.CutEdges = cutEdges;
            global::PlaybackState2.CutStyle = cutStyle;
            global::PlaybackState2.StrokeInside = strokeInside;
            global::PlaybackState2.StrokeInsideColor = strokeInsideColor;
            global::PlaybackState2.StrokeOutside = strokeOutside;
            global::PlaybackState2.StrokeOutsideColor = strokeOutsideColor;
        }

        //copies bean
        public void SetBeanFromOtherBean(SettingsBean bean)
        {
            // Copies every field of the given bean into this one. LoadBeanFromFile relies on this
            // to adopt a deserialized bean in place, so existing references to this object see the
            // loaded settings.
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
            // The grid is copied element by element into this bean's own arrays, so the two beans
            // stay independent. The source rows must fit within 12 by 12.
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
            // Only the reference is copied; both beans now use one Font object.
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
            // Produces the BinaryFormatter image of this bean, or null if serialization throws.
            // The null result is what SaveBeanToFile checks before it touches the file.
            byte[] b;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            try
            {
                // Serializes the full object graph, including the Font and Color values and the
                // presenceArray rows.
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
                // The stream is closed whether or not serialization succeeded. On failure the
                // method has already returned null by this point.
                ms.Close();
            }
            // MemoryStream.ToArray still returns the written bytes after the stream is closed.
            // That is why the copy can be taken here, after the finally block.
            b = ms.ToArray();

            bf = null;
            GC.Collect();

            return b;
        }

        //deserializes bean
        public SettingsBean Deserialize(byte[] bean)
        {
            // The bytes are expected to be the output of Serialize after Logger.di.gvy has been
            // applied. It returns a new bean, or null if anything fails, and never modifies this
            // instance.
            MemoryStream ms = new MemoryStream(bean);
            SettingsBean obj = null;
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                // A fresh SettingsBean acts as the binder, so only the types in boundTypes can be
                // created from the data.
                bf.Binder = new SettingsBean();
                // Fields missing from older streams receive their values from SetMyDefaults during
                // this call.
                obj = (SettingsBean)bf.Deserialize(ms);
            }
            catch (SerializationException serEx)
            {
                // Covers both binder rejections and malformed data. The caller only sees null.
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
            // Writes this bean to path and returns true on success. It returns false if
            // serialization fails or any I/O step throws.
            BinaryWriter bw=null;
            Byte[] bean = Serialize();
            FileStream fs = null;
            try
            {
                // A null result from Serialize returns false before the FileStream is created, so
                // an existing file at path is left untouched.
                if (bean != null)
                {
                    // FileMode.Create overwrites any existing file. A failure after this point can
                    // leave a truncated or partial file behind.
                    fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                    bw = new BinaryWriter(fs);
                    // The serialized bytes pass through Logger.di.gvx before writing.
                    // LoadBeanFromFile applies Logger.di.gvy to the bytes it reads, so the two
                    // calls must stay paired.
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
                // Closing the FileStream also releases the data written through the BinaryWriter.
                // The writer itself is not closed separately.
                if (fs != null)
                    fs.Close();
            }

            return true;
        }

        //loads byte array from file and deserializes it to this class
        public Boolean LoadBeanFromFile(String path)
        {
            // Loads path into this bean and returns true only if the read, Logger.di.gvy and
            // Deserialize all succeed. On any failure it returns false and leaves the current
            // fields as they were.
            FileInfo fi;
            long numBytes;
            if ((fi = new FileInfo(path)).Exists)
                numBytes = fi.Length;
            else
                return false;
            // The buffer is sized from the file length taken before opening. For example, a
            // 3000-byte file gives a 3000-byte buffer that one Read call fills.
            Byte[] bean = new byte[numBytes];
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                br.Read(bean, 0, bean.Length);
                // Applies the inverse pairing of the Logger.di.gvx call made in SaveBeanToFile
                // before the bytes are deserialized.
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

            // Deserialization produces a separate object. Its values are copied in only on
            // success, which leaves this instance untouched when the data is rejected.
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
