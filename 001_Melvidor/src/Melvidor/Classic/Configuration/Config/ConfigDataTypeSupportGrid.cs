/*
 * Holds five optional values, four floats and one int, that XmlSerializer reads and writes as
 * child elements named after the properties. Each property only forwards to its private field.
 * Null is written as xsi:nil, and a missing element stays null.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// The anonymous XML type and the namespace given here decide which elements bind to these
    /// properties; DebuggerStepThrough makes the debugger step over the accessors rather than into
    /// them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeSupportGrid
    {

        private System.Nullable<float> sG_InfillFeedField;

        /// <summary>
        /// An int, so a fractional value in the XML makes deserialization fail instead of being
        /// rounded.
        /// </summary>
        private System.Nullable<int> sG_InfillSpeedField;

        private System.Nullable<float> sG_InfillIncrementField;

        private System.Nullable<float> sG_InfillOffsetField;

        private System.Nullable<float> sG_InfillRotateField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SG_InfillFeed
        {
            get
            {
                return this.sG_InfillFeedField;
            }
            set
            {
                this.sG_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SG_InfillSpeed
        {
            get
            {
                return this.sG_InfillSpeedField;
            }
            set
            {
                this.sG_InfillSpeedField = value;
            }
        }

        /// <summary>
        /// Float values are read with invariant culture, so 0.4 parses and 0,4 throws.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SG_InfillIncrement
        {
            get
            {
                return this.sG_InfillIncrementField;
            }
            set
            {
                this.sG_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SG_InfillOffset
        {
            get
            {
                return this.sG_InfillOffsetField;
            }
            set
            {
                this.sG_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SG_InfillRotate
        {
            get
            {
                return this.sG_InfillRotateField;
            }
            set
            {
                this.sG_InfillRotateField = value;
            }
        }
    }
}
