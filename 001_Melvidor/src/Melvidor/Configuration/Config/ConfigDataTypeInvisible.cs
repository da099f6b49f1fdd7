namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeInvisible {
        
        private System.Nullable<float> iV_InfillFeedField;
        
        private System.Nullable<int> iV_InfillSpeedField;
        
        private System.Nullable<float> iV_InfillIncrementField;
        
        private System.Nullable<float> iV_InfillOffsetField;
        
        private System.Nullable<float> iV_InfillRotateField;
        
        private System.Nullable<bool> iV_InfillConnectorsField;
        
        private System.Nullable<float> iV_InfillStartAddField;
        
        private System.Nullable<float> iV_InfillEndAddField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> IV_InfillFeed {
            get {
                return this.iV_InfillFeedField;
            }
            set {
                this.iV_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IV_InfillSpeed {
            get {
                return this.iV_InfillSpeedField;
            }
            set {
                this.iV_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> IV_InfillIncrement {
            get {
                return this.iV_InfillIncrementField;
            }
            set {
                this.iV_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> IV_InfillOffset {
            get {
                return this.iV_InfillOffsetField;
            }
            set {
                this.iV_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> IV_InfillRotate {
            get {
                return this.iV_InfillRotateField;
            }
            set {
                this.iV_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IV_InfillConnectors {
            get {
                return this.iV_InfillConnectorsField;
            }
            set {
                this.iV_InfillConnectorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> IV_InfillStartAdd {
            get {
                return this.iV_InfillStartAddField;
            }
            set {
                this.iV_InfillStartAddField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> IV_InfillEndAdd {
            get {
                return this.iV_InfillEndAddField;
            }
            set {
                this.iV_InfillEndAddField = value;
            }
        }
    }
}
