namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeFirstLayerNoRaft {
        
        private System.Nullable<bool> enableFirstLayerNoRaftField;
        
        private System.Nullable<float> fLNR_ContourFeedField;
        
        private System.Nullable<int> fLNR_ContourSpeedField;
        
        private System.Nullable<float> fLNR_InnerContourOffsetField;
        
        private System.Nullable<float> fLNR_InfillFeedField;
        
        private System.Nullable<int> fLNR_InfillSpeedField;
        
        private System.Nullable<float> fLNR_InfillIncrementField;
        
        private System.Nullable<float> fLNR_InfillOffsetField;
        
        private System.Nullable<float> fLNR_SupportFeedField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> EnableFirstLayerNoRaft {
            get {
                return this.enableFirstLayerNoRaftField;
            }
            set {
                this.enableFirstLayerNoRaftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FLNR_ContourFeed {
            get {
                return this.fLNR_ContourFeedField;
            }
            set {
                this.fLNR_ContourFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FLNR_ContourSpeed {
            get {
                return this.fLNR_ContourSpeedField;
            }
            set {
                this.fLNR_ContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FLNR_InnerContourOffset {
            get {
                return this.fLNR_InnerContourOffsetField;
            }
            set {
                this.fLNR_InnerContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FLNR_InfillFeed {
            get {
                return this.fLNR_InfillFeedField;
            }
            set {
                this.fLNR_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FLNR_InfillSpeed {
            get {
                return this.fLNR_InfillSpeedField;
            }
            set {
                this.fLNR_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FLNR_InfillIncrement {
            get {
                return this.fLNR_InfillIncrementField;
            }
            set {
                this.fLNR_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FLNR_InfillOffset {
            get {
                return this.fLNR_InfillOffsetField;
            }
            set {
                this.fLNR_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FLNR_SupportFeed {
            get {
                return this.fLNR_SupportFeedField;
            }
            set {
                this.fLNR_SupportFeedField = value;
            }
        }
    }
}
