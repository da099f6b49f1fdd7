namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeBrim {

        private System.Nullable<float> bRM_FeedField;

        private System.Nullable<int> bRM_SpeedField;

        private System.Nullable<float> bRM_IncrementField;

        private System.Nullable<float> bRM_OffsetField;

        private System.Nullable<uint> bRM_QuantityField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BRM_Feed {
            get {
                return this.bRM_FeedField;
            }
            set {
                this.bRM_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> BRM_Speed {
            get {
                return this.bRM_SpeedField;
            }
            set {
                this.bRM_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BRM_Increment {
            get {
                return this.bRM_IncrementField;
            }
            set {
                this.bRM_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BRM_Offset {
            get {
                return this.bRM_OffsetField;
            }
            set {
                this.bRM_OffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> BRM_Quantity {
            get {
                return this.bRM_QuantityField;
            }
            set {
                this.bRM_QuantityField = value;
            }
        }
    }
}
