namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeRetraction {

        private System.Nullable<int> r_IdleMoveSpeedField;

        private System.Nullable<float> r_MinLengthField;

        private System.Nullable<bool> r_ForceRetractionOnLayerChangeField;

        private System.Nullable<float> r_BackField;

        private System.Nullable<int> r_BackSpeedField;

        private System.Nullable<float> r_ForwardField;

        private System.Nullable<int> r_ForwardSpeedField;

        private System.Nullable<float> r_BackSupportField;

        private System.Nullable<int> r_BackSupportSpeedField;

        private System.Nullable<float> r_ForwardSupportField;

        private System.Nullable<int> r_ForwardSupportSpeedField;

        private System.Nullable<float> r_ForwardWasteTowerField;

        private System.Nullable<float> r_ForwardSupportWasteTowerField;

        private System.Nullable<float> r_LongJumpField;

        private System.Nullable<float> r_LongJumpAddField;

        private System.Nullable<float> r_ForwardIdleField;

        private System.Nullable<bool> r_LiftZEnableField;

        private System.Nullable<float> r_LiftZMinLengthField;

        private System.Nullable<float> r_LiftZHeightField;

        private System.Nullable<float> r_JumpLiftZField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> R_IdleMoveSpeed {
            get {
                return this.r_IdleMoveSpeedField;
            }
            set {
                this.r_IdleMoveSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_MinLength {
            get {
                return this.r_MinLengthField;
            }
            set {
                this.r_MinLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> R_ForceRetractionOnLayerChange {
            get {
                return this.r_ForceRetractionOnLayerChangeField;
            }
            set {
                this.r_ForceRetractionOnLayerChangeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_Back {
            get {
                return this.r_BackField;
            }
            set {
                this.r_BackField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> R_BackSpeed {
            get {
                return this.r_BackSpeedField;
            }
            set {
                this.r_BackSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_Forward {
            get {
                return this.r_ForwardField;
            }
            set {
                this.r_ForwardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> R_ForwardSpeed {
            get {
                return this.r_ForwardSpeedField;
            }
            set {
                this.r_ForwardSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_BackSupport {
            get {
                return this.r_BackSupportField;
            }
            set {
                this.r_BackSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> R_BackSupportSpeed {
            get {
                return this.r_BackSupportSpeedField;
            }
            set {
                this.r_BackSupportSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_ForwardSupport {
            get {
                return this.r_ForwardSupportField;
            }
            set {
                this.r_ForwardSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> R_ForwardSupportSpeed {
            get {
                return this.r_ForwardSupportSpeedField;
            }
            set {
                this.r_ForwardSupportSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_ForwardWasteTower {
            get {
                return this.r_ForwardWasteTowerField;
            }
            set {
                this.r_ForwardWasteTowerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_ForwardSupportWasteTower {
            get {
                return this.r_ForwardSupportWasteTowerField;
            }
            set {
                this.r_ForwardSupportWasteTowerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_LongJump {
            get {
                return this.r_LongJumpField;
            }
            set {
                this.r_LongJumpField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_LongJumpAdd {
            get {
                return this.r_LongJumpAddField;
            }
            set {
                this.r_LongJumpAddField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_ForwardIdle {
            get {
                return this.r_ForwardIdleField;
            }
            set {
                this.r_ForwardIdleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> R_LiftZEnable {
            get {
                return this.r_LiftZEnableField;
            }
            set {
                this.r_LiftZEnableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_LiftZMinLength {
            get {
                return this.r_LiftZMinLengthField;
            }
            set {
                this.r_LiftZMinLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_LiftZHeight {
            get {
                return this.r_LiftZHeightField;
            }
            set {
                this.r_LiftZHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> R_JumpLiftZ {
            get {
                return this.r_JumpLiftZField;
            }
            set {
                this.r_JumpLiftZField = value;
            }
        }
    }
}
