namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeSeam {

        private System.Nullable<float> seamZigZagField;

        private System.Nullable<float> contourEntranceLengthField;

        private System.Nullable<float> contourEntranceFeedField;

        private System.Nullable<float> contourExitLengthField;

        private System.Nullable<float> contourExitFeedField;

        private System.Nullable<float> cutContourField;

        private System.Nullable<float> cutContourStartField;

        private System.Nullable<float> cutContourSecondField;

        private System.Nullable<float> cutContourSecondStartField;

        private System.Nullable<float> cutContourSupportField;

        private System.Nullable<float> cutContourSupportStartField;

        private System.Nullable<float> seamAvoidOverhangsShiftField;

        private System.Nullable<bool> cutInfillPushContoursEnabledField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SeamZigZag {
            get {
                return this.seamZigZagField;
            }
            set {
                this.seamZigZagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> ContourEntranceLength {
            get {
                return this.contourEntranceLengthField;
            }
            set {
                this.contourEntranceLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> ContourEntranceFeed {
            get {
                return this.contourEntranceFeedField;
            }
            set {
                this.contourEntranceFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> ContourExitLength {
            get {
                return this.contourExitLengthField;
            }
            set {
                this.contourExitLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> ContourExitFeed {
            get {
                return this.contourExitFeedField;
            }
            set {
                this.contourExitFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CutContour {
            get {
                return this.cutContourField;
            }
            set {
                this.cutContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CutContourStart {
            get {
                return this.cutContourStartField;
            }
            set {
                this.cutContourStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CutContourSecond {
            get {
                return this.cutContourSecondField;
            }
            set {
                this.cutContourSecondField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CutContourSecondStart {
            get {
                return this.cutContourSecondStartField;
            }
            set {
                this.cutContourSecondStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CutContourSupport {
            get {
                return this.cutContourSupportField;
            }
            set {
                this.cutContourSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CutContourSupportStart {
            get {
                return this.cutContourSupportStartField;
            }
            set {
                this.cutContourSupportStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SeamAvoidOverhangsShift {
            get {
                return this.seamAvoidOverhangsShiftField;
            }
            set {
                this.seamAvoidOverhangsShiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> CutInfillPushContoursEnabled {
            get {
                return this.cutInfillPushContoursEnabledField;
            }
            set {
                this.cutInfillPushContoursEnabledField = value;
            }
        }
    }
}
