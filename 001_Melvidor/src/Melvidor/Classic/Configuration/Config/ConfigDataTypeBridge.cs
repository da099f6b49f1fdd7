/*
 * Carries nine optional settings between a profile XML document and code, with XmlSerializer
 * mapping each property to a child element of the same name. Every property is a plain get and set
 * over a private nullable field, with no checks, defaults or links between values. A setting
 * missing from the document stays null after reading, and a null setting is written as an element
 * marked xsi:nil rather than left out, so reading that output again gives null once more.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    /// <summary>
    /// AnonymousType=true keeps a schema from giving this type a name of its own, and Namespace
    /// places its XML in the stated namespace. DebuggerStepThrough makes the debugger step over the
    /// accessors below, and DesignerCategory code makes designer tooling open the file as code.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeBridge {
        
        /// <summary>
        /// Has no initializer, so it is null until a value arrives, which keeps a missing element
        /// apart from an explicit 0.
        /// </summary>
        private float? bR_InfillFeedField;
        
        private int? bR_InfillSpeedField;

        private float? bR_InfillIncrementField;
        
        private float? bR_InfillOffsetField;
        
        /// <summary>
        /// Read by XML boolean rules: true, false, 1 and 0 are accepted, so 1 becomes true, while
        /// text such as yes makes the whole deserialization fail.
        /// </summary>
        private bool? bR_PrintSecondContourField;

        private int? bR_SecondContourSpeedField;

        private float? bR_SecondContourOffsetField;

        private float? bR_MaxLenghtField;

        private float? bR_EnlargeOffsetField;

        /// <summary>
        /// IsNullable=true makes a null here produce an empty BR_InfillFeed element with xsi:nil
        /// set to true; the setter stores any float unchanged, negatives and NaN included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR_InfillFeed {
            get {
                return this.bR_InfillFeedField;
            }
            set {
                this.bR_InfillFeedField = value;
            }
        }
        
        /// <summary>
        /// An int? element rejects fractional text, so 1.5 fails to read while 2 is stored as 2.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? BR_InfillSpeed {
            get {
                return this.bR_InfillSpeedField;
            }
            set {
                this.bR_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR_InfillIncrement {
            get {
                return this.bR_InfillIncrementField;
            }
            set {
                this.bR_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR_InfillOffset {
            get {
                return this.bR_InfillOffsetField;
            }
            set {
                this.bR_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? BR_PrintSecondContour {
            get {
                return this.bR_PrintSecondContourField;
            }
            set {
                this.bR_PrintSecondContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? BR_SecondContourSpeed {
            get {
                return this.bR_SecondContourSpeedField;
            }
            set {
                this.bR_SecondContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR_SecondContourOffset {
            get {
                return this.bR_SecondContourOffsetField;
            }
            set {
                this.bR_SecondContourOffsetField = value;
            }
        }
        
        /// <summary>
        /// The element name is taken from the property exactly and matched case-sensitively, so an
        /// element named br_maxlenght would not fill this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR_MaxLenght {
            get {
                return this.bR_MaxLenghtField;
            }
            set {
                this.bR_MaxLenghtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR_EnlargeOffset {
            get {
                return this.bR_EnlargeOffsetField;
            }
            set {
                this.bR_EnlargeOffsetField = value;
            }
        }
    }
}
