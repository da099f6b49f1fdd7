/*
 * Holds optional numeric settings for one XML element, mixing nullable floats and nullable ints,
 * each exposed as a read/write property over its own private field. XmlSerializer fills the
 * properties while reading and writes each one as a child element, emitting xsi:nil for nulls;
 * absent elements leave the property null. No value is computed, clamped or checked against
 * another. SB_Angle and SB_SupportPyramidAngle are stored independently, and so are
 * SB_VerticalSpaceTop and SB_VerticalSpaceBottom.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// As an anonymous XML type, the properties become children of whichever element uses it,
    /// matched in the namespace set here. Serializable also exposes the private fields to runtime
    /// serializers, so field names matter to that format too.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeSupportBase
    {
        /// <summary>
        /// The fields start null and are changed only by the property accessors, so a null here
        /// means neither a caller nor the XML supplied a value.
        /// </summary>
        private System.Nullable<float> sB_FeedField;

        private System.Nullable<int> sB_SpeedField;

        private System.Nullable<int> sB_ContourSpeedField;

        private System.Nullable<float> sB_IncrementField;

        private System.Nullable<float> sB_InfillRotateField;

        /// <summary>
        /// Held as int, so an area written with a fraction, such as 0.5, fails to parse and aborts
        /// the read; only whole numbers are accepted.
        /// </summary>
        private System.Nullable<int> sB_MinimalSupportAreaField;

        private System.Nullable<float> sB_SupportPyramidAngleField;

        private System.Nullable<float> sB_HorizontalSpaceField;

        /// <summary>
        /// Signed ints with no lower bound applied here, so a negative value read from XML is
        /// accepted as is.
        /// </summary>
        private System.Nullable<int> sB_VerticalSpaceTopField;

        private System.Nullable<int> sB_VerticalSpaceBottomField;

        /// <summary>
        /// An int, while SB_SupportPyramidAngle is a float: 45 parses for either, but 45.5 only for
        /// the float one.
        /// </summary>
        private System.Nullable<int> sB_AngleField;

        private System.Nullable<float> sB_ContourOffsetField;

        /// <summary>
        /// The property name doubles as the XML element name; renaming it means older files
        /// silently leave the value null, since unknown elements are skipped by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SB_Feed
        {
            get
            {
                return this.sB_FeedField;
            }
            // Assigns without validation; NaN, infinity or negative values are stored and later
            // written back out unchanged.
            set
            {
                this.sB_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SB_Speed
        {
            get
            {
                return this.sB_SpeedField;
            }
            set
            {
                this.sB_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SB_ContourSpeed
        {
            get
            {
                return this.sB_ContourSpeedField;
            }
            set
            {
                this.sB_ContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SB_Increment
        {
            get
            {
                return this.sB_IncrementField;
            }
            set
            {
                this.sB_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SB_InfillRotate
        {
            get
            {
                return this.sB_InfillRotateField;
            }
            set
            {
                this.sB_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SB_MinimalSupportArea
        {
            get
            {
                return this.sB_MinimalSupportAreaField;
            }
            set
            {
                this.sB_MinimalSupportAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SB_SupportPyramidAngle
        {
            get
            {
                return this.sB_SupportPyramidAngleField;
            }
            set
            {
                this.sB_SupportPyramidAngleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SB_HorizontalSpace
        {
            get
            {
                return this.sB_HorizontalSpaceField;
            }
            set
            {
                this.sB_HorizontalSpaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SB_VerticalSpaceTop
        {
            get
            {
                return this.sB_VerticalSpaceTopField;
            }
            set
            {
                this.sB_VerticalSpaceTopField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SB_VerticalSpaceBottom
        {
            get
            {
                return this.sB_VerticalSpaceBottomField;
            }
            set
            {
                this.sB_VerticalSpaceBottomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SB_Angle
        {
            get
            {
                return this.sB_AngleField;
            }
            set
            {
                this.sB_AngleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> SB_ContourOffset
        {
            get
            {
                return this.sB_ContourOffsetField;
            }
            set
            {
                this.sB_ContourOffsetField = value;
            }
        }

    }
}
