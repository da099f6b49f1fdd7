/*
 * Holds one block of printer settings as a plain object that XmlSerializer fills from XML and
 * writes back to XML. Each public property is backed by a private nullable field and maps to a
 * child element named exactly like the property. No member computes, converts or checks anything,
 * so each value read from a file reaches callers unchanged, and null means the element was absent
 * or marked nil. The float?, int? or bool? type of each property decides which element texts a
 * file may hold for it. Text that does not fit that type makes the whole deserialization fail,
 * rather than leaving just that property null.
 */
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config {
    /// <summary>
    /// AnonymousType=true keeps this class out of the schema as a named type, so it is expected
    /// inline under the element that holds it. The Namespace set here also qualifies its child
    /// elements, so same-named elements in another namespace, or in none, are skipped as unknown
    /// and their properties stay null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeExtruderSwitching {
        
        /// <summary>
        /// The backing fields are private, so XmlSerializer ignores them and only the property
        /// names fix the element names. These fields can be renamed freely; the properties cannot
        /// be renamed without breaking files already written.
        /// </summary>
        private float? ES_PositionXField;

        private float? ES_PositionYField;

        private float? ES_ToModelPositionXField;

        private float? ES_ToModelPositionYField;

        private float? ES_ToSupportPositionXField;

        private float? ES_ToSupportPositionYField;

        private float? ES_ToModelSlowMoveXField;

        private float? ES_ToSupportSlowMoveXField;

        private float? ES_GarbageAvoidingToModelPosXField;

        private float? ES_GarbageAvoidingToModelPosYField;

        private float? ES_GarbageAvoidingToSupportPosXField;

        private float? ES_GarbageAvoidingToSupportPosYField;

        private float? ES_RetractionBeforeChangeToModelField;

        /// <summary>
        /// Each speed here is int? while the amount beside it is float?. An element text of 1.5
        /// therefore reads fine for ES_RetractionBeforeChangeToModel but makes deserialization fail
        /// for its Speed companion.
        /// </summary>
        private int? ES_RetractionBeforeChangeToModelSpeedField;

        private float? ES_RetractionBeforeChangeToSupportField;

        private int? ES_RetractionBeforeChangeToSupportSpeedField;

        private float? ES_PurgeAfterChangeToModelField;

        private int? ES_PurgeAfterChangeToModelSpeedField;

        private float? ES_PurgeAfterChangeToSupportField;

        private int? ES_PurgeAfterChangeToSupportSpeedField;

        private int? ES_SleepTimeBeforeBrusningField;

        private int? ES_BrushingTimesField;

        /// <summary>
        /// The bool? fields accept only the schema boolean texts true, false, 1 and 0; other text
        /// such as yes fails to parse.
        /// </summary>
        private bool? ES_ExtruderSwitchInFirmwareField;

        private bool? ES_WasteTowerEnableField;

        private float? ES_WasteTowerSizeXField;

        private float? ES_WasteTowerSizeYField;

        private float? ES_WasteTowerCenterXField;

        private float? ES_WasteTowerCenterYField;

        private float? ES_WasteTowerOffsetField;

        private int? ES_WasteTowerSpeedModelField;

        private int? ES_WasteTowerSpeedSupportField;

        private float? ES_WasteTowerFeedModelField;

        private float? ES_WasteTowerFeedSupportField;
        
        /// <summary>
        /// IsNullable=true makes a null value write an element with xsi:nil="true" instead of
        /// omitting it, and that element reads back as null. An empty element without nil is not a
        /// valid float and makes Deserialize throw, so an empty value in a file is not the same as
        /// a missing one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_PositionX {
            get {
                return this.ES_PositionXField;
            }
            // The setter stores any value as given: negatives, zero, NaN or infinity are kept and
            // written out again, so range checks belong to whoever reads the property.
            set {
                this.ES_PositionXField = value;
            }
        }
        
        /// <summary>
        /// Each X/Y pair is two independent nullable floats, so a file can supply one coordinate
        /// and leave the other null; code using a pair has to test both HasValue flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_PositionY {
            get {
                return this.ES_PositionYField;
            }
            set {
                this.ES_PositionYField = value;
            }
        }
        
        /// <summary>
        /// Floats are parsed with XML Schema rules, not the current culture: 12.5 reads as 12.5
        /// while 12,5 fails, whatever the machine's regional settings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_ToModelPositionX {
            get {
                return this.ES_ToModelPositionXField;
            }
            set {
                this.ES_ToModelPositionXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_ToModelPositionY {
            get {
                return this.ES_ToModelPositionYField;
            }
            set {
                this.ES_ToModelPositionYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_ToSupportPositionX {
            get {
                return this.ES_ToSupportPositionXField;
            }
            set {
                this.ES_ToSupportPositionXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_ToSupportPositionY {
            get {
                return this.ES_ToSupportPositionYField;
            }
            set {
                this.ES_ToSupportPositionYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_ToModelSlowMoveX {
            get {
                return this.ES_ToModelSlowMoveXField;
            }
            set {
                this.ES_ToModelSlowMoveXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_ToSupportSlowMoveX {
            get {
                return this.ES_ToSupportSlowMoveXField;
            }
            set {
                this.ES_ToSupportSlowMoveXField = value;
            }
        }
        
        /// <summary>
        /// The four coordinates in this group follow the same rule as the pairs above: nothing ties
        /// an X to its Y, or the model pair to the support pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_GarbageAvoidingToModelPosX {
            get {
                return this.ES_GarbageAvoidingToModelPosXField;
            }
            set {
                this.ES_GarbageAvoidingToModelPosXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_GarbageAvoidingToModelPosY {
            get {
                return this.ES_GarbageAvoidingToModelPosYField;
            }
            set {
                this.ES_GarbageAvoidingToModelPosYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_GarbageAvoidingToSupportPosX {
            get {
                return this.ES_GarbageAvoidingToSupportPosXField;
            }
            set {
                this.ES_GarbageAvoidingToSupportPosXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_GarbageAvoidingToSupportPosY {
            get {
                return this.ES_GarbageAvoidingToSupportPosYField;
            }
            set {
                this.ES_GarbageAvoidingToSupportPosYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_RetractionBeforeChangeToModel {
            get {
                return this.ES_RetractionBeforeChangeToModelField;
            }
            set {
                this.ES_RetractionBeforeChangeToModelField = value;
            }
        }
        
        /// <summary>
        /// An int? element accepts only whole numbers within the Int32 range. Text such as 2.5 or
        /// 3000000000 makes deserialization fail rather than being rounded or clamped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_RetractionBeforeChangeToModelSpeed {
            get {
                return this.ES_RetractionBeforeChangeToModelSpeedField;
            }
            set {
                this.ES_RetractionBeforeChangeToModelSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_RetractionBeforeChangeToSupport {
            get {
                return this.ES_RetractionBeforeChangeToSupportField;
            }
            set {
                this.ES_RetractionBeforeChangeToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_RetractionBeforeChangeToSupportSpeed {
            get {
                return this.ES_RetractionBeforeChangeToSupportSpeedField;
            }
            set {
                this.ES_RetractionBeforeChangeToSupportSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_PurgeAfterChangeToModel {
            get {
                return this.ES_PurgeAfterChangeToModelField;
            }
            set {
                this.ES_PurgeAfterChangeToModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_PurgeAfterChangeToModelSpeed {
            get {
                return this.ES_PurgeAfterChangeToModelSpeedField;
            }
            set {
                this.ES_PurgeAfterChangeToModelSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_PurgeAfterChangeToSupport {
            get {
                return this.ES_PurgeAfterChangeToSupportField;
            }
            set {
                this.ES_PurgeAfterChangeToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_PurgeAfterChangeToSupportSpeed {
            get {
                return this.ES_PurgeAfterChangeToSupportSpeedField;
            }
            set {
                this.ES_PurgeAfterChangeToSupportSpeedField = value;
            }
        }
        
        /// <summary>
        /// The XML element name is this property name exactly as spelled. Renaming the property
        /// changes the element looked for, and files written before would load it as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_SleepTimeBeforeBrusning {
            get {
                return this.ES_SleepTimeBeforeBrusningField;
            }
            set {
                this.ES_SleepTimeBeforeBrusningField = value;
            }
        }
        
        /// <summary>
        /// Any whole number is kept, including zero or negatives; no lower bound is applied here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_BrushingTimes {
            get {
                return this.ES_BrushingTimesField;
            }
            set {
                this.ES_BrushingTimesField = value;
            }
        }
        
        /// <summary>
        /// Three states are possible: true, false, or null when the element is missing or nil. Code
        /// that wants null to mean false must map it itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? ES_ExtruderSwitchInFirmware {
            get {
                return this.ES_ExtruderSwitchInFirmwareField;
            }
            set {
                this.ES_ExtruderSwitchInFirmwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? ES_WasteTowerEnable {
            get {
                return this.ES_WasteTowerEnableField;
            }
            set {
                this.ES_WasteTowerEnableField = value;
            }
        }
        
        /// <summary>
        /// Size and center are stored as four separate floats; nothing here checks that the sizes
        /// are positive or that they agree with the center.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerSizeX {
            get {
                return this.ES_WasteTowerSizeXField;
            }
            set {
                this.ES_WasteTowerSizeXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerSizeY {
            get {
                return this.ES_WasteTowerSizeYField;
            }
            set {
                this.ES_WasteTowerSizeYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerCenterX {
            get {
                return this.ES_WasteTowerCenterXField;
            }
            set {
                this.ES_WasteTowerCenterXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerCenterY {
            get {
                return this.ES_WasteTowerCenterYField;
            }
            set {
                this.ES_WasteTowerCenterYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerOffset {
            get {
                return this.ES_WasteTowerOffsetField;
            }
            set {
                this.ES_WasteTowerOffsetField = value;
            }
        }
        
        /// <summary>
        /// Both waste tower speeds are int? while the two feed values at the end of the class are
        /// float?, so only the feeds may carry a fraction in the file.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_WasteTowerSpeedModel {
            get {
                return this.ES_WasteTowerSpeedModelField;
            }
            set {
                this.ES_WasteTowerSpeedModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_WasteTowerSpeedSupport {
            get {
                return this.ES_WasteTowerSpeedSupportField;
            }
            set {
                this.ES_WasteTowerSpeedSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerFeedModel {
            get {
                return this.ES_WasteTowerFeedModelField;
            }
            set {
                this.ES_WasteTowerFeedModelField = value;
            }
        }
        
        /// <summary>
        /// A value set in code is persisted only when the caller serializes the whole object again;
        /// the setter itself writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerFeedSupport {
            get {
                return this.ES_WasteTowerFeedSupportField;
            }
            set {
                this.ES_WasteTowerFeedSupportField = value;
            }
        }
    }
}
