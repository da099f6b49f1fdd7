namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeSupportGrid {
        
        private System.Nullable<float> sG_InfillFeedField;
        
        private System.Nullable<int> sG_InfillSpeedField;
        
        private System.Nullable<float> sG_InfillIncrementField;
        
        private System.Nullable<float> sG_InfillOffsetField;
        
        private System.Nullable<float> sG_InfillRotateField;
        
        private System.Nullable<float> sG_EatSupportBaseField;
        
        private System.Nullable<uint> sG_QuantityField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SG_InfillFeed {
            get {
                return this.sG_InfillFeedField;
            }
            set {
                this.sG_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SG_InfillSpeed {
            get {
                return this.sG_InfillSpeedField;
            }
            set {
                this.sG_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SG_InfillIncrement {
            get {
                return this.sG_InfillIncrementField;
            }
            set {
                this.sG_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SG_InfillOffset {
            get {
                return this.sG_InfillOffsetField;
            }
            set {
                this.sG_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SG_InfillRotate {
            get {
                return this.sG_InfillRotateField;
            }
            set {
                this.sG_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SG_EatSupportBase {
            get {
                return this.sG_EatSupportBaseField;
            }
            set {
                this.sG_EatSupportBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> SG_Quantity {
            get {
                return this.sG_QuantityField;
            }
            set {
                this.sG_QuantityField = value;
            }
        }
    }
}
