namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeRaftSurface {

        private System.Nullable<float> rS_FeedField;

        private System.Nullable<int> rS_SpeedField;

        private System.Nullable<float> rS_IncrementField;

        private System.Nullable<int> rS_InfillRotateField;

        private System.Nullable<float> rS_EnlargeField;

        private System.Nullable<uint> rS_QuantityField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RS_Feed {
            get {
                return this.rS_FeedField;
            }
            set {
                this.rS_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RS_Speed {
            get {
                return this.rS_SpeedField;
            }
            set {
                this.rS_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RS_Increment {
            get {
                return this.rS_IncrementField;
            }
            set {
                this.rS_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RS_InfillRotate {
            get {
                return this.rS_InfillRotateField;
            }
            set {
                this.rS_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RS_Enlarge {
            get {
                return this.rS_EnlargeField;
            }
            set {
                this.rS_EnlargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> RS_Quantity {
            get {
                return this.rS_QuantityField;
            }
            set {
                this.rS_QuantityField = value;
            }
        }
    }
}
