using System;
using System.ComponentModel;
using System.Xml.Serialization;

// The 3MF core schema classes that ModelImport.ZipModelImporter reads and that the schema classes
// beside this file name: the model with its unit, resources and build items, objects holding a
// mesh or components, and the metadata, texture vertex and action entries.
namespace Melvidor.IO.Implementation;

[Serializable]
[DesignerCategory("code")]
public class CT_Model
{
    /// <summary>
    /// Repeated metadata elements sit directly under model, with no wrapper. When there are none,
    /// this stays null.
    /// </summary>
    [XmlElement("metadata")]
    public CT_Metadata[] metadata { get; set; }

    public CT_Resources resources { get; set; }

    /// <summary>
    /// Item elements are read from inside a build wrapper; an absent build leaves this null.
    /// </summary>
    [XmlArrayItem("item", IsNullable = false)]
    public CT_Item[] build { get; set; }

    /// <summary>
    /// XmlSerializer omits unit when it equals the DefaultValue. The initializer supplies the same
    /// value when the attribute is missing, so both must agree.
    /// </summary>
    [DefaultValue(ST_Unit.millimeter)]
    [XmlAttribute]
    public ST_Unit unit { get; set; } = ST_Unit.millimeter;
}

[Serializable]
[DesignerCategory("code")]
public class CT_Resources
{
    /// <summary>
    /// The element name picks the type, so Items mixes CT_Object and CT_Texture in document order.
    /// Callers must type-test each entry.
    /// </summary>
    [XmlElement("object", typeof(CT_Object))]
    [XmlElement("texture", typeof(CT_Texture))]
    public object[] Items { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Object
{
    [XmlElement("metadata")]
    public CT_Metadata[] metadata { get; set; }

    /// <summary>
    /// Holds either one CT_Mesh or one CT_Components.
    /// </summary>
    [XmlElement("mesh", typeof(CT_Mesh))]
    [XmlElement("components", typeof(CT_Components))]
    public object Item { get; set; }

    /// <summary>
    /// Kept as a string, although typed nonNegativeInteger; parse it before comparing with a
    /// component's objectid.
    /// </summary>
    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string id { get; set; }

    [DefaultValue(ST_ObjectType.model)]
    [XmlAttribute]
    public ST_ObjectType type { get; set; } = ST_ObjectType.model;

    [XmlAttribute]
    public string name { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Mesh
{
    [XmlArrayItem("vertex", IsNullable = false)]
    public CT_Vertex[] vertices { get; set; }

    [XmlArrayItem("triangle", IsNullable = false)]
    public CT_Triangle[] triangles { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Vertex
{
    [XmlAttribute]
    public double x { get; set; }

    [XmlAttribute]
    public double y { get; set; }

    [XmlAttribute]
    public double z { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Triangle
{
    /// <summary>
    /// Zero-based indices into the same mesh's vertices, as strings.
    /// </summary>
    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string v1 { get; set; }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string v2 { get; set; }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string v3 { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Components
{
    [XmlElement("component")]
    public CT_Component[] component { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Component
{
    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string objectid { get; set; }

    /// <summary>
    /// The 3MF 3x4 matrix as twelve space-separated numbers; parse before use.
    /// </summary>
    [XmlAttribute]
    public string transform { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_Metadata
{
    [XmlAttribute]
    public string name { get; set; }

    [XmlText]
    public string Value { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_TextureVertex
{
    [XmlAttribute]
    public double u { get; set; }

    [XmlAttribute]
    public double v { get; set; }
}

[Serializable]
[DesignerCategory("code")]
public class CT_ActionInvoke
{
    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string actionid { get; set; }
}
