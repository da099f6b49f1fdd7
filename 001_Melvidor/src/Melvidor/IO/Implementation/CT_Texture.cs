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
public class CT_Texture
{
    private CT_Metadata[] metadataField;

    private string idField;

    private string pathField;

    private string widthField;

    private string heightField;

    private string depthField;

    private ST_ContentType contenttypeField;

    private string uField;

    private string vField;

    private string wField;

    private double scaleField;

    private bool scaleFieldSpecified;

    private double rotationField;

    private bool rotationFieldSpecified;

    private ST_TileStyle tilestyleuField;

    private ST_TileStyle tilestylevField;

    private ST_TileStyle tilestylewField;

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
    public string id
    {
        get
        {
            return idField;
        }
        set
        {
            idField = value;
        }
    }

    [XmlAttribute(DataType = "anyURI")]
    public string path
    {
        get
        {
            return pathField;
        }
        set
        {
            pathField = value;
        }
    }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string width
    {
        get
        {
            return widthField;
        }
        set
        {
            widthField = value;
        }
    }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string height
    {
        get
        {
            return heightField;
        }
        set
        {
            heightField = value;
        }
    }

    [DefaultValue("1")]
    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string depth
    {
        get
        {
            return depthField;
        }
        set
        {
            depthField = value;
        }
    }

    [XmlAttribute]
    public ST_ContentType contenttype
    {
        get
        {
            return contenttypeField;
        }
        set
        {
            contenttypeField = value;
        }
    }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string u
    {
        get
        {
            return uField;
        }
        set
        {
            uField = value;
        }
    }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string v
    {
        get
        {
            return vField;
        }
        set
        {
            vField = value;
        }
    }

    [XmlAttribute(DataType = "nonNegativeInteger")]
    public string w
    {
        get
        {
            return wField;
        }
        set
        {
            wField = value;
        }
    }

    [XmlAttribute]
    public double scale
    {
        get
        {
            return scaleField;
        }
        set
        {
            scaleField = value;
        }
    }

    [XmlIgnore]
    public bool scaleSpecified
    {
        get
        {
            return scaleFieldSpecified;
        }
        set
        {
            scaleFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public double rotation
    {
        get
        {
            return rotationField;
        }
        set
        {
            rotationField = value;
        }
    }

    [XmlIgnore]
    public bool rotationSpecified
    {
        get
        {
            return rotationFieldSpecified;
        }
        set
        {
            rotationFieldSpecified = value;
        }
    }

    [DefaultValue(ST_TileStyle.repeat)]
    [XmlAttribute]
    public ST_TileStyle tilestyleu
    {
        get
        {
            return tilestyleuField;
        }
        set
        {
            tilestyleuField = value;
        }
    }

    [DefaultValue(ST_TileStyle.repeat)]
    [XmlAttribute]
    public ST_TileStyle tilestylev
    {
        get
        {
            return tilestylevField;
        }
        set
        {
            tilestylevField = value;
        }
    }

    [XmlAttribute]
    [DefaultValue(ST_TileStyle.repeat)]
    public ST_TileStyle tilestylew
    {
        get
        {
            return tilestylewField;
        }
        set
        {
            tilestylewField = value;
        }
    }

    public CT_Texture()
    {
        depthField = "1";
        tilestyleuField = ST_TileStyle.repeat;
        tilestylevField = ST_TileStyle.repeat;
        tilestylewField = ST_TileStyle.repeat;
    }
}
