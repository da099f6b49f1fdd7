/*
 * Holds three optional float? offset settings that XmlSerializer maps to SO_ elements of the same
 * names, each stored as given and null when its element is missing.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeSupportOther {
        
        /// <summary>
        /// The two SO_SupportSmallOffset fields and SO_SupportOffsetToSuportInterface are
        /// independent; none is derived from another.
        /// </summary>
        private float? sO_SupportSmallOffsetToSupportInterfaceField;
        
        private float? sO_SupportSmallOffsetToSupportField;
        
        /// <summary>
        /// Element matching is exact and case-sensitive, so a document must use the name
        /// SO_SupportOffsetToSuportInterface just as the property gives it.
        /// </summary>
        private float? sO_SupportOffsetToSuportInterfaceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SO_SupportSmallOffsetToSupportInterface {
            get {
                return this.sO_SupportSmallOffsetToSupportInterfaceField;
            }
            set {
                this.sO_SupportSmallOffsetToSupportInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SO_SupportSmallOffsetToSupport {
            get {
                return this.sO_SupportSmallOffsetToSupportField;
            }
            set {
                this.sO_SupportSmallOffsetToSupportField = value;
            }
        }
        
        /// <summary>
        /// A null value is written as a nil element, and any float, negative ones included, is kept
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SO_SupportOffsetToSuportInterface {
            get {
                return this.sO_SupportOffsetToSuportInterfaceField;
            }
            set {
                this.sO_SupportOffsetToSuportInterfaceField = value;
            }
        }
    }
}
