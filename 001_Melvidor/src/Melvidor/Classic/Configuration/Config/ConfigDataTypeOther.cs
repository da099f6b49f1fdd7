/*
 * Holds a second, larger block of printer settings as an XmlSerializer data object. Every public
 * property passes straight through to a private field and maps to a child element named like the
 * property, with matching case. Most values are nullable floats, ints, bools or uints, where null
 * stands for an element that was missing or nil; the two string values keep empty and null
 * distinct. Nothing here validates or links values, so pairs and flag-plus-value combinations can
 * be read in any mix. Any text that does not parse as its property's type aborts the whole load.
 */
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config {
    
    /// <summary>
    /// AnonymousType=true means the class has no named schema type and is read inline under its
    /// parent element. The Namespace given here qualifies the child elements, so elements written
    /// without it are not matched.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeOther {
        
        /// <summary>
        /// Field names are camelCase with a Field suffix, but only the PascalCase property names
        /// reach the XML, and element matching is case-sensitive. An element named sliceThickness
        /// is therefore skipped as unknown, and SliceThickness stays null.
        /// </summary>
        private float? sliceThicknessField;

        private float? nozzleDiameterField;

        /// <summary>
        /// Unlike the bool? fields below, this one is int?, so the file must hold a whole number. 0
        /// and 1 parse, the text true makes deserialization fail, and any other integer such as 5
        /// is stored unchanged.
        /// </summary>
        private int? enableEdgeConnectorsField;

        private float? narrowSpaceRemovalOffsetField;

        private float? narrowSpaceMinimalAreaField;

        private float? avoidHolesField;

        private float? avoidHolesOffsetField;

        private bool? raftBaseDoubleContourField;

        private int? idleMoveSpeedField;

        private float? nozzleOffsetHoleField;

        /// <summary>
        /// The two string fields are reference types, so they default to null like the nullable
        /// ones but have no HasValue; callers check them against null instead.
        /// </summary>
        private string startGCodeField;

        private string endGCodeField;

        private float? polygonLenghtField;

        private float? polygonPercentageField;

        private int? cheapestTravelComputationsLimitField;

        private float? lashCorrectionXField;

        private float? lashCorrectionYField;

        private float? lashSwitchMarginField;

        private float? contourEntranceAngleField;

        private float? contourEntranceLengthField;

        private float? contourEntranceFeedField;

        private float? contourExitAngleField;

        private float? contourExitLengthField;

        private float? contourExitFeedField;

        private bool? infillLineStartField;

        private bool? hideSeamsInCornersField;

        private float? offsetVisibleFirstField;

        private float? offsetVisibleSecondField;

        private bool? enableVisibleDefInnerContourField;

        private float? simplifyDistanceContourField;

        private float? simplifyDistanceSupportField;

        private bool? isSecondContourFirstField;

        private bool? isSecondContourLastField;

        private float? cutContourField;

        private float? cutContourStartField;

        private float? cutContourSecondField;

        private float? cutContourSecondStartField;

        private float? cutInfillField;

        private float? cutContourSupportField;

        private float? cutContourSupportStartField;

        private float? seamZigZagField;

        private bool? switchExtruderField;

        /// <summary>
        /// The four uint? fields reject negative text such as -1 at load. They accept values up to
        /// 4294967295, which is more than int.MaxValue, so casting one to int can overflow.
        /// </summary>
        private uint? extruderNrModelField;

        private uint? extruderNrSupportField;

        private uint? extruderNrRaftSurfaceField;

        private uint? extruderNrRaftField;

        private float? offsetDisappearPolygonField;

        private bool? enableMinimalPrintFeederateField;

        private int? minimalPrintFeederateField;

        #region Base Proeprties

        /// <summary>
        /// IsNullable=true writes null as an element marked xsi:nil="true" rather than dropping it,
        /// and reads such an element back as null. The float text is parsed culture-independently,
        /// so 0.2 reads as 0.2 and 0,2 fails.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SliceThickness {
            get {
                return this.sliceThicknessField;
            }
            // Setters store values as given with no range check, so zero, negative or NaN values
            // pass through to whatever uses them.
            set {
                this.sliceThicknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? NozzleDiameter {
            get {
                return this.nozzleDiameterField;
            }
            set {
                this.nozzleDiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? EnableEdgeConnectors {
            get {
                return this.enableEdgeConnectorsField;
            }
            set {
                this.enableEdgeConnectorsField = value;
            }
        }
        
        /// <summary>
        /// The offset and minimal area below are two independent floats; either can be null while
        /// the other holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? NarrowSpaceRemovalOffset {
            get {
                return this.narrowSpaceRemovalOffsetField;
            }
            set {
                this.narrowSpaceRemovalOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? NarrowSpaceMinimalArea {
            get {
                return this.narrowSpaceMinimalAreaField;
            }
            set {
                this.narrowSpaceMinimalAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? AvoidHoles {
            get {
                return this.avoidHolesField;
            }
            set {
                this.avoidHolesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? AvoidHolesOffset {
            get {
                return this.avoidHolesOffsetField;
            }
            set {
                this.avoidHolesOffsetField = value;
            }
        }

        /// <summary>
        /// A bool? has three states: true, false, or null when the element is absent or nil.
        /// Treating null as false is left to callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? RaftBaseDoubleContour {
            get {
                return this.raftBaseDoubleContourField;
            }
            set {
                this.raftBaseDoubleContourField = value;
            }
        }

        /// <summary>
        /// Whole numbers only: an element holding 150.5 makes the load fail instead of being
        /// truncated to 150.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? IdleMoveSpeed {
            get {
                return this.idleMoveSpeedField;
            }
            set {
                this.idleMoveSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? NozzleOffsetHole {
            get {
                return this.nozzleOffsetHoleField;
            }
            set {
                this.nozzleOffsetHoleField = value;
            }
        }

        /// <summary>
        /// A null string is written as a nil element, while an empty string is written as an empty
        /// element and reads back as an empty string. A caller that only checks for null therefore
        /// sees an empty value as present. Characters such as &lt; and &amp; are escaped on write
        /// and restored on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartGCode {
            get {
                return this.startGCodeField;
            }
            set {
                this.startGCodeField = value;
            }
        }

        /// <summary>
        /// Set independently of StartGCode, so either one can be null, empty or filled while the
        /// other differs.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EndGCode {
            get {
                return this.endGCodeField;
            }
            set {
                this.endGCodeField = value;
            }
        }

        /// <summary>
        /// The element name is this property name exactly as spelled, so renaming the property
        /// would leave values in existing files unread and null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? PolygonLenght {
            get {
                return this.polygonLenghtField;
            }
            set {
                this.polygonLenghtField = value;
            }
        }

        /// <summary>
        /// No range is enforced; whatever float the file holds, such as 150 or -5, is returned
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? PolygonPercentage {
            get {
                return this.polygonPercentageField;
            }
            set {
                this.polygonPercentageField = value;
            }
        }

        /// <summary>
        /// Int32 range only: text above 2147483647 makes the load fail rather than being clamped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? CheapestTravelComputationsLimit {
            get {
                return this.cheapestTravelComputationsLimitField;
            }
            set {
                this.cheapestTravelComputationsLimitField = value;
            }
        }

        /// <summary>
        /// The X and Y values are separate nullable floats, so one can be set while the other is
        /// null; code using both checks both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? LashCorrectionX {
            get {
                return this.lashCorrectionXField;
            }
            set {
                this.lashCorrectionXField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? LashCorrectionY {
            get {
                return this.lashCorrectionYField;
            }
            set {
                this.lashCorrectionYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? LashSwitchMargin {
            get {
                return this.lashSwitchMarginField;
            }
            set {
                this.lashSwitchMarginField = value;
            }
        }

        /// <summary>
        /// The entrance angle, length and feed below, and the three exit values after them, are six
        /// independent floats; any subset can be missing from a file.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ContourEntranceAngle {
            get {
                return this.contourEntranceAngleField;
            }
            set {
                this.contourEntranceAngleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ContourEntranceLength {
            get {
                return this.contourEntranceLengthField;
            }
            set {
                this.contourEntranceLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ContourEntranceFeed {
            get {
                return this.contourEntranceFeedField;
            }
            set {
                this.contourEntranceFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ContourExitAngle {
            get {
                return this.contourExitAngleField;
            }
            set {
                this.contourExitAngleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ContourExitLength {
            get {
                return this.contourExitLengthField;
            }
            set {
                this.contourExitLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ContourExitFeed {
            get {
                return this.contourExitFeedField;
            }
            set {
                this.contourExitFeedField = value;
            }
        }

        /// <summary>
        /// Only true, false, 1 and 0 parse for a bool?; text such as yes, or an empty element
        /// without nil, fails the load.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? InfillLineStart {
            get {
                return this.infillLineStartField;
            }
            set {
                this.infillLineStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? HideSeamsInCorners {
            get {
                return this.hideSeamsInCornersField;
            }
            set {
                this.hideSeamsInCornersField = value;
            }
        }

        /// <summary>
        /// The first and second offsets are independent; nothing here orders them or requires one
        /// when the other is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? OffsetVisibleFirst {
            get {
                return this.offsetVisibleFirstField;
            }
            set {
                this.offsetVisibleFirstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? OffsetVisibleSecond {
            get {
                return this.offsetVisibleSecondField;
            }
            set {
                this.offsetVisibleSecondField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableVisibleDefInnerContour {
            get {
                return this.enableVisibleDefInnerContourField;
            }
            set {
                this.enableVisibleDefInnerContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SimplifyDistanceContour {
            get {
                return this.simplifyDistanceContourField;
            }
            set {
                this.simplifyDistanceContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SimplifyDistanceSupport {
            get {
                return this.simplifyDistanceSupportField;
            }
            set {
                this.simplifyDistanceSupportField = value;
            }
        }

        /// <summary>
        /// This flag and IsSecondContourLast are stored separately, so both can be true, or one
        /// null, exactly as read; nothing here makes them exclusive.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? IsSecondContourFirst {
            get {
                return this.isSecondContourFirstField;
            }
            set {
                this.isSecondContourFirstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? IsSecondContourLast {
            get {
                return this.isSecondContourLastField;
            }
            set {
                this.isSecondContourLastField = value;
            }
        }

        /// <summary>
        /// The seven Cut values that follow are plain floats, with no check relating a start value
        /// to its main value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutContour {
            get {
                return this.cutContourField;
            }
            set {
                this.cutContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutContourStart {
            get {
                return this.cutContourStartField;
            }
            set {
                this.cutContourStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutContourSecond {
            get {
                return this.cutContourSecondField;
            }
            set {
                this.cutContourSecondField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutContourSecondStart {
            get {
                return this.cutContourSecondStartField;
            }
            set {
                this.cutContourSecondStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutInfill {
            get {
                return this.cutInfillField;
            }
            set {
                this.cutInfillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutContourSupport {
            get {
                return this.cutContourSupportField;
            }
            set {
                this.cutContourSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? CutContourSupportStart {
            get {
                return this.cutContourSupportStartField;
            }
            set {
                this.cutContourSupportStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SeamZigZag {
            get {
                return this.seamZigZagField;
            }
            set {
                this.seamZigZagField = value;
            }
        }

        /// <summary>
        /// This flag and the four uint? numbers after it are unrelated in this class: the numbers
        /// are kept whether the flag is true, false or null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? SwitchExtruder {
            get {
                return this.switchExtruderField;
            }
            set {
                this.switchExtruderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ExtruderNrModel {
            get {
                return this.extruderNrModelField;
            }
            set {
                this.extruderNrModelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ExtruderNrSupport {
            get {
                return this.extruderNrSupportField;
            }
            set {
                this.extruderNrSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ExtruderNrRaftSurface {
            get {
                return this.extruderNrRaftSurfaceField;
            }
            set {
                this.extruderNrRaftSurfaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ExtruderNrRaft {
            get {
                return this.extruderNrRaftField;
            }
            set {
                this.extruderNrRaftField = value;
            }
        }

        /// <summary>
        /// Like the other floats, a missing element leaves this null rather than 0, so code that
        /// wants 0 as a default must apply it explicitly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? OffsetDisappearPolygon {
            get {
                return this.offsetDisappearPolygonField;
            }
            set {
                this.offsetDisappearPolygonField = value;
            }
        }

        /// <summary>
        /// This flag and MinimalPrintFeederate are separate. The value is kept when the flag is
        /// false or null, and the flag can be true while the value is null, so a reader must check
        /// both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableMinimalPrintFeederate {
            get {
                return this.enableMinimalPrintFeederateField;
            }
            set {
                this.enableMinimalPrintFeederateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? MinimalPrintFeederate {
            get {
                return this.minimalPrintFeederateField;
            }
            // Assigning here only changes the in-memory object; the file changes only when the
            // caller serializes the object again.
            set {
                this.minimalPrintFeederateField = value;
            }
        }

        #endregion    
    }
}
