namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeFirstLayer {
        
        private System.Nullable<bool> enableFirstLayerField;
        
        private System.Nullable<float> fL_ContourFeedField;
        
        private System.Nullable<int> fL_ContourSpeedField;
        
        private System.Nullable<float> fL_InnerContourOffsetField;
        
        private System.Nullable<float> fL_InfillFeedField;
        
        private System.Nullable<int> fL_InfillSpeedField;
        
        private System.Nullable<float> fL_InfillIncrementField;
        
        private System.Nullable<float> fL_InfillOffsetField;
        
        private System.Nullable<float> fL_SecondLayerLowerField;
        
        private System.Nullable<float> fL_SupportFeedField;
        
        private System.Nullable<float> fL_InfillIncrementSupportRatioField;
        
        private System.Nullable<float> fL_ModelSpaceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> EnableFirstLayer {
            get {
                return this.enableFirstLayerField;
            }
            set {
                this.enableFirstLayerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_ContourFeed {
            get {
                return this.fL_ContourFeedField;
            }
            set {
                this.fL_ContourFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FL_ContourSpeed {
            get {
                return this.fL_ContourSpeedField;
            }
            set {
                this.fL_ContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_InnerContourOffset {
            get {
                return this.fL_InnerContourOffsetField;
            }
            set {
                this.fL_InnerContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_InfillFeed {
            get {
                return this.fL_InfillFeedField;
            }
            set {
                this.fL_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FL_InfillSpeed {
            get {
                return this.fL_InfillSpeedField;
            }
            set {
                this.fL_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_InfillIncrement {
            get {
                return this.fL_InfillIncrementField;
            }
            set {
                this.fL_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_InfillOffset {
            get {
                return this.fL_InfillOffsetField;
            }
            set {
                this.fL_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_SecondLayerLower {
            get {
                return this.fL_SecondLayerLowerField;
            }
            set {
                this.fL_SecondLayerLowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_SupportFeed {
            get {
                return this.fL_SupportFeedField;
            }
            set {
                this.fL_SupportFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_InfillIncrementSupportRatio {
            get {
                return this.fL_InfillIncrementSupportRatioField;
            }
            set {
                this.fL_InfillIncrementSupportRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FL_ModelSpace {
            get {
                return this.fL_ModelSpaceField;
            }
            set {
                this.fL_ModelSpaceField = value;
            }
        }
    }
}
