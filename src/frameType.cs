using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class programType
{
    private tagType[] tagField;
    private streamType[] streamsField;
    private long program_idField;
    private long program_numField;
    private long nb_streamsField;
    private float start_timeField;
    private bool start_timeFieldSpecified;
    private long start_ptsField;
    private bool start_ptsFieldSpecified;
    private float end_timeField;
    private bool end_timeFieldSpecified;
    private long end_ptsField;
    private bool end_ptsFieldSpecified;
    private long pmt_pidField;
    private long pcr_pidField;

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

    [XmlArrayItem(IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="stream"), XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public streamType[] Streams
    {
        get
        {
            return this.streamsField;
        }
        set
        {
            this.streamsField = value;
        }
    }

    [XmlAttribute]
    public long ProgramId
    {
        get
        {
            return this.program_idField;
        }
        set
        {
            this.program_idField = value;
        }
    }

    [XmlAttribute]
    public long ProgramNum
    {
        get
        {
            return this.program_numField;
        }
        set
        {
            this.program_numField = value;
        }
    }

    [XmlAttribute]
    public long StreamCount
    {
        get
        {
            return this.nb_streamsField;
        }
        set
        {
            this.nb_streamsField = value;
        }
    }

    [XmlAttribute]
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

    [XmlAttribute]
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

    [XmlAttribute]
    public float EndTime
    {
        get
        {
            return this.end_timeField;
        }
        set
        {
            this.end_timeField = value;
        }
    }

    [XmlIgnore]
    public bool EndTimeSpecified
    {
        get
        {
            return this.end_timeFieldSpecified;
        }
        set
        {
            this.end_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long EndPts
    {
        get
        {
            return this.end_ptsField;
        }
        set
        {
            this.end_ptsField = value;
        }
    }

    [XmlIgnore]
    public bool EndPtsSpecified
    {
        get
        {
            return this.end_ptsFieldSpecified;
        }
        set
        {
            this.end_ptsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long PmtPid
    {
        get
        {
            return this.pmt_pidField;
        }
        set
        {
            this.pmt_pidField = value;
        }
    }

    [XmlAttribute]
    public long PcrPid
    {
        get
        {
            return this.pcr_pidField;
        }
        set
        {
            this.pcr_pidField = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class packetsAndFramesType
{
    private object[] itemsField;

    [XmlElement("packet", typeof(packetType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified), XmlElement("frame", typeof(frameType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified), XmlElement("subtitle", typeof(subtitleType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public object[] Items
    {
        get
        {
            return this.itemsField;
        }
        set
        {
            this.itemsField = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class frameType
{
    private tagType[] tagField;
    private frameSideDataType[] side_data_listField;
    private string media_typeField;
    private long stream_indexField;
    private bool stream_indexFieldSpecified;
    private long key_frameField;
    private long ptsField;
    private bool ptsFieldSpecified;
    private float pts_timeField;
    private bool pts_timeFieldSpecified;
    private long pkt_ptsField;
    private bool pkt_ptsFieldSpecified;
    private float pkt_pts_timeField;
    private bool pkt_pts_timeFieldSpecified;
    private long pkt_dtsField;
    private bool pkt_dtsFieldSpecified;
    private float pkt_dts_timeField;
    private bool pkt_dts_timeFieldSpecified;
    private long best_effort_timestampField;
    private bool best_effort_timestampFieldSpecified;
    private float best_effort_timestamp_timeField;
    private bool best_effort_timestamp_timeFieldSpecified;
    private long pkt_durationField;
    private bool pkt_durationFieldSpecified;
    private float pkt_duration_timeField;
    private bool pkt_duration_timeFieldSpecified;
    private long pkt_posField;
    private bool pkt_posFieldSpecified;
    private long pkt_sizeField;
    private bool pkt_sizeFieldSpecified;
    private string sample_fmtField;
    private long nb_samplesField;
    private bool nb_samplesFieldSpecified;
    private long channelsField;
    private bool channelsFieldSpecified;
    private string channel_layoutField;
    private long widthField;
    private bool widthFieldSpecified;
    private long heightField;
    private bool heightFieldSpecified;
    private string pix_fmtField;
    private string sample_aspect_ratioField;
    private string pict_typeField;
    private long coded_picture_numberField;
    private bool coded_picture_numberFieldSpecified;
    private long display_picture_numberField;
    private bool display_picture_numberFieldSpecified;
    private long interlaced_frameField;
    private bool interlaced_frameFieldSpecified;
    private long top_field_firstField;
    private bool top_field_firstFieldSpecified;
    private long repeat_pictField;
    private bool repeat_pictFieldSpecified;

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

    [XmlArrayItem(IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="side_data"), XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public frameSideDataType[] SideData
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

    [XmlAttribute]
    public string MediaType
    {
        get
        {
            return this.media_typeField;
        }
        set
        {
            this.media_typeField = value;
        }
    }

    [XmlAttribute]
    public long StreamIndex
    {
        get
        {
            return this.stream_indexField;
        }
        set
        {
            this.stream_indexField = value;
        }
    }

    [XmlIgnore]
    public bool StreamIndexSpecified
    {
        get
        {
            return this.stream_indexFieldSpecified;
        }
        set
        {
            this.stream_indexFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long KeyFrame
    {
        get
        {
            return this.key_frameField;
        }
        set
        {
            this.key_frameField = value;
        }
    }

    [XmlAttribute]
    public long Pts
    {
        get
        {
            return this.ptsField;
        }
        set
        {
            this.ptsField = value;
        }
    }

    [XmlIgnore]
    public bool PtsSpecified
    {
        get
        {
            return this.ptsFieldSpecified;
        }
        set
        {
            this.ptsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float PtsTime
    {
        get
        {
            return this.pts_timeField;
        }
        set
        {
            this.pts_timeField = value;
        }
    }

    [XmlIgnore]
    public bool PtsTimeSpecified
    {
        get
        {
            return this.pts_timeFieldSpecified;
        }
        set
        {
            this.pts_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long PktPts
    {
        get
        {
            return this.pkt_ptsField;
        }
        set
        {
            this.pkt_ptsField = value;
        }
    }

    [XmlIgnore]
    public bool PktPtsSpecified
    {
        get
        {
            return this.pkt_ptsFieldSpecified;
        }
        set
        {
            this.pkt_ptsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float PktPtsTime
    {
        get
        {
            return this.pkt_pts_timeField;
        }
        set
        {
            this.pkt_pts_timeField = value;
        }
    }

    [XmlIgnore]
    public bool PktPtsTimeSpecified
    {
        get
        {
            return this.pkt_pts_timeFieldSpecified;
        }
        set
        {
            this.pkt_pts_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long PktDts
    {
        get
        {
            return this.pkt_dtsField;
        }
        set
        {
            this.pkt_dtsField = value;
        }
    }

    [XmlIgnore]
    public bool PktDtsSpecified
    {
        get
        {
            return this.pkt_dtsFieldSpecified;
        }
        set
        {
            this.pkt_dtsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float PktDtsTime
    {
        get
        {
            return this.pkt_dts_timeField;
        }
        set
        {
            this.pkt_dts_timeField = value;
        }
    }

    [XmlIgnore]
    public bool PktDtsTimeSpecified
    {
        get
        {
            return this.pkt_dts_timeFieldSpecified;
        }
        set
        {
            this.pkt_dts_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long BestEffortTimestamp
    {
        get
        {
            return this.best_effort_timestampField;
        }
        set
        {
            this.best_effort_timestampField = value;
        }
    }

    [XmlIgnore]
    public bool BestEffortTimestampSpecified
    {
        get
        {
            return this.best_effort_timestampFieldSpecified;
        }
        set
        {
            this.best_effort_timestampFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float BestEffortTimestampTime
    {
        get
        {
            return this.best_effort_timestamp_timeField;
        }
        set
        {
            this.best_effort_timestamp_timeField = value;
        }
    }

    [XmlIgnore]
    public bool BestEffortTimestampTimeSpecified
    {
        get
        {
            return this.best_effort_timestamp_timeFieldSpecified;
        }
        set
        {
            this.best_effort_timestamp_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long PktDuration
    {
        get
        {
            return this.pkt_durationField;
        }
        set
        {
            this.pkt_durationField = value;
        }
    }

    [XmlIgnore]
    public bool PktDurationSpecified
    {
        get
        {
            return this.pkt_durationFieldSpecified;
        }
        set
        {
            this.pkt_durationFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float PktDurationTime
    {
        get
        {
            return this.pkt_duration_timeField;
        }
        set
        {
            this.pkt_duration_timeField = value;
        }
    }

    [XmlIgnore]
    public bool PktDurationTimeSpecified
    {
        get
        {
            return this.pkt_duration_timeFieldSpecified;
        }
        set
        {
            this.pkt_duration_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long PktPos
    {
        get
        {
            return this.pkt_posField;
        }
        set
        {
            this.pkt_posField = value;
        }
    }

    [XmlIgnore]
    public bool PktPosSpecified
    {
        get
        {
            return this.pkt_posFieldSpecified;
        }
        set
        {
            this.pkt_posFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long PktSize
    {
        get
        {
            return this.pkt_sizeField;
        }
        set
        {
            this.pkt_sizeField = value;
        }
    }

    [XmlIgnore]
    public bool PktSizeSpecified
    {
        get
        {
            return this.pkt_sizeFieldSpecified;
        }
        set
        {
            this.pkt_sizeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public string SampleFormat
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

    [XmlAttribute]
    public long SampleCount
    {
        get
        {
            return this.nb_samplesField;
        }
        set
        {
            this.nb_samplesField = value;
        }
    }

    [XmlIgnore]
    public bool SampleCountSpecified
    {
        get
        {
            return this.nb_samplesFieldSpecified;
        }
        set
        {
            this.nb_samplesFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long Channels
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

    [XmlAttribute]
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

    [XmlAttribute]
    public long Width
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

    [XmlAttribute]
    public long Height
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

    [XmlAttribute]
    public string PixelFormat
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

    [XmlAttribute]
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

    [XmlAttribute]
    public string PictureType
    {
        get
        {
            return this.pict_typeField;
        }
        set
        {
            this.pict_typeField = value;
        }
    }

    [XmlAttribute]
    public long CodedPictureNumber
    {
        get
        {
            return this.coded_picture_numberField;
        }
        set
        {
            this.coded_picture_numberField = value;
        }
    }

    [XmlIgnore]
    public bool CodedPictureNumberSpecified
    {
        get
        {
            return this.coded_picture_numberFieldSpecified;
        }
        set
        {
            this.coded_picture_numberFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long DisplayPictureNumber
    {
        get
        {
            return this.display_picture_numberField;
        }
        set
        {
            this.display_picture_numberField = value;
        }
    }

    [XmlIgnore]
    public bool DisplayPictureNumberSpecified
    {
        get
        {
            return this.display_picture_numberFieldSpecified;
        }
        set
        {
            this.display_picture_numberFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long InterlacedFrame
    {
        get
        {
            return this.interlaced_frameField;
        }
        set
        {
            this.interlaced_frameField = value;
        }
    }

    [XmlIgnore]
    public bool InterlacedFrameSpecified
    {
        get
        {
            return this.interlaced_frameFieldSpecified;
        }
        set
        {
            this.interlaced_frameFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long TopFieldFirst
    {
        get
        {
            return this.top_field_firstField;
        }
        set
        {
            this.top_field_firstField = value;
        }
    }

    [XmlIgnore]
    public bool TopFieldFirstSpecified
    {
        get
        {
            return this.top_field_firstFieldSpecified;
        }
        set
        {
            this.top_field_firstFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long RepeatPict
    {
        get
        {
            return this.repeat_pictField;
        }
        set
        {
            this.repeat_pictField = value;
        }
    }

    [XmlIgnore]
    public bool RepeatPictSpecified
    {
        get
        {
            return this.repeat_pictFieldSpecified;
        }
        set
        {
            this.repeat_pictFieldSpecified = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class frameSideDataType
{
    private string side_data_typeField;
    private long side_data_sizeField;
    private bool side_data_sizeFieldSpecified;

    [XmlAttribute]
    public string SideDataType
    {
        get
        {
            return this.side_data_typeField;
        }
        set
        {
            this.side_data_typeField = value;
        }
    }

    [XmlAttribute]
    public long SideDataSize
    {
        get
        {
            return this.side_data_sizeField;
        }
        set
        {
            this.side_data_sizeField = value;
        }
    }

    [XmlIgnore]
    public bool SideDataSizeSpecified
    {
        get
        {
            return this.side_data_sizeFieldSpecified;
        }
        set
        {
            this.side_data_sizeFieldSpecified = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class packetType
{
    private tagType[] tagField;
    private packetSideDataType[] side_data_listField;
    private string codec_typeField;
    private long stream_indexField;
    private long ptsField;
    private bool ptsFieldSpecified;
    private float pts_timeField;
    private bool pts_timeFieldSpecified;
    private long dtsField;
    private bool dtsFieldSpecified;
    private float dts_timeField;
    private bool dts_timeFieldSpecified;
    private long durationField;
    private bool durationFieldSpecified;
    private float duration_timeField;
    private bool duration_timeFieldSpecified;
    private long convergence_durationField;
    private bool convergence_durationFieldSpecified;
    private float convergence_duration_timeField;
    private bool convergence_duration_timeFieldSpecified;
    private long sizeField;
    private long posField;
    private bool posFieldSpecified;
    private string flagsField;
    private string dataField;
    private string data_hashField;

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

    [XmlArrayItem(IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="side_data"), XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public packetSideDataType[] PacketSideData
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

    [XmlAttribute]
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

    [XmlAttribute]
    public long StreamIndex
    {
        get
        {
            return this.stream_indexField;
        }
        set
        {
            this.stream_indexField = value;
        }
    }

    [XmlAttribute]
    public long Pts
    {
        get
        {
            return this.ptsField;
        }
        set
        {
            this.ptsField = value;
        }
    }

    [XmlIgnore]
    public bool PtsSpecified
    {
        get
        {
            return this.ptsFieldSpecified;
        }
        set
        {
            this.ptsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float PtsTime
    {
        get
        {
            return this.pts_timeField;
        }
        set
        {
            this.pts_timeField = value;
        }
    }

    [XmlIgnore]
    public bool PtsTimeSpecified
    {
        get
        {
            return this.pts_timeFieldSpecified;
        }
        set
        {
            this.pts_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long Dts
    {
        get
        {
            return this.dtsField;
        }
        set
        {
            this.dtsField = value;
        }
    }

    [XmlIgnore]
    public bool DtsSpecified
    {
        get
        {
            return this.dtsFieldSpecified;
        }
        set
        {
            this.dtsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float DtsTime
    {
        get
        {
            return this.dts_timeField;
        }
        set
        {
            this.dts_timeField = value;
        }
    }

    [XmlIgnore]
    public bool DtsTimeSpecified
    {
        get
        {
            return this.dts_timeFieldSpecified;
        }
        set
        {
            this.dts_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long Duration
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

    [XmlAttribute]
    public float DurationTime
    {
        get
        {
            return this.duration_timeField;
        }
        set
        {
            this.duration_timeField = value;
        }
    }

    [XmlIgnore]
    public bool DurationTimeSpecified
    {
        get
        {
            return this.duration_timeFieldSpecified;
        }
        set
        {
            this.duration_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long ConvergenceDuration
    {
        get
        {
            return this.convergence_durationField;
        }
        set
        {
            this.convergence_durationField = value;
        }
    }

    [XmlIgnore]
    public bool ConvergenceDurationSpecified
    {
        get
        {
            return this.convergence_durationFieldSpecified;
        }
        set
        {
            this.convergence_durationFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float ConvergenceDurationTime
    {
        get
        {
            return this.convergence_duration_timeField;
        }
        set
        {
            this.convergence_duration_timeField = value;
        }
    }

    [XmlIgnore]
    public bool ConvergenceDurationTimeSpecified
    {
        get
        {
            return this.convergence_duration_timeFieldSpecified;
        }
        set
        {
            this.convergence_duration_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long Size
    {
        get
        {
            return this.sizeField;
        }
        set
        {
            this.sizeField = value;
        }
    }

    [XmlAttribute]
    public long Pos
    {
        get
        {
            return this.posField;
        }
        set
        {
            this.posField = value;
        }
    }

    [XmlIgnore]
    public bool PosSpecified
    {
        get
        {
            return this.posFieldSpecified;
        }
        set
        {
            this.posFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public string Flags
    {
        get
        {
            return this.flagsField;
        }
        set
        {
            this.flagsField = value;
        }
    }

    [XmlAttribute]
    public string Data
    {
        get
        {
            return this.dataField;
        }
        set
        {
            this.dataField = value;
        }
    }

    [XmlAttribute]
    public string DataHash
    {
        get
        {
            return this.data_hashField;
        }
        set
        {
            this.data_hashField = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class subtitleType
{
    private string media_typeField;
    private long ptsField;
    private bool ptsFieldSpecified;
    private float pts_timeField;
    private bool pts_timeFieldSpecified;
    private long formatField;
    private bool formatFieldSpecified;
    private long start_display_timeField;
    private bool start_display_timeFieldSpecified;
    private long end_display_timeField;
    private bool end_display_timeFieldSpecified;
    private long num_rectsField;
    private bool num_rectsFieldSpecified;

    public subtitleType()
    {
        this.media_typeField = Module1.gj<string>(4240859312u);
    }

    [XmlAttribute]
    public string MediaType
    {
        get
        {
            return this.media_typeField;
        }
        set
        {
            this.media_typeField = value;
        }
    }

    [XmlAttribute]
    public long Pts
    {
        get
        {
            return this.ptsField;
        }
        set
        {
            this.ptsField = value;
        }
    }

    [XmlIgnore]
    public bool PtsSpecified
    {
        get
        {
            return this.ptsFieldSpecified;
        }
        set
        {
            this.ptsFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float PtsTime
    {
        get
        {
            return this.pts_timeField;
        }
        set
        {
            this.pts_timeField = value;
        }
    }

    [XmlIgnore]
    public bool PtsTimeSpecified
    {
        get
        {
            return this.pts_timeFieldSpecified;
        }
        set
        {
            this.pts_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long Format
    {
        get
        {
            return this.formatField;
        }
        set
        {
            this.formatField = value;
        }
    }

    [XmlIgnore]
    public bool FormatSpecified
    {
        get
        {
            return this.formatFieldSpecified;
        }
        set
        {
            this.formatFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long StartDisplayTime
    {
        get
        {
            return this.start_display_timeField;
        }
        set
        {
            this.start_display_timeField = value;
        }
    }

    [XmlIgnore]
    public bool StartDisplayTimeSpecified
    {
        get
        {
            return this.start_display_timeFieldSpecified;
        }
        set
        {
            this.start_display_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long EndDisplayTime
    {
        get
        {
            return this.end_display_timeField;
        }
        set
        {
            this.end_display_timeField = value;
        }
    }

    [XmlIgnore]
    public bool EndDisplayTimeSpecified
    {
        get
        {
            return this.end_display_timeFieldSpecified;
        }
        set
        {
            this.end_display_timeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long RectCount
    {
        get
        {
            return this.num_rectsField;
        }
        set
        {
            this.num_rectsField = value;
        }
    }

    [XmlIgnore]
    public bool RectCountSpecified
    {
        get
        {
            return this.num_rectsFieldSpecified;
        }
        set
        {
            this.num_rectsFieldSpecified = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class framesType
{
    private object[] itemsField;

    [XmlElement("frame", typeof(frameType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified), XmlElement("subtitle", typeof(subtitleType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public object[] Items
    {
        get
        {
            return this.itemsField;
        }
        set
        {
            this.itemsField = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class pixelFormatComponentType
{
    private long indexField;
    private long bit_depthField;

    [XmlAttribute]
    public long Index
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

    [XmlAttribute]
    public long BitDepth
    {
        get
        {
            return this.bit_depthField;
        }
        set
        {
            this.bit_depthField = value;
        }
    }
}

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class pixelFormatFlagsType
{
    private long big_endianField;
    private long paletteField;
    private long bitstreamField;
    private long hwaccelField;
    private long planarField;
    private long rgbField;
    private long pseudopalField;
    private long alphaField;

    [XmlAttribute]
    public long BigEndian
    {
        get
        {
            return this.big_endianField;
        }
        set
        {
            this.big_endianField = value;
        }
    }

    [XmlAttribute]
    public long Palette
    {
        get
        {
            return this.paletteField;
        }
        set
        {
            this.paletteField = value;
        }
    }

    [XmlAttribute]
    public long Bitstream
    {
        get
        {
            return this.bitstreamField;
        }
        set
        {
            this.bitstreamField = value;
        }
    }

    [XmlAttribute]
    public long HWAccel
    {
        get
        {
            return this.hwaccelField;
        }
        set
        {
            this.hwaccelField = value;
        }
    }

    [XmlAttribute]
    public long Planar
    {
        get
        {
            return this.planarField;
        }
        set
        {
            this.planarField = value;
        }
    }

    [XmlAttribute]
    public long Rgb
    {
        get
        {
            return this.rgbField;
        }
        set
        {
            this.rgbField = value;
        }
    }

    [XmlAttribute]
    public long Pseudopal
    {
        get
        {
            return this.pseudopalField;
        }
        set
        {
            this.pseudopalField = value;
        }
    }

    [XmlAttribute]
    public long Alpha
    {
        get
        {
            return this.alphaField;
        }
        set
        {
            this.alphaField = value;
        }
    }
}
