using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melvidor.IO.Implementation;

[Serializable]
[GeneratedCode("xsd", "2.0.50727.3038")]
[DesignerCategory("code")]
[DebuggerStepThrough]
public class CT_Build
{
    private CT_Item[] itemField;

    [XmlElement("item")]
    public CT_Item[] item
    {
        get
        {
            return itemField;
        }
        set
        {
            itemField = value;
        }
    }

    public CT_Build()
    {
    }
}
