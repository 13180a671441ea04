using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class formatType
{
    private tagType[] tagField;
    private string filenameField;
    private int nb_streamsField;
    private int nb_programsField;
    private string format_nameField;
    private string format_long_nameField;
    private float start_timeField;
    private bool start_timeFieldSpecified;
    private float durationField;
    private bool durationFieldSpecified;
    private long sizeField;
    private bool sizeFieldSpecified;
    private long bit_rateField;
    private bool bit_rateFieldSpecified;
    private int probe_scoreField;
    private bool probe_scoreFieldSpecified;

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

    [XmlAttribute("filename")]
    public string Filename
    {
        get
        {
            return this.filenameField;
        }
        set
        {
            this.filenameField = value;
        }
    }

    [XmlAttribute("nb_streams")]
    public int NbStreams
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

    [XmlAttribute("nb_programs")]
    public int NbPrograms
    {
        get
        {
            return this.nb_programsField;
        }
        set
        {
            this.nb_programsField = value;
        }
    }

    [XmlAttribute("format_name")]
    public string FormatName
    {
        get
        {
            return this.format_nameField;
        }
        set
        {
            this.format_nameField = value;
        }
    }

    [XmlAttribute("format_long_name")]
    public string FormatLongName
    {
        get
        {
            return this.format_long_nameField;
        }
        set
        {
            this.format_long_nameField = value;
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

    [XmlAttribute("size")]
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

    [XmlIgnore]
    public bool SizeSpecified
    {
        get
        {
            return this.sizeFieldSpecified;
        }
        set
        {
            this.sizeFieldSpecified = value;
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

    [XmlAttribute("probe_score")]
    public int ProbeScore
    {
        get
        {
            return this.probe_scoreField;
        }
        set
        {
            this.probe_scoreField = value;
        }
    }

    [XmlIgnore]
    public bool ProbeScoreSpecified
    {
        get
        {
            return this.probe_scoreFieldSpecified;
        }
        set
        {
            this.probe_scoreFieldSpecified = value;
        }
    }
}
