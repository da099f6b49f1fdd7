namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeSupportSurface {
        
        private System.Nullable<float> sS_InfillFeedField;
        
        private System.Nullable<int> sS_InfillSpeedField;
        
        private System.Nullable<float> sS_InfillIncrementField;
        
        private System.Nullable<float> sS_InfillOffsetField;
        
        private System.Nullable<float> sS_InfillRotateField;
        
        private System.Nullable<bool> sS_PrintContourField;
        
        private System.Nullable<float> sS_ContourFeedField;
        
        private System.Nullable<int> sS_ContourSpeedField;
        
        private System.Nullable<float> sS_ContourOffsetField;
        
        private System.Nullable<uint> sS_ContourQuantityField;
        
        private System.Nullable<float> sS_ContourOffsetOverhangField;
        
        private System.Nullable<float> sS_EnlargeField;
        
        private System.Nullable<float> sS_FloodField;
        
        private System.Nullable<uint> sS_QuantityField;
        
        private System.Nullable<float> sS_SmallMinFeedField;
        
        private System.Nullable<float> sS_SmallMaxFeedField;
        
        private System.Nullable<float> sS_SmallMinWidthField;
        
        private System.Nullable<float> sS_SmallMaxWidthField;
        
        private System.Nullable<float> sS_EatSupportBaseField;
        
        private System.Nullable<float> sS_EatSupportGridField;
        
        private System.Nullable<bool> sS_AntiWarpingRing_EnableField;
        
        private System.Nullable<int> sS_AntiWarpingRing_LayersField;
        
        private System.Nullable<float> sS_AntiWarpingRing_OffsetField;
        
        private System.Nullable<float> sS_AntiWarpingRing_WidthField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_InfillFeed {
            get {
                return this.sS_InfillFeedField;
            }
            set {
                this.sS_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SS_InfillSpeed {
            get {
                return this.sS_InfillSpeedField;
            }
            set {
                this.sS_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_InfillIncrement {
            get {
                return this.sS_InfillIncrementField;
            }
            set {
                this.sS_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_InfillOffset {
            get {
                return this.sS_InfillOffsetField;
            }
            set {
                this.sS_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_InfillRotate {
            get {
                return this.sS_InfillRotateField;
            }
            set {
                this.sS_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SS_PrintContour {
            get {
                return this.sS_PrintContourField;
            }
            set {
                this.sS_PrintContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_ContourFeed {
            get {
                return this.sS_ContourFeedField;
            }
            set {
                this.sS_ContourFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SS_ContourSpeed {
            get {
                return this.sS_ContourSpeedField;
            }
            set {
                this.sS_ContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_ContourOffset {
            get {
                return this.sS_ContourOffsetField;
            }
            set {
                this.sS_ContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> SS_ContourQuantity {
            get {
                return this.sS_ContourQuantityField;
            }
            set {
                this.sS_ContourQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_ContourOffsetOverhang {
            get {
                return this.sS_ContourOffsetOverhangField;
            }
            set {
                this.sS_ContourOffsetOverhangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_Enlarge {
            get {
                return this.sS_EnlargeField;
            }
            set {
                this.sS_EnlargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_Flood {
            get {
                return this.sS_FloodField;
            }
            set {
                this.sS_FloodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> SS_Quantity {
            get {
                return this.sS_QuantityField;
            }
            set {
                this.sS_QuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_SmallMinFeed {
            get {
                return this.sS_SmallMinFeedField;
            }
            set {
                this.sS_SmallMinFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_SmallMaxFeed {
            get {
                return this.sS_SmallMaxFeedField;
            }
            set {
                this.sS_SmallMaxFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_SmallMinWidth {
            get {
                return this.sS_SmallMinWidthField;
            }
            set {
                this.sS_SmallMinWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_SmallMaxWidth {
            get {
                return this.sS_SmallMaxWidthField;
            }
            set {
                this.sS_SmallMaxWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_EatSupportBase {
            get {
                return this.sS_EatSupportBaseField;
            }
            set {
                this.sS_EatSupportBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_EatSupportGrid {
            get {
                return this.sS_EatSupportGridField;
            }
            set {
                this.sS_EatSupportGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SS_AntiWarpingRing_Enable {
            get {
                return this.sS_AntiWarpingRing_EnableField;
            }
            set {
                this.sS_AntiWarpingRing_EnableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SS_AntiWarpingRing_Layers {
            get {
                return this.sS_AntiWarpingRing_LayersField;
            }
            set {
                this.sS_AntiWarpingRing_LayersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_AntiWarpingRing_Offset {
            get {
                return this.sS_AntiWarpingRing_OffsetField;
            }
            set {
                this.sS_AntiWarpingRing_OffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SS_AntiWarpingRing_Width {
            get {
                return this.sS_AntiWarpingRing_WidthField;
            }
            set {
                this.sS_AntiWarpingRing_WidthField = value;
            }
        }
    }
}
