namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeRaftGrid {

        private System.Nullable<float> rG_FeedField;

        private System.Nullable<int> rG_SpeedField;

        private System.Nullable<float> rG_IncrementField;

        private System.Nullable<int> rG_InfillRotateField;

        private System.Nullable<uint> rG_QuantityField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RG_Feed {
            get {
                return this.rG_FeedField;
            }
            set {
                this.rG_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RG_Speed {
            get {
                return this.rG_SpeedField;
            }
            set {
                this.rG_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RG_Increment {
            get {
                return this.rG_IncrementField;
            }
            set {
                this.rG_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RG_InfillRotate {
            get {
                return this.rG_InfillRotateField;
            }
            set {
                this.rG_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> RG_Quantity {
            get {
                return this.rG_QuantityField;
            }
            set {
                this.rG_QuantityField = value;
            }
        }
    }
}
