using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class streamType
{
    private string codec_typeField;
    private int widthField;
    private bool widthFieldSpecified;
    private int heightField;
    private bool heightFieldSpecified;
    private string display_aspect_ratioField;
    private float durationField;
    private bool durationFieldSpecified;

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
}
