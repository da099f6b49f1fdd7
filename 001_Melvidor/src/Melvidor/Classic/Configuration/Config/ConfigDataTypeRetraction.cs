/*
 * Holds twenty-six optional retraction settings that XmlSerializer reads from and writes to a
 * profile document, each as a child element named after its property. The fields fall into four
 * runs: twelve float? amounts, eight int? values, three bool? switches and three float? lift
 * values, and eight of the twelve amounts have an int? counterpart whose name adds Speed. Every
 * property is a plain accessor over its own field, so no value is checked against another or
 * filled from one, and any element absent from the document leaves its property null.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;


    /// <summary>
    /// The same four attributes as the other config types: an anonymous XML type in the shared
    /// namespace, marked Serializable, stepped over in the debugger and opened as code by designer
    /// tooling.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeRetraction {
        
        /// <summary>
        /// Back and forward amounts are separate fields with no link, so setting R_Back does not
        /// change R_Forward; a document must give both for both to be non-null.
        /// </summary>
        private float? r_BackField;
        
        private float? r_ForwardField;

        private float? r_BackSupportField;

        private float? r_ForwardSupportField;

        /// <summary>
        /// R_LongJump and R_LongJumpAdd, like R_ForwardIdle and R_MinLenght after them, have no
        /// int? Speed counterpart in this class.
        /// </summary>
        private float? r_LongJumpField;

        private float? r_LongJumpAddField;

        private float? r_ForwardIdleField;

        private float? r_MinLenghtField;

        /// <summary>
        /// The SupportModel and ModelSupport fields are distinct members with distinct element
        /// names, so swapping the word order in a document moves the value to the other property.
        /// </summary>
        private float? r_BackSupportModelField;

        private float? r_ForwardSupportModelField;

        private float? r_BackModelSupportField;

        private float? r_ForwardModelSupportField;

        /// <summary>
        /// Speeds are int?, so 1800 reads in but 1800.5 fails the whole deserialization; negative
        /// whole numbers are stored unchanged.
        /// </summary>
        private int? r_BackSpeedField;

        private int? r_ForwardSpeedField;

        private int? r_BackSpeedSupportField;

        private int? r_ForwardSpeedSupportField;

        private int? r_BackSupportModelSpeedField;

        private int? r_ForwardSupportModelSpeedField;

        private int? r_BackModelSupportSpeedField;

        private int? r_ForwardModelSupportSpeedField;

        /// <summary>
        /// The three bool? switches follow XML boolean text: true or 1 gives true, false or 0 gives
        /// false, and an absent element leaves null, which is neither.
        /// </summary>
        private bool? r_ForceBetweenContoursField;

        private bool? r_ForceOnZChangeField;

        /// <summary>
        /// R_LiftZEnable does not gate R_LiftZMinLength, R_LiftZHeight or R_JumpLiftZ here; they
        /// are stored whatever this flag holds.
        /// </summary>
        private bool? r_LiftZEnableField;

        private float? r_LiftZMinLengthField;

        /// <summary>
        /// Float text such as 0.40 is written back as 0.4, the shortest form that reads in as the
        /// same float value.
        /// </summary>
        private float? r_LiftZHeightField;

        private float? r_JumpLiftZField;

        /// <summary>
        /// Every property in this class carries IsNullable=true, so a null value is written as an
        /// element marked xsi:nil rather than skipped, and reading that element back gives null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_Back {
            get {
                return this.r_BackField;
            }
            set {
                this.r_BackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_Forward {
            get {
                return this.r_ForwardField;
            }
            set {
                this.r_ForwardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_BackSupport {
            get {
                return this.r_BackSupportField;
            }
            set {
                this.r_BackSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_ForwardSupport {
            get {
                return this.r_ForwardSupportField;
            }
            set {
                this.r_ForwardSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_LongJump {
            get {
                return this.r_LongJumpField;
            }
            set {
                this.r_LongJumpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_LongJumpAdd {
            get {
                return this.r_LongJumpAddField;
            }
            set {
                this.r_LongJumpAddField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_ForwardIdle {
            get {
                return this.r_ForwardIdleField;
            }
            set {
                this.r_ForwardIdleField = value;
            }
        }
        
        /// <summary>
        /// The element name is R_MinLenght exactly as the property gives it; matching is exact and
        /// case-sensitive.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_MinLenght {
            get {
                return this.r_MinLenghtField;
            }
            set {
                this.r_MinLenghtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_BackSupportModel {
            get {
                return this.r_BackSupportModelField;
            }
            set {
                this.r_BackSupportModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_ForwardSupportModel {
            get {
                return this.r_ForwardSupportModelField;
            }
            set {
                this.r_ForwardSupportModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_BackModelSupport {
            get {
                return this.r_BackModelSupportField;
            }
            set {
                this.r_BackModelSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_ForwardModelSupport {
            get {
                return this.r_ForwardModelSupportField;
            }
            set {
                this.r_ForwardModelSupportField = value;
            }
        }
        
        /// <summary>
        /// Pairs by name with R_Back above, yet the two are serialized as independent elements and
        /// either may be null alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_BackSpeed {
            get {
                return this.r_BackSpeedField;
            }
            set {
                this.r_BackSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_ForwardSpeed {
            get {
                return this.r_ForwardSpeedField;
            }
            set {
                this.r_ForwardSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_BackSpeedSupport {
            get {
                return this.r_BackSpeedSupportField;
            }
            set {
                this.r_BackSpeedSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_ForwardSpeedSupport {
            get {
                return this.r_ForwardSpeedSupportField;
            }
            set {
                this.r_ForwardSpeedSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_BackSupportModelSpeed {
            get {
                return this.r_BackSupportModelSpeedField;
            }
            set {
                this.r_BackSupportModelSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_ForwardSupportModelSpeed {
            get {
                return this.r_ForwardSupportModelSpeedField;
            }
            set {
                this.r_ForwardSupportModelSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_BackModelSupportSpeed {
            get {
                return this.r_BackModelSupportSpeedField;
            }
            set {
                this.r_BackModelSupportSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? R_ForwardModelSupportSpeed {
            get {
                return this.r_ForwardModelSupportSpeedField;
            }
            set {
                this.r_ForwardModelSupportSpeedField = value;
            }
        }
        
        /// <summary>
        /// False is written as false and reads back as false, unlike null, which is written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? R_ForceBetweenContours {
            get {
                return this.r_ForceBetweenContoursField;
            }
            set {
                this.r_ForceBetweenContoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? R_ForceOnZChange {
            get {
                return this.r_ForceOnZChangeField;
            }
            set {
                this.r_ForceOnZChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? R_LiftZEnable {
            get {
                return this.r_LiftZEnableField;
            }
            set {
                this.r_LiftZEnableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_LiftZMinLength {
            get {
                return this.r_LiftZMinLengthField;
            }
            set {
                this.r_LiftZMinLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_LiftZHeight {
            get {
                return this.r_LiftZHeightField;
            }
            set {
                this.r_LiftZHeightField = value;
            }
        }
        
        /// <summary>
        /// A float? like the other lift values, so a fractional height such as 0.5 is accepted, and
        /// NaN and INF are accepted too under XML float rules.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? R_JumpLiftZ {
            get {
                return this.r_JumpLiftZField;
            }
            set {
                this.r_JumpLiftZField = value;
            }
        }
    }
}
