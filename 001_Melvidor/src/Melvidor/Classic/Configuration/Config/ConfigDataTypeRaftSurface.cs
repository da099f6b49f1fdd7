/*
 * Holds six optional RS_ settings for XmlSerializer: float? contour offset, feed and increment,
 * int? speed and rotate, and a uint? quantity, each bound to an element of the property's name.
 * Accessors only pass values through, leaving null wherever the document omits an element.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeRaftSurface {
        
        /// <summary>
        /// Any float is kept, including a negative offset such as -0.2, since the setter stores the
        /// value it is given.
        /// </summary>
        private float? rS_ContourOffsetField;
        
        private float? rS_FeedField;
        
        private int? rS_SpeedField;

        private float? rS_IncrementField;

        /// <summary>
        /// Like the grid rotate, an int?, so fractional rotate text fails to read here.
        /// </summary>
        private int? rS_InfillRotateField;

        /// <summary>
        /// Zero is a valid stored count and differs from null, which is written as an element with
        /// xsi:nil true.
        /// </summary>
        private uint? rS_QuantityField;

        /// <summary>
        /// IsNullable=true is set on every property here, so any RS_ element can appear as nil in
        /// written output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RS_ContourOffset {
            get {
                return this.rS_ContourOffsetField;
            }
            set {
                this.rS_ContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RS_Feed {
            get {
                return this.rS_FeedField;
            }
            set {
                this.rS_FeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? RS_Speed {
            get {
                return this.rS_SpeedField;
            }
            set {
                this.rS_SpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? RS_Increment {
            get {
                return this.rS_IncrementField;
            }
            set {
                this.rS_IncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? RS_InfillRotate {
            get {
                return this.rS_InfillRotateField;
            }
            set {
                this.rS_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? RS_Quantity {
            get {
                return this.rS_QuantityField;
            }
            set {
                this.rS_QuantityField = value;
            }
        }
    }
}
