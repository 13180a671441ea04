using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
public class packetSideDataType
{
    private string side_data_typeField;
    private int side_data_sizeField;
    private bool side_data_sizeFieldSpecified;

    [XmlAttribute("side_data_type")]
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

    [XmlAttribute("side_data_size")]
    public int SideDataSize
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
