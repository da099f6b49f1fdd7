using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melvidor.IO.Implementation;

[Serializable]
[DesignerCategory("code")]
[GeneratedCode("xsd", "2.0.50727.3038")]
[DebuggerStepThrough]
public class CT_Item
{
    private CT_Metadata[] metadataField;

    private string objectidField;

    private string transformField;

    [XmlElement("metadata")]
    public CT_Metadata[] metadata
    {
        get
        {
            return metadataField;
        }
        set
        {
            metadataField = value;
        }
    }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string objectid
    {
        get
        {
            return objectidField;
        }
        set
        {
            objectidField = value;
        }
    }

    [XmlAttribute]
    public string transform
    {
        get
        {
            return transformField;
        }
        set
        {
            transformField = value;
        }
    }

    public CT_Item()
    {
    }
}
