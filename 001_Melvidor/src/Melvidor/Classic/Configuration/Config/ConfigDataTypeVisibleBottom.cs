/*
 * Holds optional settings under one XML element as nullable floats, ints, a bool and two unsigned
 * ints, each a pass-through property over a private field. XmlSerializer writes every property as
 * a child element named after it, using xsi:nil for null, and leaves properties null when their
 * elements are missing. The class only stores values. The second-contour values are kept
 * regardless of VB_PrintSecondContour, and nothing relates VB_Quantity to VB_SurfaceQuantity.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// The anonymous XML type maps these properties onto the children of an enclosing element in
    /// the namespace given here; changing that namespace or any property name breaks the match with
    /// existing files.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeVisibleBottom
    {

        private System.Nullable<float> vB_InfillFeedField;

        private System.Nullable<int> vB_InfillSpeedField;

        private System.Nullable<float> vB_InfillIncrementField;

        private System.Nullable<float> vB_InfillOffsetField;

        private System.Nullable<float> vB_InfillRotateField;

        /// <summary>
        /// Null, false and true are distinct. GetValueOrDefault folds null into false, so readers
        /// that treat an unset value differently must check HasValue first.
        /// </summary>
        private System.Nullable<bool> vB_PrintSecondContourField;

        private System.Nullable<float> vB_SecondContourFeedField;

        private System.Nullable<int> vB_SecondContourSpeedField;

        /// <summary>
        /// The element name follows this spelling exactly, so a file using any other spelling
        /// leaves the value null.
        /// </summary>
        private System.Nullable<float> vB_SeceondContourOffsetField;

        private System.Nullable<float> vB_OffsetToVisibleField;

        private System.Nullable<float> vB_EatVisibleField;

        /// <summary>
        /// Unsigned, so the XML may hold any value from 0 up to 4294967295; a value such as -1
        /// cannot be parsed, and the read throws.
        /// </summary>
        private System.Nullable<uint> vB_QuantityField;

        /// <summary>
        /// Same unsigned range as VB_Quantity; zero is accepted, and nothing here requires the
        /// value to be positive.
        /// </summary>
        private System.Nullable<uint> vB_SurfaceQuantityField;

        /// <summary>
        /// Float values are parsed with invariant culture, and an empty element without xsi:nil is
        /// not read as null but fails to parse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_InfillFeed
        {
            get
            {
                return this.vB_InfillFeedField;
            }
            // Stored as given, with no range or sign check, so code that consumes the setting must
            // apply its own limits.
            set
            {
                this.vB_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> VB_InfillSpeed
        {
            get
            {
                return this.vB_InfillSpeedField;
            }
            set
            {
                this.vB_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_InfillIncrement
        {
            get
            {
                return this.vB_InfillIncrementField;
            }
            set
            {
                this.vB_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_InfillOffset
        {
            get
            {
                return this.vB_InfillOffsetField;
            }
            set
            {
                this.vB_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_InfillRotate
        {
            get
            {
                return this.vB_InfillRotateField;
            }
            set
            {
                this.vB_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> VB_PrintSecondContour
        {
            get
            {
                return this.vB_PrintSecondContourField;
            }
            set
            {
                this.vB_PrintSecondContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_SecondContourFeed
        {
            get
            {
                return this.vB_SecondContourFeedField;
            }
            set
            {
                this.vB_SecondContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> VB_SecondContourSpeed
        {
            get
            {
                return this.vB_SecondContourSpeedField;
            }
            set
            {
                this.vB_SecondContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_SeceondContourOffset
        {
            get
            {
                return this.vB_SeceondContourOffsetField;
            }
            set
            {
                this.vB_SeceondContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_OffsetToVisible
        {
            get
            {
                return this.vB_OffsetToVisibleField;
            }
            set
            {
                this.vB_OffsetToVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VB_EatVisible
        {
            get
            {
                return this.vB_EatVisibleField;
            }
            set
            {
                this.vB_EatVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<uint> VB_Quantity
        {
            get
            {
                return this.vB_QuantityField;
            }
            // Assigning from an int needs an explicit cast to uint; outside a checked context, a
            // negative int wraps, so -1 becomes 4294967295.
            set
            {
                this.vB_QuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<uint> VB_SurfaceQuantity
        {
            get
            {
                return this.vB_SurfaceQuantityField;
            }
            set
            {
                this.vB_SurfaceQuantityField = value;
            }
        }
    }
}
