/*
 * Holds six optional SBT_ settings, five float? and one int?, that XmlSerializer binds to child
 * elements of the same names in a profile document. The properties only pass values to and from
 * their fields, so a missing element leaves null and nothing is validated.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeSupportBottom {
        
        private float? sBT_InfillFeedField;
        
        /// <summary>
        /// Whole-number text only: 40.0 fails to read into this int? even though its value is
        /// whole, while 40 is stored.
        /// </summary>
        private int? sBT_InfillSpeedField;

        private float? sBT_InfillIncrementField;

        private float? sBT_InfillOffsetField;

        /// <summary>
        /// SBT_InfillRotate is a float? here, so 22.5 is read as given, unlike the int? rotate
        /// values on the raft grid and surface.
        /// </summary>
        private float? sBT_InfillRotateField;

        /// <summary>
        /// Negative or zero offsets are stored unchanged; zero is written as 0 while null is
        /// written as a nil element.
        /// </summary>
        private float? sBT_FloodOffsetField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SBT_InfillFeed {
            get {
                return this.sBT_InfillFeedField;
            }
            set {
                this.sBT_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SBT_InfillSpeed {
            get {
                return this.sBT_InfillSpeedField;
            }
            set {
                this.sBT_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SBT_InfillIncrement {
            get {
                return this.sBT_InfillIncrementField;
            }
            set {
                this.sBT_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SBT_InfillOffset {
            get {
                return this.sBT_InfillOffsetField;
            }
            set {
                this.sBT_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SBT_InfillRotate {
            get {
                return this.sBT_InfillRotateField;
            }
            set {
                this.sBT_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SBT_FloodOffset {
            get {
                return this.sBT_FloodOffsetField;
            }
            set {
                this.sBT_FloodOffsetField = value;
            }
        }
    }
}
