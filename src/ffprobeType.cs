using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

/// <summary>
/// The root of ffprobe's XML output (-print_format xml=fully_qualified=1), with the sections
/// -show_streams and -show_format print.
/// </summary>
[GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://www.ffmpeg.org/schema/ffprobe")]
[XmlRoot("ffprobe", Namespace="http://www.ffmpeg.org/schema/ffprobe", IsNullable=false)]
public class ffprobeType
{
    private streamType[] streamsField;
    private formatType formatField;

    [XmlArrayItem(IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="stream"), XmlArray("streams", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

    [XmlElement("format", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public formatType Format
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
}
