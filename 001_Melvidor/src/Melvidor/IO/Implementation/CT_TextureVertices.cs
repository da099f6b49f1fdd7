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
public class CT_TextureVertices
{
    private CT_TextureVertex[] texturevertexField;

    [XmlElement("texturevertex")]
    public CT_TextureVertex[] texturevertex
    {
        get
        {
            return texturevertexField;
        }
        set
        {
            texturevertexField = value;
        }
    }

    public CT_TextureVertices()
    {
    }
}
