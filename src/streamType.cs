using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class streamType
{
    private streamDispositionType dispositionField;
    private tagType[] tagField;
    private packetSideDataType[] side_data_listField;
    private int indexField;
    private string codec_nameField;
    private string codec_long_nameField;
    private string profileField;
    private string codec_typeField;
    private string codec_tagField;
    private string codec_tag_stringField;
    private string extradataField;
    private int extradata_sizeField;
    private bool extradata_sizeFieldSpecified;
    private int widthField;
    private bool widthFieldSpecified;
    private int heightField;
    private bool heightFieldSpecified;
    private int coded_widthField;
    private bool coded_widthFieldSpecified;
    private int coded_heightField;
    private bool coded_heightFieldSpecified;
    private int closed_captionsField;
    private bool closed_captionsFieldSpecified;
    private int film_grainField;
    private bool film_grainFieldSpecified;
    private int has_b_framesField;
    private bool has_b_framesFieldSpecified;
    private string sample_aspect_ratioField;
    private string display_aspect_ratioField;
    private string pix_fmtField;
    private int levelField;
    private bool levelFieldSpecified;
    private string color_rangeField;
    private string color_spaceField;
    private string color_transferField;
    private string color_primariesField;
    private string chroma_locationField;
    private string field_orderField;
    private int refsField;
    private bool refsFieldSpecified;
    private string sample_fmtField;
    private int sample_rateField;
    private bool sample_rateFieldSpecified;
    private int channelsField;
    private bool channelsFieldSpecified;
    private string channel_layoutField;
    private int bits_per_sampleField;
    private bool bits_per_sampleFieldSpecified;
    private string idField;
    private string r_frame_rateField;
    private string avg_frame_rateField;
    private string time_baseField;
    private long start_ptsField;
    private bool start_ptsFieldSpecified;
    private float start_timeField;
    private bool start_timeFieldSpecified;
    private long duration_tsField;
    private bool duration_tsFieldSpecified;
    private float durationField;
    private bool durationFieldSpecified;
    private long bit_rateField;
    private bool bit_rateFieldSpecified;
    private long max_bit_rateField;
    private bool max_bit_rateFieldSpecified;
    private int bits_per_raw_sampleField;
    private bool bits_per_raw_sampleFieldSpecified;
    private int nb_framesField;
    private bool nb_framesFieldSpecified;
    private int nb_read_framesField;
    private bool nb_read_framesFieldSpecified;
    private int nb_read_packetsField;
    private bool nb_read_packetsFieldSpecified;

    [XmlElement("disposition", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public streamDispositionType Disposition
    {
        get
        {
            return this.dispositionField;
        }
        set
        {
            this.dispositionField = value;
        }
    }

    [XmlElement("tag", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public tagType[] Tags
    {
        get
        {
            return this.tagField;
        }
        set
        {
            this.tagField = value;
        }
    }

    [XmlArrayItem(IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="side_data"), XmlArray("side_data_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public packetSideDataType[] SideDataList
    {
        get
        {
            return this.side_data_listField;
        }
        set
        {
            this.side_data_listField = value;
        }
    }

    [XmlAttribute("index")]
    public int Index
    {
        get
        {
            return this.indexField;
        }
        set
        {
            this.indexField = value;
        }
    }

    [XmlAttribute("codec_name")]
    public string CodecName
    {
        get
        {
            return this.codec_nameField;
        }
        set
        {
            this.codec_nameField = value;
        }
    }

    [XmlAttribute("codec_long_name")]
    public string CodecLongName
    {
        get
        {
            return this.codec_long_nameField;
        }
        set
        {
            this.codec_long_nameField = value;
        }
    }

    [XmlAttribute("profile")]
    public string Profile
    {
        get
        {
            return this.profileField;
        }
        set
        {
            this.profileField = value;
        }
    }

    [XmlAttribute("codec_type")]
    public string CodecType
    {
        get
        {
            return this.codec_typeField;
        }
        set
        {
            this.codec_typeField = value;
        }
    }

    [XmlAttribute("codec_tag")]
    public string CodecTag
    {
        get
        {
            return this.codec_tagField;
        }
        set
        {
            this.codec_tagField = value;
        }
    }

    [XmlAttribute("codec_tag_string")]
    public string CodecTagString
    {
        get
        {
            return this.codec_tag_stringField;
        }
        set
        {
            this.codec_tag_stringField = value;
        }
    }

    [XmlAttribute("extradata")]
    public string Extradata
    {
        get
        {
            return this.extradataField;
        }
        set
        {
            this.extradataField = value;
        }
    }

    [XmlAttribute("extradata_size")]
    public int ExtradataSize
    {
        get
        {
            return this.extradata_sizeField;
        }
        set
        {
            this.extradata_sizeField = value;
        }
    }

    [XmlIgnore]
    public bool ExtradataSizeSpecified
    {
        get
        {
            return this.extradata_sizeFieldSpecified;
        }
        set
        {
            this.extradata_sizeFieldSpecified = value;
        }
    }

    [XmlAttribute("width")]
    public int Width
    {
        get
        {
            return this.widthField;
        }
        set
        {
            this.widthField = value;
        }
    }

    [XmlIgnore]
    public bool WidthSpecified
    {
        get
        {
            return this.widthFieldSpecified;
        }
        set
        {
            this.widthFieldSpecified = value;
        }
    }

    [XmlAttribute("height")]
    public int Height
    {
        get
        {
            return this.heightField;
        }
        set
        {
            this.heightField = value;
        }
    }

    [XmlIgnore]
    public bool HeightSpecified
    {
        get
        {
            return this.heightFieldSpecified;
        }
        set
        {
            this.heightFieldSpecified = value;
        }
    }

    [XmlAttribute("coded_width")]
    public int CodedWidth
    {
        get
        {
            return this.coded_widthField;
        }
        set
        {
            this.coded_widthField = value;
        }
    }

    [XmlIgnore]
    public bool CodedWidthSpecified
    {
        get
        {
            return this.coded_widthFieldSpecified;
        }
        set
        {
            this.coded_widthFieldSpecified = value;
        }
    }

    [XmlAttribute("coded_height")]
    public int CodedHeight
    {
        get
        {
            return this.coded_heightField;
        }
        set
        {
            this.coded_heightField = value;
        }
    }

    [XmlIgnore]
    public bool CodedHeightSpecified
    {
        get
        {
            return this.coded_heightFieldSpecified;
        }
        set
        {
            this.coded_heightFieldSpecified = value;
        }
    }

    [XmlAttribute("closed_captions")]
    public int ClosedCaptions
    {
        get
        {
            return this.closed_captionsField;
        }
        set
        {
            this.closed_captionsField = value;
        }
    }

    [XmlIgnore]
    public bool ClosedCaptionsSpecified
    {
        get
        {
            return this.closed_captionsFieldSpecified;
        }
        set
        {
            this.closed_captionsFieldSpecified = value;
        }
    }

    [XmlAttribute("film_grain")]
    public int FilmGrain
    {
        get
        {
            return this.film_grainField;
        }
        set
        {
            this.film_grainField = value;
        }
    }

    [XmlIgnore]
    public bool FilmGrainSpecified
    {
        get
        {
            return this.film_grainFieldSpecified;
        }
        set
        {
            this.film_grainFieldSpecified = value;
        }
    }

    [XmlAttribute("has_b_frames")]
    public int HasBFrames
    {
        get
        {
            return this.has_b_framesField;
        }
        set
        {
            this.has_b_framesField = value;
        }
    }

    [XmlIgnore]
    public bool HasBFramesSpecified
    {
        get
        {
            return this.has_b_framesFieldSpecified;
        }
        set
        {
            this.has_b_framesFieldSpecified = value;
        }
    }

    [XmlAttribute("sample_aspect_ratio")]
    public string SampleAspectRatio
    {
        get
        {
            return this.sample_aspect_ratioField;
        }
        set
        {
            this.sample_aspect_ratioField = value;
        }
    }

    [XmlAttribute("display_aspect_ratio")]
    public string DisplayAspectRatio
    {
        get
        {
            return this.display_aspect_ratioField;
        }
        set
        {
            this.display_aspect_ratioField = value;
        }
    }

    [XmlAttribute("pix_fmt")]
    public string PixFmt
    {
        get
        {
            return this.pix_fmtField;
        }
        set
        {
            this.pix_fmtField = value;
        }
    }

    [XmlAttribute("level")]
    public int Level
    {
        get
        {
            return this.levelField;
        }
        set
        {
            this.levelField = value;
        }
    }

    [XmlIgnore]
    public bool LevelSpecified
    {
        get
        {
            return this.levelFieldSpecified;
        }
        set
        {
            this.levelFieldSpecified = value;
        }
    }

    [XmlAttribute("color_range")]
    public string ColorRange
    {
        get
        {
            return this.color_rangeField;
        }
        set
        {
            this.color_rangeField = value;
        }
    }

    [XmlAttribute("color_space")]
    public string ColorSpace
    {
        get
        {
            return this.color_spaceField;
        }
        set
        {
            this.color_spaceField = value;
        }
    }

    [XmlAttribute("color_transfer")]
    public string ColorTransfer
    {
        get
        {
            return this.color_transferField;
        }
        set
        {
            this.color_transferField = value;
        }
    }

    [XmlAttribute("color_primaries")]
    public string ColorPrimaries
    {
        get
        {
            return this.color_primariesField;
        }
        set
        {
            this.color_primariesField = value;
        }
    }

    [XmlAttribute("chroma_location")]
    public string ChromaLocation
    {
        get
        {
            return this.chroma_locationField;
        }
        set
        {
            this.chroma_locationField = value;
        }
    }

    [XmlAttribute("field_order")]
    public string FieldOrder
    {
        get
        {
            return this.field_orderField;
        }
        set
        {
            this.field_orderField = value;
        }
    }

    [XmlAttribute("refs")]
    public int Refs
    {
        get
        {
            return this.refsField;
        }
        set
        {
            this.refsField = value;
        }
    }

    [XmlIgnore]
    public bool RefsSpecified
    {
        get
        {
            return this.refsFieldSpecified;
        }
        set
        {
            this.refsFieldSpecified = value;
        }
    }

    [XmlAttribute("sample_fmt")]
    public string SampleFmt
    {
        get
        {
            return this.sample_fmtField;
        }
        set
        {
            this.sample_fmtField = value;
        }
    }

    [XmlAttribute("sample_rate")]
    public int SampleRate
    {
        get
        {
            return this.sample_rateField;
        }
        set
        {
            this.sample_rateField = value;
        }
    }

    [XmlIgnore]
    public bool SampleRateSpecified
    {
        get
        {
            return this.sample_rateFieldSpecified;
        }
        set
        {
            this.sample_rateFieldSpecified = value;
        }
    }

    [XmlAttribute("channels")]
    public int Channels
    {
        get
        {
            return this.channelsField;
        }
        set
        {
            this.channelsField = value;
        }
    }

    [XmlIgnore]
    public bool ChannelsSpecified
    {
        get
        {
            return this.channelsFieldSpecified;
        }
        set
        {
            this.channelsFieldSpecified = value;
        }
    }

    [XmlAttribute("channel_layout")]
    public string ChannelLayout
    {
        get
        {
            return this.channel_layoutField;
        }
        set
        {
            this.channel_layoutField = value;
        }
    }

    [XmlAttribute("bits_per_sample")]
    public int BitsPerSample
    {
        get
        {
            return this.bits_per_sampleField;
        }
        set
        {
            this.bits_per_sampleField = value;
        }
    }

    [XmlIgnore]
    public bool BitsPerSampleSpecified
    {
        get
        {
            return this.bits_per_sampleFieldSpecified;
        }
        set
        {
            this.bits_per_sampleFieldSpecified = value;
        }
    }

    [XmlAttribute("id")]
    public string Id
    {
        get
        {
            return this.idField;
        }
        set
        {
            this.idField = value;
        }
    }

    [XmlAttribute("r_frame_rate")]
    public string RFrameRate
    {
        get
        {
            return this.r_frame_rateField;
        }
        set
        {
            this.r_frame_rateField = value;
        }
    }

    [XmlAttribute("avg_frame_rate")]
    public string AvgFrameRate
    {
        get
        {
            return this.avg_frame_rateField;
        }
        set
        {
            this.avg_frame_rateField = value;
        }
    }

    [XmlAttribute("time_base")]
    public string TimeBase
    {
        get
        {
            return this.time_baseField;
        }
        set
        {
            this.time_baseField = value;
        }
    }

    [XmlAttribute("start_pts")]
    public long StartPts
    {
        get
        {
            return this.start_ptsField;
        }
        set
        {
            this.start_ptsField = value;
        }
    }

    [XmlIgnore]
    public bool StartPtsSpecified
    {
        get
        {
            return this.start_ptsFieldSpecified;
        }
        set
        {
            this.start_ptsFieldSpecified = value;
        }
    }

    [XmlAttribute("start_time")]
    public float StartTime
    {
        get
        {
            return this.start_timeField;
        }
        set
        {
            this.start_timeField = value;
        }
    }

    [XmlIgnore]
    public bool StartTimeSpecified
    {
        get
        {
            return this.start_timeFieldSpecified;
        }
        set
        {
            this.start_timeFieldSpecified = value;
        }
    }

    [XmlAttribute("duration_ts")]
    public long DurationTs
    {
        get
        {
            return this.duration_tsField;
        }
        set
        {
            this.duration_tsField = value;
        }
    }

    [XmlIgnore]
    public bool DurationTsSpecified
    {
        get
        {
            return this.duration_tsFieldSpecified;
        }
        set
        {
            this.duration_tsFieldSpecified = value;
        }
    }

    [XmlAttribute("duration")]
    public float Duration
    {
        get
        {
            return this.durationField;
        }
        set
        {
            this.durationField = value;
        }
    }

    [XmlIgnore]
    public bool DurationSpecified
    {
        get
        {
            return this.durationFieldSpecified;
        }
        set
        {
            this.durationFieldSpecified = value;
        }
    }

    [XmlAttribute("bit_rate")]
    public long BitRate
    {
        get
        {
            return this.bit_rateField;
        }
        set
        {
            this.bit_rateField = value;
        }
    }

    [XmlIgnore]
    public bool BitRateSpecified
    {
        get
        {
            return this.bit_rateFieldSpecified;
        }
        set
        {
            this.bit_rateFieldSpecified = value;
        }
    }

    [XmlAttribute("max_bit_rate")]
    public long MaxBitRate
    {
        get
        {
            return this.max_bit_rateField;
        }
        set
        {
            this.max_bit_rateField = value;
        }
    }

    [XmlIgnore]
    public bool MaxBitRateSpecified
    {
        get
        {
            return this.max_bit_rateFieldSpecified;
        }
        set
        {
            this.max_bit_rateFieldSpecified = value;
        }
    }

    [XmlAttribute("bits_per_raw_sample")]
    public int BitsPerRawSample
    {
        get
        {
            return this.bits_per_raw_sampleField;
        }
        set
        {
            this.bits_per_raw_sampleField = value;
        }
    }

    [XmlIgnore]
    public bool BitsPerRawSampleSpecified
    {
        get
        {
            return this.bits_per_raw_sampleFieldSpecified;
        }
        set
        {
            this.bits_per_raw_sampleFieldSpecified = value;
        }
    }

    [XmlAttribute("nb_frames")]
    public int NbFrames
    {
        get
        {
            return this.nb_framesField;
        }
        set
        {
            this.nb_framesField = value;
        }
    }

    [XmlIgnore]
    public bool NbFramesSpecified
    {
        get
        {
            return this.nb_framesFieldSpecified;
        }
        set
        {
            this.nb_framesFieldSpecified = value;
        }
    }

    [XmlAttribute("nb_read_frames")]
    public int NbReadFrames
    {
        get
        {
            return this.nb_read_framesField;
        }
        set
        {
            this.nb_read_framesField = value;
        }
    }

    [XmlIgnore]
    public bool NbReadFramesSpecified
    {
        get
        {
            return this.nb_read_framesFieldSpecified;
        }
        set
        {
            this.nb_read_framesFieldSpecified = value;
        }
    }

    [XmlAttribute("nb_read_packets")]
    public int NbReadPackets
    {
        get
        {
            return this.nb_read_packetsField;
        }
        set
        {
            this.nb_read_packetsField = value;
        }
    }

    [XmlIgnore]
    public bool NbReadPacketsSpecified
    {
        get
        {
            return this.nb_read_packetsFieldSpecified;
        }
        set
        {
            this.nb_read_packetsFieldSpecified = value;
        }
    }
}
