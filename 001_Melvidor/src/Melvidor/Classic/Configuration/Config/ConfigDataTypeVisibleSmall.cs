/*
 * Holds optional settings under one XML element: a nullable bool, VS_Enable, plus nullable floats
 * and one nullable int, each a read/write property over its own private field. XmlSerializer maps
 * every property to a child element of the same name and writes xsi:nil for null. VS_Enable gates
 * nothing in this class; the remaining values are stored and written whatever it holds.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// The anonymous XML type binds the properties to children of an enclosing element in the
    /// namespace given here; Serializable additionally lets runtime serializers copy the private
    /// fields.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeVisibleSmall
    {
        /// <summary>
        /// Unset, false and true are three separate states; the XML may give the flag as true,
        /// false, 1 or 0.
        /// </summary>
        private System.Nullable<bool> vS_EnableField;

        private System.Nullable<float> vS_NarrowSpaceRemovalOffsetField;

        private System.Nullable<float> vS_NarrowSpaceMinimalAreaField;

        private System.Nullable<float> vS_FeedField;

        /// <summary>
        /// An int, so 3 reads fine, but 3.0 in the XML fails to parse and aborts the read.
        /// </summary>
        private System.Nullable<int> vS_SpeedField;

        private System.Nullable<float> vS_IncrementField;

        private System.Nullable<float> vS_OffsetField;

        /// <summary>
        /// VS_MinSegmentLength and VS_MinSnakeLength are independent; nothing here keeps one above
        /// or below the other.
        /// </summary>
        private System.Nullable<float> vS_MinSegmentLengthField;

        private System.Nullable<float> vS_MinSnakeLengthField;

        /// <summary>
        /// The property name is the element name, so renaming it makes existing files leave the
        /// value null, because unknown elements are skipped by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> VS_Enable
        {
            get
            {
                return this.vS_EnableField;
            }
            set
            {
                this.vS_EnableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_NarrowSpaceRemovalOffset
        {
            get
            {
                return this.vS_NarrowSpaceRemovalOffsetField;
            }
            set
            {
                this.vS_NarrowSpaceRemovalOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_NarrowSpaceMinimalArea
        {
            get
            {
                return this.vS_NarrowSpaceMinimalAreaField;
            }
            set
            {
                this.vS_NarrowSpaceMinimalAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_Feed
        {
            get
            {
                return this.vS_FeedField;
            }
            // Accepts any float, including negative values and NaN; no validation runs in the
            // accessor.
            set
            {
                this.vS_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> VS_Speed
        {
            get
            {
                return this.vS_SpeedField;
            }
            set
            {
                this.vS_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_Increment
        {
            get
            {
                return this.vS_IncrementField;
            }
            set
            {
                this.vS_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_Offset
        {
            get
            {
                return this.vS_OffsetField;
            }
            set
            {
                this.vS_OffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_MinSegmentLength
        {
            get
            {
                return this.vS_MinSegmentLengthField;
            }
            set
            {
                this.vS_MinSegmentLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> VS_MinSnakeLength
        {
            get
            {
                return this.vS_MinSnakeLengthField;
            }
            set
            {
                this.vS_MinSnakeLengthField = value;
            }
        }
    }
}
