namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeRaftBase2 {

        private System.Nullable<float> r2_FeedField;

        private System.Nullable<int> r2_SpeedField;

        private System.Nullable<uint> r2_QuantityField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R2_Feed {
            get {
                return this.r2_FeedField;
            }
            set {
                this.r2_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> R2_Speed {
            get {
                return this.r2_SpeedField;
            }
            set {
                this.r2_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> R2_Quantity {
            get {
                return this.r2_QuantityField;
            }
            set {
                this.r2_QuantityField = value;
            }
        }
    }
}
