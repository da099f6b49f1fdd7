/*
 * Maps a printer configuration XML document onto plain classes that XmlSerializer fills on read
 * and walks on write. The root holds Printer elements. Each printer holds PrintingProfile
 * elements, and the nesting continues through NozzleDiameter, LayerThickness and Quality down to
 * Infill entries, which inherit the full set of print-setting groups from ConfigDataType. Every
 * level below the root carries name, id and default attributes, and each default flag is paired
 * with an XmlIgnore'd Specified property that decides whether the attribute is written. The
 * setting groups hold nullable values, so an element that is left out or marked nil reads back as
 * null rather than as zero.
 */
namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// Root type: the serializer expects and writes a Configuration element in the declared
    /// namespace. IsNullable on the root makes a null object serialize as that element carrying
    /// xsi:nil set to true. DebuggerStepThrough here and on the other types makes the debugger step
    /// over the plain accessors.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    [System.Xml.Serialization.XmlRootAttribute("Configuration", Namespace = "https://melvidor.com", IsNullable = true)]
    public class ConfigType
    {

        /// <summary>
        /// Backing store for Printer. It starts null, so a freshly constructed ConfigType has no
        /// printer array until one is assigned or filled by deserialization.
        /// </summary>
        private PrinterType[] printerField;

        /// <summary>
        /// Printers appear as repeated Printer elements directly under the root, with no wrapping
        /// list element. IsNullable makes a null array entry come out as a Printer element with
        /// xsi:nil instead of being skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Printer", IsNullable = true)]
        public PrinterType[] Printer
        {
            get
            {
                // Hands out the stored array itself, not a copy, so changing its items changes
                // this configuration.
                return this.printerField;
            }
            set
            {
                // Keeps the caller's array reference, so later edits to that array by the caller
                // show through this object.
                this.printerField = value;
            }
        }
    }

    /// <summary>
    /// One Printer element. Its name, id and default values travel as XML attributes, while its
    /// profiles are child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    public class PrinterType
    {

        /// <summary>
        /// Backing store for the PrintingProfile children. It is null until assigned or read.
        /// </summary>
        private PrintingProfileType[] printingProfileField;

        /// <summary>
        /// A null name is left out when writing, and a missing name attribute reads back as null.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Like name, a null id writes no attribute. These classes keep ids as plain strings and do
        /// not check them for uniqueness.
        /// </summary>
        private string idField;

        /// <summary>
        /// False after construction and after reading a Printer that has no default attribute.
        /// </summary>
        private bool defaultField;

        private bool defaultFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("PrintingProfile", IsNullable = true)]
        public PrintingProfileType[] PrintingProfile
        {
            get
            {
                return this.printingProfileField;
            }
            set
            {
                this.printingProfileField = value;
            }
        }

        /// <summary>
        /// The property is lowercase because XmlAttribute without an explicit name uses the member
        /// name as the attribute name, so renaming the property renames the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the property name, and the attribute
        /// is written as default. Setting this value alone does not write it; the attribute is
        /// emitted only while defaultSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// One PrintingProfile element. Besides the name, id and default attributes shared with the
    /// other levels, it carries a support reference and two numeric weights as attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    public class PrintingProfileType
    {

        /// <summary>
        /// Backing store for the NozzleDiameter children. It is null until assigned or read.
        /// </summary>
        private NozzleDiameterType[] nozzleDiameterField;

        private string nameField;

        private string idField;

        /// <summary>
        /// Stored as given. Nothing in these classes resolves it against any other id in the
        /// document.
        /// </summary>
        private string supportIdField;

        /// <summary>
        /// Has no Specified partner, so the weight attribute is always written, as 0 when never
        /// set. A document without it also reads back as 0.
        /// </summary>
        private double weightField;

        /// <summary>
        /// Unlike weight, this value is paired with supportWeightFieldSpecified, so it can be left
        /// out of the output.
        /// </summary>
        private double supportWeightField;

        private bool supportWeightFieldSpecified;

        private bool defaultField;

        private bool defaultFieldSpecified;

        /// <summary>
        /// Each nozzle diameter is a repeated NozzleDiameter child element of the profile, with no
        /// wrapper. Null entries are written as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NozzleDiameter", IsNullable = true)]
        public NozzleDiameterType[] NozzleDiameter
        {
            get
            {
                return this.nozzleDiameterField;
            }
            set
            {
                this.nozzleDiameterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Written as an attribute only when non-null, like name and id.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string supportId
        {
            get
            {
                return this.supportIdField;
            }
            set
            {
                this.supportIdField = value;
            }
        }

        /// <summary>
        /// Doubles are written and parsed in XML's culture-independent form, so 1.5 is written as
        /// 1.5 whatever the machine's locale, and a comma decimal separator in the document fails
        /// to parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <summary>
        /// This value is written only while supportWeightSpecified is true. Otherwise it stays out
        /// of the XML even when non-zero.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double supportWeight
        {
            get
            {
                return this.supportWeightField;
            }
            set
            {
                this.supportWeightField = value;
            }
        }

        /// <summary>
        /// For example, setting supportWeight to 2.5 without setting this flag drops the value on
        /// save. Loading a document whose profile has a supportWeight attribute sets this flag to
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportWeightSpecified
        {
            get
            {
                return this.supportWeightFieldSpecified;
            }
            set
            {
                this.supportWeightFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written only while defaultSpecified is true. An absent attribute leaves it false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// One NozzleDiameter element inside a profile. It repeats the attribute set of the levels
    /// above and nests LayerThickness entries.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    public class NozzleDiameterType
    {

        /// <summary>
        /// Backing store for the LayerThickness children. It is null until assigned or read.
        /// </summary>
        private LayerThicknessType[] layerThicknessField;

        private string nameField;

        private string idField;

        private bool defaultField;

        private bool defaultFieldSpecified;

        /// <summary>
        /// Layer thicknesses are repeated LayerThickness child elements with no wrapper. IsNullable
        /// turns null entries into nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LayerThickness", IsNullable = true)]
        public LayerThicknessType[] LayerThickness
        {
            get
            {
                return this.layerThicknessField;
            }
            set
            {
                this.layerThicknessField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Written only while defaultSpecified is true. An absent attribute leaves it false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// One LayerThickness element under a nozzle diameter. It nests Quality entries and carries the
    /// same three attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    public class LayerThicknessType
    {

        /// <summary>
        /// Backing store for the Quality children. It is null until assigned or read.
        /// </summary>
        private QualityType[] qualityField;

        private string nameField;

        private string idField;

        private bool defaultField;

        private bool defaultFieldSpecified;

        /// <summary>
        /// Each quality is a repeated Quality child element of the layer thickness, with null
        /// entries written as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Quality", IsNullable = true)]
        public QualityType[] Quality
        {
            get
            {
                return this.qualityField;
            }
            set
            {
                this.qualityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// One Quality element. Its children are Infill entries, the only level whose type carries
    /// print settings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    public class QualityType
    {

        /// <summary>
        /// Backing store for the Infill children. It is null until assigned or read.
        /// </summary>
        private InfillType[] infillField;

        private string nameField;

        private string idField;

        private bool defaultField;

        private bool defaultFieldSpecified;

        /// <summary>
        /// Infill entries are repeated Infill elements with no wrapper. Each one is read into an
        /// InfillType, which brings the setting groups inherited from ConfigDataType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Infill", IsNullable = true)]
        public InfillType[] Infill
        {
            get
            {
                return this.infillField;
            }
            set
            {
                this.infillField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Written only while defaultSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Leaf of the hierarchy. By inheriting ConfigDataType, each Infill element holds the setting
    /// groups as child elements alongside its own name, id and default attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    public class InfillType : ConfigDataType
    {

        private string nameField;

        private string idField;

        private bool defaultField;

        private bool defaultFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// XmlInclude registers InfillType as a known subtype. A ConfigDataType reference that holds an
    /// Infill object can then be written with xsi:type naming the derived type, and read back as
    /// InfillType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://melvidor.com")]
    [System.Xml.Serialization.XmlInclude(typeof(InfillType))]
    public class ConfigDataType
    {

        /// <summary>
        /// Every group field starts null. A group element missing from the input leaves its field
        /// null, so callers must check each group before reading its members.
        /// </summary>
        private ConfigDataTypeGeneral generalField;

        private ConfigDataTypeStandardLayer standardLayerField;

        private ConfigDataTypeVisibleDef visibleDefField;

        private ConfigDataTypeVisibleTop visibleTopField;

        private ConfigDataTypeVisibleBottom visibleBottomField;

        private ConfigDataTypeVisibleSmall visibleSmallField;

        private ConfigDataTypeInvisible invisibleField;

        private ConfigDataTypeFirstLayer firstLayerField;

        private ConfigDataTypeSupportBase supportBaseField;

        private ConfigDataTypeSupportGrid supportGridField;

        private ConfigDataTypeSupportInterface supportInterfaceField;

        private ConfigDataTypeSupportBottom supportBottomField;

        private ConfigDataTypeSupportOther supportOtherField;

        private ConfigDataTypeBridge bridgeField;

        private ConfigDataTypeRaftBase raftBaseField;

        private ConfigDataTypeRaftBase2 raftBase2Field;

        private ConfigDataTypeRaftGrid raftGridField;

        private ConfigDataTypeRaftSurface raftSurfaceField;

        private ConfigDataTypeRetraction retractionField;

        private ConfigDataTypeExtruderSwitching extruderSwitchingField;

        private ConfigDataTypeOther otherField;

        private ConfigDataTypeFactors factorsField;

        private ConfigDataTypeFactorsActive factorsActiveField;

        /// <summary>
        /// IsNullable means a null group is written as an empty General element with xsi:nil set to
        /// true rather than being dropped, and such an element reads back as null. The same holds
        /// for every group property below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeGeneral General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeStandardLayer StandardLayer
        {
            get
            {
                return this.standardLayerField;
            }
            set
            {
                this.standardLayerField = value;
            }
        }

        /// <summary>
        /// Holds the VisibleDef group. Like the other groups, it is created only when its element
        /// is present and not nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeVisibleDef VisibleDef
        {
            get
            {
                return this.visibleDefField;
            }
            set
            {
                this.visibleDefField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeVisibleTop VisibleTop
        {
            get
            {
                return this.visibleTopField;
            }
            set
            {
                this.visibleTopField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeVisibleBottom VisibleBottom
        {
            get
            {
                return this.visibleBottomField;
            }
            set
            {
                this.visibleBottomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeVisibleSmall VisibleSmall
        {
            get
            {
                return this.visibleSmallField;
            }
            set
            {
                this.visibleSmallField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeInvisible Invisible
        {
            get
            {
                return this.invisibleField;
            }
            set
            {
                this.invisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeFirstLayer FirstLayer
        {
            get
            {
                return this.firstLayerField;
            }
            set
            {
                this.firstLayerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeSupportBase SupportBase
        {
            get
            {
                return this.supportBaseField;
            }
            set
            {
                this.supportBaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeSupportGrid SupportGrid
        {
            get
            {
                return this.supportGridField;
            }
            set
            {
                this.supportGridField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeSupportInterface SupportInterface
        {
            get
            {
                return this.supportInterfaceField;
            }
            set
            {
                this.supportInterfaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeSupportBottom SupportBottom
        {
            get
            {
                return this.supportBottomField;
            }
            set
            {
                this.supportBottomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeSupportOther SupportOther
        {
            get
            {
                return this.supportOtherField;
            }
            set
            {
                this.supportOtherField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeBridge Bridge
        {
            get
            {
                return this.bridgeField;
            }
            set
            {
                this.bridgeField = value;
            }
        }

        /// <summary>
        /// RaftBase and RaftBase2 are separate elements with separate types, so each is read into
        /// its own field, and one can be null while the other is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeRaftBase RaftBase
        {
            get
            {
                return this.raftBaseField;
            }
            set
            {
                this.raftBaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeRaftBase2 RaftBase2
        {
            get
            {
                return this.raftBase2Field;
            }
            set
            {
                this.raftBase2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeRaftGrid RaftGrid
        {
            get
            {
                return this.raftGridField;
            }
            set
            {
                this.raftGridField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeRaftSurface RaftSurface
        {
            get
            {
                return this.raftSurfaceField;
            }
            set
            {
                this.raftSurfaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeRetraction Retraction
        {
            get
            {
                return this.retractionField;
            }
            set
            {
                this.retractionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeExtruderSwitching ExtruderSwitching
        {
            get
            {
                return this.extruderSwitchingField;
            }
            set
            {
                this.extruderSwitchingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeOther Other
        {
            get
            {
                return this.otherField;
            }
            set
            {
                this.otherField = value;
            }
        }

        /// <summary>
        /// Factors and FactorsActive are independent elements. Nothing in this class ties one to
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeFactors Factors
        {
            get
            {
                return this.factorsField;
            }
            set
            {
                this.factorsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ConfigDataTypeFactorsActive FactorsActive
        {
            get
            {
                return this.factorsActiveField;
            }
            set
            {
                this.factorsActiveField = value;
            }
        }
    }

    /// <summary>
    /// AnonymousType makes the schema define this type inline inside the General element rather
    /// than as a named global type, so the class name never appears in the XML. The same holds for
    /// the other group types.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeGeneral
    {

        /// <summary>
        /// Nullable, so an omitted or nil TempExtruder can be told apart from a real 0.
        /// </summary>
        private int? tempExtruderField;

        private int? supportTempExtruderField;

        private int? lowTempModelField;

        private int? lowTempSupportField;

        private int? warmingTimeFromLowTempModelField;

        private int? warmingTimeFromLowTempSupportField;

        private int? warmingMarginTimeFromLowTempModelField;

        private int? warmingMarginTimeFromLowTempSupportField;

        private int? tempBedField;

        /// <summary>
        /// Three states: true, false, or null when the element is missing or nil. How null is
        /// treated is left to the callers.
        /// </summary>
        private bool? enableRaftField;

        private bool? enableSupportField;

        private bool? autofanEnableField;

        /// <summary>
        /// Unsigned: a negative number in the document cannot be parsed into this field, so
        /// deserialization throws instead of storing it.
        /// </summary>
        private uint? autofanMinTimeField;

        private uint? autofanMaxTimeField;

        private bool? autofanFixedEnabledField;

        /// <summary>
        /// Parsed with XML number rules that do not depend on the current culture. Text such as 0,5
        /// does not parse, while 0.5 does.
        /// </summary>
        private float? autofanFixedSpeedField;

        private float? inventureBackFanSpeedField;

        private bool? visibleBottomFirstField;

        private bool? enableFirstLayerField;

        private bool? enableBridgeField;

        /// <summary>
        /// A nil element and a missing element both read back as null. On write, null produces a
        /// TempExtruder element with xsi:nil set to true rather than no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? TempExtruder
        {
            get
            {
                return this.tempExtruderField;
            }
            set
            {
                this.tempExtruderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? SupportTempExtruder
        {
            get
            {
                return this.supportTempExtruderField;
            }
            set
            {
                this.supportTempExtruderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? LowTempModel
        {
            get
            {
                return this.lowTempModelField;
            }
            set
            {
                this.lowTempModelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? LowTempSupport
        {
            get
            {
                return this.lowTempSupportField;
            }
            set
            {
                this.lowTempSupportField = value;
            }
        }

        /// <summary>
        /// An integer element, so text with a fractional part fails to parse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? WarmingTimeFromLowTempModel
        {
            get
            {
                return this.warmingTimeFromLowTempModelField;
            }
            set
            {
                this.warmingTimeFromLowTempModelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? WarmingTimeFromLowTempSupport
        {
            get
            {
                return this.warmingTimeFromLowTempSupportField;
            }
            set
            {
                this.warmingTimeFromLowTempSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? WarmingMarginTimeFromLowTempModel
        {
            get
            {
                return this.warmingMarginTimeFromLowTempModelField;
            }
            set
            {
                this.warmingMarginTimeFromLowTempModelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? WarmingMarginTimeFromLowTempSupport
        {
            get
            {
                return this.warmingMarginTimeFromLowTempSupportField;
            }
            set
            {
                this.warmingMarginTimeFromLowTempSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? TempBed
        {
            get
            {
                return this.tempBedField;
            }
            set
            {
                this.tempBedField = value;
            }
        }

        /// <summary>
        /// Accepts the XML boolean forms true, false, 1 and 0. Null means the element was absent or
        /// nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? EnableRaft
        {
            get
            {
                return this.enableRaftField;
            }
            set
            {
                this.enableRaftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? EnableSupport
        {
            get
            {
                return this.enableSupportField;
            }
            set
            {
                this.enableSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? AutofanEnable
        {
            get
            {
                return this.autofanEnableField;
            }
            set
            {
                this.autofanEnableField = value;
            }
        }

        /// <summary>
        /// Stored exactly as read. No check here keeps AutofanMinTime at or below AutofanMaxTime.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public uint? AutofanMinTime
        {
            get
            {
                return this.autofanMinTimeField;
            }
            set
            {
                this.autofanMinTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public uint? AutofanMaxTime
        {
            get
            {
                return this.autofanMaxTimeField;
            }
            set
            {
                this.autofanMaxTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? AutofanFixedEnabled
        {
            get
            {
                return this.autofanFixedEnabledField;
            }
            set
            {
                this.autofanFixedEnabledField = value;
            }
        }

        /// <summary>
        /// Kept independently of AutofanFixedEnabled. These classes never read one of the two when
        /// setting the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? AutofanFixedSpeed
        {
            get
            {
                return this.autofanFixedSpeedField;
            }
            set
            {
                this.autofanFixedSpeedField = value;
            }
        }

        /// <summary>
        /// Written under this exact element name, so renaming the property changes which element is
        /// read and written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? InventureBackFanSpeed
        {
            get
            {
                return this.inventureBackFanSpeedField;
            }
            set
            {
                this.inventureBackFanSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VisibleBottomFirst
        {
            get
            {
                return this.visibleBottomFirstField;
            }
            set
            {
                this.visibleBottomFirstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? EnableFirstLayer
        {
            get
            {
                return this.enableFirstLayerField;
            }
            set
            {
                this.enableFirstLayerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? EnableBridge
        {
            get
            {
                return this.enableBridgeField;
            }
            set
            {
                this.enableBridgeField = value;
            }
        }
    }

    /// <summary>
    /// Each property name, including its SL_ prefix, is also its element name, because the
    /// XmlElement attributes here give no explicit name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeStandardLayer
    {

        private float? sL_ContourFeedField;

        /// <summary>
        /// An integer element, so a fractional value such as 12.5 in the document fails to parse,
        /// unlike the float members beside it.
        /// </summary>
        private int? sL_ContourSpeedField;

        private float? sL_ContourOffsetField;

        private float? sL_MinSegmentLengthField;

        private float? sL_MinSnakeLengthField;

        /// <summary>
        /// Unsigned, like the autofan times. A negative value in the input makes deserialization
        /// throw.
        /// </summary>
        private uint? sL_LayerMinimalTimeField;

        /// <summary>
        /// Null is written as a nil SL_ContourFeed element. Both a nil element and a missing
        /// element read back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? SL_ContourFeed
        {
            get
            {
                return this.sL_ContourFeedField;
            }
            set
            {
                this.sL_ContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? SL_ContourSpeed
        {
            get
            {
                return this.sL_ContourSpeedField;
            }
            set
            {
                this.sL_ContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? SL_ContourOffset
        {
            get
            {
                return this.sL_ContourOffsetField;
            }
            set
            {
                this.sL_ContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? SL_MinSegmentLength
        {
            get
            {
                return this.sL_MinSegmentLengthField;
            }
            set
            {
                this.sL_MinSegmentLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? SL_MinSnakeLength
        {
            get
            {
                return this.sL_MinSnakeLengthField;
            }
            set
            {
                this.sL_MinSnakeLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public uint? SL_LayerMinimalTime
        {
            get
            {
                return this.sL_LayerMinimalTimeField;
            }
            set
            {
                this.sL_LayerMinimalTimeField = value;
            }
        }
    }

    /// <summary>
    /// Each property name, with its VD_ prefix, is also its element name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeVisibleDef
    {

        private float? vD_ContourOffsetField;

        private float? vD_InfillFeedField;

        private int? vD_InfillSpeedField;

        private float? vD_InfillIncrementField;

        private float? vD_InfillOffsetField;

        private float? vD_InfillRotateField;

        /// <summary>
        /// Stored apart from the second-contour values that follow. Nothing here clears or ignores
        /// them when this flag is false or null.
        /// </summary>
        private bool? vD_PrintSecondContourField;

        private float? vD_SecondContourFeedField;

        private int? vD_SecondContourSpeedField;

        /// <summary>
        /// The element name is taken from this property name exactly as spelled, so the document
        /// must use that spelling for the value to be read.
        /// </summary>
        private float? vD_SeceondContourOffsetField;

        private bool? vD_UseFanMaxSpeedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_ContourOffset
        {
            get
            {
                return this.vD_ContourOffsetField;
            }
            set
            {
                this.vD_ContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_InfillFeed
        {
            get
            {
                return this.vD_InfillFeedField;
            }
            set
            {
                this.vD_InfillFeedField = value;
            }
        }

        /// <summary>
        /// Integer element: fractional text does not parse into it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? VD_InfillSpeed
        {
            get
            {
                return this.vD_InfillSpeedField;
            }
            set
            {
                this.vD_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_InfillIncrement
        {
            get
            {
                return this.vD_InfillIncrementField;
            }
            set
            {
                this.vD_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_InfillOffset
        {
            get
            {
                return this.vD_InfillOffsetField;
            }
            set
            {
                this.vD_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_InfillRotate
        {
            get
            {
                return this.vD_InfillRotateField;
            }
            set
            {
                this.vD_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VD_PrintSecondContour
        {
            get
            {
                return this.vD_PrintSecondContourField;
            }
            set
            {
                this.vD_PrintSecondContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_SecondContourFeed
        {
            get
            {
                return this.vD_SecondContourFeedField;
            }
            set
            {
                this.vD_SecondContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? VD_SecondContourSpeed
        {
            get
            {
                return this.vD_SecondContourSpeedField;
            }
            set
            {
                this.vD_SecondContourSpeedField = value;
            }
        }

        /// <summary>
        /// Renaming this property would change the element it maps to, and documents written with
        /// the current name would then read back with this value null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_SeceondContourOffset
        {
            get
            {
                return this.vD_SeceondContourOffsetField;
            }
            set
            {
                this.vD_SeceondContourOffsetField = value;
            }
        }

        /// <summary>
        /// Null when the element is absent or nil. Otherwise it is true or false as parsed from the
        /// XML boolean text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VD_UseFanMaxSpeed
        {
            get
            {
                return this.vD_UseFanMaxSpeedField;
            }
            set
            {
                this.vD_UseFanMaxSpeedField = value;
            }
        }
    }
}
