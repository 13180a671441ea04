using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "2.0.50727.3038")]
[DesignerCategory("code")]
[XmlType(Namespace = "http://www.ffmpeg.org/schema/ffprobe")]
public class pixelFormatType
{
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public pixelFormatFlagsType Flags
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

    [XmlArrayItem("component", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    public pixelFormatComponentType[] Components
    {
        get
        {
            return this.componentsField;
        }
        set
        {
            this.componentsField = value;
        }
    }

    [XmlAttribute]
    public string Name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }

    [XmlAttribute]
    public long NbComponents
    {
        get
        {
            return this.nb_componentsField;
        }
        set
        {
            this.nb_componentsField = value;
        }
    }

    [XmlAttribute]
    public long Log2ChromaW
    {
        get
        {
            return this.log2_chroma_wField;
        }
        set
        {
            this.log2_chroma_wField = value;
        }
    }

    [XmlIgnore]
    public bool Log2ChromaWSpecified
    {
        get
        {
            return this.log2_chroma_wFieldSpecified;
        }
        set
        {
            this.log2_chroma_wFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long Log2ChromaH
    {
        get
        {
            return this.log2_chroma_hField;
        }
        set
        {
            this.log2_chroma_hField = value;
        }
    }

    [XmlIgnore]
    public bool Log2ChromaHSpecified
    {
        get
        {
            return this.log2_chroma_hFieldSpecified;
        }
        set
        {
            this.log2_chroma_hFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public long BitsPerPixel
    {
        get
        {
            return this.bits_per_pixelField;
        }
        set
        {
            this.bits_per_pixelField = value;
        }
    }

    [XmlIgnore]
    public bool BitsPerPixelSpecified
    {
        get
        {
            return this.bits_per_pixelFieldSpecified;
        }
        set
        {
            this.bits_per_pixelFieldSpecified = value;
        }
    }

    private pixelFormatFlagsType flagsField;

    private pixelFormatComponentType[] componentsField;

    private string nameField;

    private long nb_componentsField;

    private long log2_chroma_wField;

    private bool log2_chroma_wFieldSpecified;

    private long log2_chroma_hField;

    private bool log2_chroma_hFieldSpecified;

    private long bits_per_pixelField;

    private bool bits_per_pixelFieldSpecified;
}
