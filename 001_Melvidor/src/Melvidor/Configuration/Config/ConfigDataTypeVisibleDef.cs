/*
 * Holds ten optional settings (seven float, two int and one bool) in a form XmlSerializer can read
 * and write. Each public property reads and writes its own private backing field with no checks or
 * conversion, so any value, including null, is stored exactly as given.
 */
namespace Melvidor.Configuration.Config {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// AnonymousType=true makes a schema describe this type inline inside its parent element rather
    /// than as a named type, and DebuggerStepThrough makes the debugger step over these accessors.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.example")]
    public class ConfigDataTypeVisibleDef {
        
        /// <summary>
        /// Every backing field starts as null, so a new instance, or one read from XML that lacks
        /// an element, reports that setting as unset rather than as zero or false.
        /// </summary>
        private float? vD_InfillFeedField;
        
        private int? vD_InfillSpeedField;
        
        private float? vD_InfillIncrementField;
        
        private float? vD_InfillOffsetField;
        
        private float? vD_InfillRotateField;
        
        private bool? vD_PrintContourField;
        
        private float? vD_ContourFeedField;
        
        private int? vD_ContourSpeedField;
        
        private float? vD_ContourOffsetField;
        
        private float? vD_EnlargeField;
        
        /// <summary>
        /// IsNullable=true makes XmlSerializer write a null value as an empty element marked
        /// xsi:nil="true" instead of leaving the element out, and read such an element back as
        /// null; every property below uses the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_InfillFeed {
            get {
                return this.vD_InfillFeedField;
            }
            set {
                this.vD_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VD_InfillSpeed {
            get {
                return this.vD_InfillSpeedField;
            }
            set {
                this.vD_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_InfillIncrement {
            get {
                return this.vD_InfillIncrementField;
            }
            set {
                this.vD_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_InfillOffset {
            get {
                return this.vD_InfillOffsetField;
            }
            set {
                this.vD_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_InfillRotate {
            get {
                return this.vD_InfillRotateField;
            }
            set {
                this.vD_InfillRotateField = value;
            }
        }
        
        /// <summary>
        /// As a nullable bool this has three states (true, false and unset), so a reader must treat
        /// null apart from false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? VD_PrintContour {
            get {
                return this.vD_PrintContourField;
            }
            set {
                this.vD_PrintContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_ContourFeed {
            get {
                return this.vD_ContourFeedField;
            }
            set {
                this.vD_ContourFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VD_ContourSpeed {
            get {
                return this.vD_ContourSpeedField;
            }
            set {
                this.vD_ContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_ContourOffset {
            get {
                return this.vD_ContourOffsetField;
            }
            set {
                this.vD_ContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VD_Enlarge {
            get {
                return this.vD_EnlargeField;
            }
            set {
                this.vD_EnlargeField = value;
            }
        }
    }
}
