using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class streamDispositionType
{
    private int defaultField;
    private int dubField;
    private int originalField;
    private int commentField;
    private int lyricsField;
    private int karaokeField;
    private int forcedField;
    private int hearing_impairedField;
    private int visual_impairedField;
    private int clean_effectsField;
    private int attached_picField;
    private int timed_thumbnailsField;
    private int captionsField;
    private int descriptionsField;
    private int metadataField;
    private int dependentField;
    private int still_imageField;

    [XmlAttribute("default")]
    public int Default
    {
        get
        {
            return this.defaultField;
        }
        set
        {
            this.defaultField = value;
        }
    }

    [XmlAttribute("dub")]
    public int Dub
    {
        get
        {
            return this.dubField;
        }
        set
        {
            this.dubField = value;
        }
    }

    [XmlAttribute("original")]
    public int Original
    {
        get
        {
            return this.originalField;
        }
        set
        {
            this.originalField = value;
        }
    }

    [XmlAttribute("comment")]
    public int Comment
    {
        get
        {
            return this.commentField;
        }
        set
        {
            this.commentField = value;
        }
    }

    [XmlAttribute("lyrics")]
    public int Lyrics
    {
        get
        {
            return this.lyricsField;
        }
        set
        {
            this.lyricsField = value;
        }
    }

    [XmlAttribute("karaoke")]
    public int Karaoke
    {
        get
        {
            return this.karaokeField;
        }
        set
        {
            this.karaokeField = value;
        }
    }

    [XmlAttribute("forced")]
    public int Forced
    {
        get
        {
            return this.forcedField;
        }
        set
        {
            this.forcedField = value;
        }
    }

    [XmlAttribute("hearing_impaired")]
    public int HearingImpaired
    {
        get
        {
            return this.hearing_impairedField;
        }
        set
        {
            this.hearing_impairedField = value;
        }
    }

    [XmlAttribute("visual_impaired")]
    public int VisualImpaired
    {
        get
        {
            return this.visual_impairedField;
        }
        set
        {
            this.visual_impairedField = value;
        }
    }

    [XmlAttribute("clean_effects")]
    public int CleanEffects
    {
        get
        {
            return this.clean_effectsField;
        }
        set
        {
            this.clean_effectsField = value;
        }
    }

    [XmlAttribute("attached_pic")]
    public int AttachedPic
    {
        get
        {
            return this.attached_picField;
        }
        set
        {
            this.attached_picField = value;
        }
    }

    [XmlAttribute("timed_thumbnails")]
    public int TimedThumbnails
    {
        get
        {
            return this.timed_thumbnailsField;
        }
        set
        {
            this.timed_thumbnailsField = value;
        }
    }

    [XmlAttribute("captions")]
    public int Captions
    {
        get
        {
            return this.captionsField;
        }
        set
        {
            this.captionsField = value;
        }
    }

    [XmlAttribute("descriptions")]
    public int Descriptions
    {
        get
        {
            return this.descriptionsField;
        }
        set
        {
            this.descriptionsField = value;
        }
    }

    [XmlAttribute("metadata")]
    public int Metadata
    {
        get
        {
            return this.metadataField;
        }
        set
        {
            this.metadataField = value;
        }
    }

    [XmlAttribute("dependent")]
    public int Dependent
    {
        get
        {
            return this.dependentField;
        }
        set
        {
            this.dependentField = value;
        }
    }

    [XmlAttribute("still_image")]
    public int StillImage
    {
        get
        {
            return this.still_imageField;
        }
        set
        {
            this.still_imageField = value;
        }
    }
}
