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
public class CT_Triangles
{
    private CT_Triangle[] triangleField;

    [XmlElement("triangle")]
    public CT_Triangle[] triangle
    {
        get
        {
            return triangleField;
        }
        set
        {
            triangleField = value;
        }
    }

    public CT_Triangles()
    {
    }
}
