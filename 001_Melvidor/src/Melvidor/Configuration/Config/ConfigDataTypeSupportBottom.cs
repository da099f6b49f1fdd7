namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeSupportBottom {
        
        private System.Nullable<bool> sBT_EnabledField;
        
        private System.Nullable<float> sBT_InfillFeedField;
        
        private System.Nullable<int> sBT_InfillSpeedField;
        
        private System.Nullable<float> sBT_InfillIncrementField;
        
        private System.Nullable<float> sBT_InfillOffsetField;
        
        private System.Nullable<float> sBT_InfillRotateField;
        
        private System.Nullable<float> sBT_FloodField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SBT_Enabled {
            get {
                return this.sBT_EnabledField;
            }
            set {
                this.sBT_EnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SBT_InfillFeed {
            get {
                return this.sBT_InfillFeedField;
            }
            set {
                this.sBT_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SBT_InfillSpeed {
            get {
                return this.sBT_InfillSpeedField;
            }
            set {
                this.sBT_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SBT_InfillIncrement {
            get {
                return this.sBT_InfillIncrementField;
            }
            set {
                this.sBT_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SBT_InfillOffset {
            get {
                return this.sBT_InfillOffsetField;
            }
            set {
                this.sBT_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SBT_InfillRotate {
            get {
                return this.sBT_InfillRotateField;
            }
            set {
                this.sBT_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SBT_Flood {
            get {
                return this.sBT_FloodField;
            }
            set {
                this.sBT_FloodField = value;
            }
        }
    }
}
