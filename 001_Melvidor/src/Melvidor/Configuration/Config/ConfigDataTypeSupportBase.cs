namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeSupportBase {
        
        private System.Nullable<float> sB_FeedField;
        
        private System.Nullable<int> sB_SpeedField;
        
        private System.Nullable<float> sB_InfillIncrementField;
        
        private System.Nullable<float> sB_InfillOffsetField;
        
        private System.Nullable<float> sB_InfillRotateField;
        
        private System.Nullable<int> sB_PyramidAreaField;
        
        private System.Nullable<float> sB_PyramidAngleField;
        
        private System.Nullable<float> sB_HorizontalSpaceField;
        
        private System.Nullable<float> sB_HorizontalSpaceOverhangField;
        
        private System.Nullable<int> sB_VerticalSpaceTopField;
        
        private System.Nullable<int> sB_VerticalSpaceBottomField;
        
        private System.Nullable<int> sB_DefaultAngleField;
        
        private System.Nullable<float> sB_MinWidthField;
        
        private System.Nullable<float> sB_MinAreaField;
        
        private System.Nullable<float> sB_MaxUnsupportedOverhangShiftField;
        
        private System.Nullable<float> sB_DivideSupportEveryXMillimetersField;
        
        private System.Nullable<float> sB_DivideSupportXYIncrementField;
        
        private System.Nullable<float> sB_DivideSupportXYWidthField;
        
        private System.Nullable<float> sB_ModelOffsetDistanceField;
        
        private System.Nullable<float> sB_ModelOffsetMinWidthField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_Feed {
            get {
                return this.sB_FeedField;
            }
            set {
                this.sB_FeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SB_Speed {
            get {
                return this.sB_SpeedField;
            }
            set {
                this.sB_SpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_InfillIncrement {
            get {
                return this.sB_InfillIncrementField;
            }
            set {
                this.sB_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_InfillOffset {
            get {
                return this.sB_InfillOffsetField;
            }
            set {
                this.sB_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_InfillRotate {
            get {
                return this.sB_InfillRotateField;
            }
            set {
                this.sB_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SB_PyramidArea {
            get {
                return this.sB_PyramidAreaField;
            }
            set {
                this.sB_PyramidAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_PyramidAngle {
            get {
                return this.sB_PyramidAngleField;
            }
            set {
                this.sB_PyramidAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_HorizontalSpace {
            get {
                return this.sB_HorizontalSpaceField;
            }
            set {
                this.sB_HorizontalSpaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_HorizontalSpaceOverhang {
            get {
                return this.sB_HorizontalSpaceOverhangField;
            }
            set {
                this.sB_HorizontalSpaceOverhangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SB_VerticalSpaceTop {
            get {
                return this.sB_VerticalSpaceTopField;
            }
            set {
                this.sB_VerticalSpaceTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SB_VerticalSpaceBottom {
            get {
                return this.sB_VerticalSpaceBottomField;
            }
            set {
                this.sB_VerticalSpaceBottomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SB_DefaultAngle {
            get {
                return this.sB_DefaultAngleField;
            }
            set {
                this.sB_DefaultAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_MinWidth {
            get {
                return this.sB_MinWidthField;
            }
            set {
                this.sB_MinWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_MinArea {
            get {
                return this.sB_MinAreaField;
            }
            set {
                this.sB_MinAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_MaxUnsupportedOverhangShift {
            get {
                return this.sB_MaxUnsupportedOverhangShiftField;
            }
            set {
                this.sB_MaxUnsupportedOverhangShiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_DivideSupportEveryXMillimeters {
            get {
                return this.sB_DivideSupportEveryXMillimetersField;
            }
            set {
                this.sB_DivideSupportEveryXMillimetersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_DivideSupportXYIncrement {
            get {
                return this.sB_DivideSupportXYIncrementField;
            }
            set {
                this.sB_DivideSupportXYIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_DivideSupportXYWidth {
            get {
                return this.sB_DivideSupportXYWidthField;
            }
            set {
                this.sB_DivideSupportXYWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_ModelOffsetDistance {
            get {
                return this.sB_ModelOffsetDistanceField;
            }
            set {
                this.sB_ModelOffsetDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SB_ModelOffsetMinWidth {
            get {
                return this.sB_ModelOffsetMinWidthField;
            }
            set {
                this.sB_ModelOffsetMinWidthField = value;
            }
        }
    }
}
