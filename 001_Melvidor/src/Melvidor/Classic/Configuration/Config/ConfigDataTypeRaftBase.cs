/*
 * Groups ten optional RB_ settings, eight float? and two int?, that XmlSerializer fills from and
 * writes to a profile document as child elements named after the properties. Each property only
 * hands its private field in or out, so a value is stored exactly as read or assigned and none is
 * derived from another. Elements left out of the document leave their property null.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    /// <summary>
    /// Besides XmlSerializer use, the type is marked Serializable, so runtime serializers that
    /// require that mark can also copy its fields.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeRaftBase {
        
        /// <summary>
        /// Float fields are read with culture-invariant XML number rules, so 0.4 is accepted but
        /// 0,4 fails on any machine; INF, -INF and NaN are also accepted.
        /// </summary>
        private float? rB_ContourOffsetField;
        
        private float? rB_FeedField;
        
        private int? rB_SpeedField;
        
        private float? rB_IncrementField;
        
        private float? rB_InfillOffsetField;

        /// <summary>
        /// RB_InfillRotate is a float?, so a fractional value such as 22.5 reads in here, unlike
        /// the int? rotate values on the raft grid and surface types.
        /// </summary>
        private float? rB_InfillRotateField;

        private float? rB_HeightField;

        /// <summary>
        /// Matching is by exact, case-sensitive element name, so renaming this property changes the
        /// element it reads and writes, and existing documents would no longer fill it.
        /// </summary>
        private float? rB_CleaningLineLenghtField;

        private float? rB_RaftDefaultHeightField;

        /// <summary>
        /// An int? takes only whole numbers within Int32 range; a value like 255 is stored as is,
        /// since no range check is made on write or read.
        /// </summary>
        private int? rB_FanSpeedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_ContourOffset {
            get {
                return this.rB_ContourOffsetField;
            }
            set {
                this.rB_ContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_Feed {
            get {
                return this.rB_FeedField;
            }
            set {
                this.rB_FeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? RB_Speed {
            get {
                return this.rB_SpeedField;
            }
            set {
                this.rB_SpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_Increment {
            get {
                return this.rB_IncrementField;
            }
            set {
                this.rB_IncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_InfillOffset {
            get {
                return this.rB_InfillOffsetField;
            }
            set {
                this.rB_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_InfillRotate {
            get {
                return this.rB_InfillRotateField;
            }
            set {
                this.rB_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_Height {
            get {
                return this.rB_HeightField;
            }
            set {
                this.rB_HeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_CleaningLineLenght {
            get {
                return this.rB_CleaningLineLenghtField;
            }
            set {
                this.rB_CleaningLineLenghtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RB_RaftDefaultHeight {
            get {
                return this.rB_RaftDefaultHeightField;
            }
            set {
                this.rB_RaftDefaultHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? RB_FanSpeed {
            get {
                return this.rB_FanSpeedField;
            }
            set {
                this.rB_FanSpeedField = value;
            }
        }
    }
}
