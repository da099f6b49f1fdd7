/*
 * Holds the largest group of optional settings under one XML element: nullable floats, ints, bools
 * and unsigned ints, each a read/write property that forwards to its own private field.
 * XmlSerializer writes each property as a child element named after it, with xsi:nil for null, and
 * leaves a property null when its element is absent. Values are not derived from one another or
 * checked against each other. For example, VT_EatVisible and VT_VisibleTopEatInvisible are
 * separate numbers, and the second-contour values persist whatever VT_PrintSecondContour holds.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// As an anonymous XML type it describes the contents of an enclosing element, matched in the
    /// namespace set here; DebuggerStepThrough makes the debugger step over these accessors instead
    /// of into them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeVisibleTop
    {

        /// <summary>
        /// Each field starts null and changes only through its property, so a null here means no
        /// value came from a caller or from the XML.
        /// </summary>
        private System.Nullable<float> vT_InfillFeedField;

        private System.Nullable<int> vT_InfillSpeedField;

        private System.Nullable<float> vT_InfillIncrementField;

        private System.Nullable<float> vT_InfillOffsetField;

        private System.Nullable<float> vT_InfillRotateField;

        /// <summary>
        /// Null, false and true are all distinct. GetValueOrDefault turns null into false, so
        /// callers needing to know whether the flag was set must check HasValue.
        /// </summary>
        private System.Nullable<bool> vT_PrintSecondContourField;

        private System.Nullable<float> vT_SecondContourFeedField;

        private System.Nullable<int> vT_SecondContourSpeedField;

        /// <summary>
        /// The XML element must be spelled VT_SeceondContourOffset exactly, because the property
        /// name is used verbatim as the element name.
        /// </summary>
        private System.Nullable<float> vT_SeceondContourOffsetField;

        private System.Nullable<float> vT_OffsetToVisibleField;

        private System.Nullable<float> vT_EatVisibleField;

        /// <summary>
        /// Independent of VT_EatVisible; setting one never changes the other.
        /// </summary>
        private System.Nullable<float> vT_VisibleTopEatInvisibleField;

        /// <summary>
        /// Unsigned, so the XML accepts 0 through 4294967295, and a negative value such as -1 makes
        /// the read throw.
        /// </summary>
        private System.Nullable<uint> vT_QuantityField;

        private System.Nullable<uint> vT_SurfaceQuantityField;

        /// <summary>
        /// Another three-state flag; an element holding 1 or 0 is read as true or false, but only
        /// true or false is written back.
        /// </summary>
        private System.Nullable<bool> vT_UseFanMaxSpeedField;

        /// <summary>
        /// VT_SmallFeed and VT_SmallRemovalOffset are plain stored floats, and nothing here relates
        /// them to each other or to the infill values.
        /// </summary>
        private System.Nullable<float> vT_SmallFeedField;

        private System.Nullable<float> vT_SmallRemovalOffsetField;

        /// <summary>
        /// Float text is parsed with invariant culture, so 2.5 reads correctly and 2,5 fails; an
        /// empty element without xsi:nil also fails rather than becoming null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_InfillFeed
        {
            get
            {
                return this.vT_InfillFeedField;
            }
            set
            {
                this.vT_InfillFeedField = value;
            }
        }

        /// <summary>
        /// Held as int, so a fractional value in the XML aborts deserialization instead of being
        /// rounded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> VT_InfillSpeed
        {
            get
            {
                return this.vT_InfillSpeedField;
            }
            set
            {
                this.vT_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_InfillIncrement
        {
            get
            {
                return this.vT_InfillIncrementField;
            }
            set
            {
                this.vT_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_InfillOffset
        {
            get
            {
                return this.vT_InfillOffsetField;
            }
            set
            {
                this.vT_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_InfillRotate
        {
            get
            {
                return this.vT_InfillRotateField;
            }
            set
            {
                this.vT_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> VT_PrintSecondContour
        {
            get
            {
                return this.vT_PrintSecondContourField;
            }
            set
            {
                this.vT_PrintSecondContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_SecondContourFeed
        {
            get
            {
                return this.vT_SecondContourFeedField;
            }
            set
            {
                this.vT_SecondContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> VT_SecondContourSpeed
        {
            get
            {
                return this.vT_SecondContourSpeedField;
            }
            set
            {
                this.vT_SecondContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_SeceondContourOffset
        {
            get
            {
                return this.vT_SeceondContourOffsetField;
            }
            set
            {
                this.vT_SeceondContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_OffsetToVisible
        {
            get
            {
                return this.vT_OffsetToVisibleField;
            }
            set
            {
                this.vT_OffsetToVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_EatVisible
        {
            get
            {
                return this.vT_EatVisibleField;
            }
            set
            {
                this.vT_EatVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_VisibleTopEatInvisible
        {
            get
            {
                return this.vT_VisibleTopEatInvisibleField;
            }
            set
            {
                this.vT_VisibleTopEatInvisibleField = value;
            }
        }

        /// <summary>
        /// Assigning from an int requires a cast to uint, and an unchecked cast of a negative
        /// number wraps, so -1 turns into 4294967295.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<uint> VT_Quantity
        {
            get
            {
                return this.vT_QuantityField;
            }
            set
            {
                this.vT_QuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<uint> VT_SurfaceQuantity
        {
            get
            {
                return this.vT_SurfaceQuantityField;
            }
            set
            {
                this.vT_SurfaceQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> VT_UseFanMaxSpeed
        {
            get
            {
                return this.vT_UseFanMaxSpeedField;
            }
            set
            {
                this.vT_UseFanMaxSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_SmallFeed
        {
            get
            {
                return this.vT_SmallFeedField;
            }
            set
            {
                this.vT_SmallFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VT_SmallRemovalOffset
        {
            get
            {
                return this.vT_SmallRemovalOffsetField;
            }
            // Stored without any check; negative values, NaN or infinity are kept and written out
            // unchanged, so limits must be applied where the value is used.
            set
            {
                this.vT_SmallRemovalOffsetField = value;
            }
        }
    }
}
