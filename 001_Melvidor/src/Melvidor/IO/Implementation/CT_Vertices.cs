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
public class CT_Vertices
{
    private CT_Vertex[] vertexField;

    [XmlElement("vertex")]
    public CT_Vertex[] vertex
    {
        get
        {
            return vertexField;
        }
        set
        {
            vertexField = value;
        }
    }

    public CT_Vertices()
    {
    }
}
