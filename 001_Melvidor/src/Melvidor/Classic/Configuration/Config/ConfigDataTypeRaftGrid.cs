/*
 * Holds five optional RG_ settings read from and written to a profile document by XmlSerializer,
 * one child element per property name. The properties keep no state beyond their own nullable
 * fields, so a missing element leaves null and nothing is checked or derived.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeRaftGrid {
        
        private float? rG_FeedField;
        
        private int? rG_SpeedField;

        private float? rG_IncrementField;

        /// <summary>
        /// RG_InfillRotate is an int?, so 45 reads in but 22.5 fails deserialization; the float?
        /// rotate on ConfigDataTypeRaftBase accepts both.
        /// </summary>
        private int? rG_InfillRotateField;

        /// <summary>
        /// uint? makes negative quantities unreadable: -2 in the XML fails, and a null here is
        /// written as a nil element, not as 0.
        /// </summary>
        private uint? rG_QuantityField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RG_Feed {
            get {
                return this.rG_FeedField;
            }
            set {
                this.rG_FeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? RG_Speed {
            get {
                return this.rG_SpeedField;
            }
            set {
                this.rG_SpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RG_Increment {
            get {
                return this.rG_IncrementField;
            }
            set {
                this.rG_IncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? RG_InfillRotate {
            get {
                return this.rG_InfillRotateField;
            }
            set {
                this.rG_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? RG_Quantity {
            get {
                return this.rG_QuantityField;
            }
            set {
                this.rG_QuantityField = value;
            }
        }
    }
}
