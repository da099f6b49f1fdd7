/*
 * Holds three optional R2_ settings that XmlSerializer maps to elements of the same names, each
 * passed straight through to a private field and null when absent from the document.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeRaftBase2 {
        
        /// <summary>
        /// Written back in the shortest text that round-trips the float, so 0.50 in a source
        /// document comes out as 0.5.
        /// </summary>
        private float? r2_FeedField;
        
        private int? r2_SpeedField;
        
        /// <summary>
        /// A uint? cannot hold a negative count, so an element reading -1 fails deserialization,
        /// while 0 is accepted and stored.
        /// </summary>
        private uint? r2_QuantityField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R2_Feed {
            get {
                return this.r2_FeedField;
            }
            set {
                this.r2_FeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R2_Speed {
            get {
                return this.r2_SpeedField;
            }
            set {
                this.r2_SpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? R2_Quantity {
            get {
                return this.r2_QuantityField;
            }
            set {
                this.r2_QuantityField = value;
            }
        }
    }
}
