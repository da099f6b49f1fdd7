namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeBridge {

        private System.Nullable<bool> enableBridgeField;

        private System.Nullable<float> bR_MaxLengthField;

        private System.Nullable<float> bR_InfillFeedField;

        private System.Nullable<int> bR_InfillSpeedField;

        private System.Nullable<float> bR_InfillIncrementField;

        private System.Nullable<float> bR_OffsetField;

        private System.Nullable<float> bR_EnlargeField;

        private System.Nullable<float> bR_BridgeContourFeedRatioField;

        private System.Nullable<int> bR_BridgeContourSpeedField;

        private System.Nullable<float> bR_BridgeSmallFeedRatioField;

        private System.Nullable<int> bR_BridgeSmallSpeedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> EnableBridge {
            get {
                return this.enableBridgeField;
            }
            set {
                this.enableBridgeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_MaxLength {
            get {
                return this.bR_MaxLengthField;
            }
            set {
                this.bR_MaxLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_InfillFeed {
            get {
                return this.bR_InfillFeedField;
            }
            set {
                this.bR_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> BR_InfillSpeed {
            get {
                return this.bR_InfillSpeedField;
            }
            set {
                this.bR_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_InfillIncrement {
            get {
                return this.bR_InfillIncrementField;
            }
            set {
                this.bR_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_Offset {
            get {
                return this.bR_OffsetField;
            }
            set {
                this.bR_OffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_Enlarge {
            get {
                return this.bR_EnlargeField;
            }
            set {
                this.bR_EnlargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_BridgeContourFeedRatio {
            get {
                return this.bR_BridgeContourFeedRatioField;
            }
            set {
                this.bR_BridgeContourFeedRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> BR_BridgeContourSpeed {
            get {
                return this.bR_BridgeContourSpeedField;
            }
            set {
                this.bR_BridgeContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BR_BridgeSmallFeedRatio {
            get {
                return this.bR_BridgeSmallFeedRatioField;
            }
            set {
                this.bR_BridgeSmallFeedRatioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> BR_BridgeSmallSpeed {
            get {
                return this.bR_BridgeSmallSpeedField;
            }
            set {
                this.bR_BridgeSmallSpeedField = value;
            }
        }
    }
}
