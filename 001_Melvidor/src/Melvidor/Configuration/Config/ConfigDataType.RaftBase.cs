namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeRaftBase {

        private System.Nullable<bool> enableRaftField;

        private System.Nullable<bool> raftBaseDoubleContourField;

        private System.Nullable<float> rB_FeedField;

        private System.Nullable<int> rB_SpeedField;

        private System.Nullable<float> rB_IncrementField;

        private System.Nullable<float> rB_OffsetsField;

        private System.Nullable<float> rB_InfillRotateField;

        private System.Nullable<float> rB_RG_EnlargeField;

        private System.Nullable<float> rB_HeightField;

        private System.Nullable<float> rB_CleaningLineLengthField;

        private System.Nullable<float> rB_RaftDefaultHeightField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> EnableRaft {
            get {
                return this.enableRaftField;
            }
            set {
                this.enableRaftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> RaftBaseDoubleContour {
            get {
                return this.raftBaseDoubleContourField;
            }
            set {
                this.raftBaseDoubleContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_Feed {
            get {
                return this.rB_FeedField;
            }
            set {
                this.rB_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RB_Speed {
            get {
                return this.rB_SpeedField;
            }
            set {
                this.rB_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_Increment {
            get {
                return this.rB_IncrementField;
            }
            set {
                this.rB_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_Offsets {
            get {
                return this.rB_OffsetsField;
            }
            set {
                this.rB_OffsetsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_InfillRotate {
            get {
                return this.rB_InfillRotateField;
            }
            set {
                this.rB_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_RG_Enlarge {
            get {
                return this.rB_RG_EnlargeField;
            }
            set {
                this.rB_RG_EnlargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_Height {
            get {
                return this.rB_HeightField;
            }
            set {
                this.rB_HeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_CleaningLineLength {
            get {
                return this.rB_CleaningLineLengthField;
            }
            set {
                this.rB_CleaningLineLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> RB_RaftDefaultHeight {
            get {
                return this.rB_RaftDefaultHeightField;
            }
            set {
                this.rB_RaftDefaultHeightField = value;
            }
        }
    }
}
