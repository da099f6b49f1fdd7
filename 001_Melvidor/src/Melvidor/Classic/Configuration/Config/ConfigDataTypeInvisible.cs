/*
 * Holds the settings grouped under one XML element as nullable floats, nullable ints and a single
 * nullable bool, each read and written by XmlSerializer through a property that passes straight to
 * its private field. Nothing here derives one value from another or enforces a range, so the
 * second-contour values keep whatever they were given even when IV_PrintSecondContour is false or
 * null. Unset values are written as xsi:nil elements and come back as null, which lets a reader
 * tell an unset value from an explicit zero.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// The anonymous XML type binds these properties to the children of an enclosing element in the
    /// namespace named here. The remaining attributes affect only the debugger, the designer and
    /// runtime serialization, not the XML shape.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeInvisible
    {

        /// <summary>
        /// Every field below starts null and changes only through its property, either from a
        /// caller or from XmlSerializer while reading.
        /// </summary>
        private System.Nullable<float> iV_ContourFeedField;

        private System.Nullable<int> iV_ContourSpeedField;

        private System.Nullable<float> iV_ContourOffsetField;

        private System.Nullable<float> iV_InfillFeedField;

        private System.Nullable<float> iV_InfillIncrementField;

        private System.Nullable<float> iV_InfillOffsetField;

        /// <summary>
        /// Declared as int, unlike the neighbouring float values, so a decimal such as 2.5 in the
        /// XML makes the read fail instead of being rounded.
        /// </summary>
        private System.Nullable<int> iV_InfillSpeedField;

        private System.Nullable<float> iV_InfillRotateField;

        /// <summary>
        /// Three states are possible: true, false or null. GetValueOrDefault maps null to false, so
        /// code that must tell an unset flag apart has to check HasValue. On read, true, false, 1
        /// and 0 are all accepted, but only true or false is written.
        /// </summary>
        private System.Nullable<bool> iV_PrintSecondContourField;

        private System.Nullable<float> iV_SecondContourFeedField;

        private System.Nullable<int> iV_SecondContourSpeedField;

        private System.Nullable<float> iV_SeceondContourOffsetField;

        /// <summary>
        /// An element that is present but empty, without xsi:nil, is not treated as null; the empty
        /// text cannot be parsed as a float, and the read throws.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_ContourFeed
        {
            get
            {
                return this.iV_ContourFeedField;
            }
            set
            {
                this.iV_ContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> IV_ContourSpeed
        {
            get
            {
                return this.iV_ContourSpeedField;
            }
            set
            {
                this.iV_ContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_ContourOffset
        {
            get
            {
                return this.iV_ContourOffsetField;
            }
            set
            {
                this.iV_ContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_InfillFeed
        {
            get
            {
                return this.iV_InfillFeedField;
            }
            set
            {
                this.iV_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_InfillIncrement
        {
            get
            {
                return this.iV_InfillIncrementField;
            }
            set
            {
                this.iV_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_InfillOffset
        {
            get
            {
                return this.iV_InfillOffsetField;
            }
            set
            {
                this.iV_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> IV_InfillSpeed
        {
            get
            {
                return this.iV_InfillSpeedField;
            }
            set
            {
                this.iV_InfillSpeedField = value;
            }
        }

        /// <summary>
        /// No reduction of any kind is applied, so a value of 450 is stored and written back as
        /// 450.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_InfillRotate
        {
            get
            {
                return this.iV_InfillRotateField;
            }
            set
            {
                this.iV_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IV_PrintSecondContour
        {
            get
            {
                return this.iV_PrintSecondContourField;
            }
            set
            {
                this.iV_PrintSecondContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_SecondContourFeed
        {
            get
            {
                return this.iV_SecondContourFeedField;
            }
            set
            {
                this.iV_SecondContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> IV_SecondContourSpeed
        {
            get
            {
                return this.iV_SecondContourSpeedField;
            }
            set
            {
                this.iV_SecondContourSpeedField = value;
            }
        }

        /// <summary>
        /// The XML element name is this property name taken verbatim, so input files must spell it
        /// IV_SeceondContourOffset exactly, or the value stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> IV_SeceondContourOffset
        {
            get
            {
                return this.iV_SeceondContourOffsetField;
            }
            set
            {
                this.iV_SeceondContourOffsetField = value;
            }
        }
    }
}
