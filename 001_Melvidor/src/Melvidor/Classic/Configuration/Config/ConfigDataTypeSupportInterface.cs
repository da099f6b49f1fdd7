/*
 * Holds thirteen optional SS_ settings that XmlSerializer reads from and writes to a profile
 * document, each bound to the child element of its property's name. The members mix float?, int?
 * and one uint?, and that type alone decides what text an element may hold: fractions fail on the
 * int? and uint? members, and negatives fail on the uint?. Each property is a plain accessor, so
 * absent elements leave null and no value depends on another.
 */
namespace Melvidor.Classic.Configuration.Config
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://slicer-profiles.example")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConfigDataTypeSupportInterface {
        
        /// <summary>
        /// Float fields use culture-invariant XML number parsing: 1.25 reads in under any system
        /// locale, while 1,25 fails.
        /// </summary>
        private float? sS_FeedField;
        
        private int? sS_SpeedField;

        private float? sS_IncrementField;

        private float? sS_InfillOffsetField;

        private float? sS_InfillRotateField;

        private float? sS_EnlargeField;

        /// <summary>
        /// SS_Offset and SS_Enlarge are separate elements with no link; assigning one leaves the
        /// other as it was.
        /// </summary>
        private float? sS_OffsetField;

        /// <summary>
        /// uint? rejects negatives, so -1 fails deserialization; 0 is a stored count distinct from
        /// null.
        /// </summary>
        private uint? sS_QuantityField;

        /// <summary>
        /// The contour feed and speed are held apart from SS_Feed and SS_Speed, so each pair reads
        /// from its own elements.
        /// </summary>
        private float? sS_ContourFeedField;

        private int? sS_ContourSpeedField;

        /// <summary>
        /// SS_AntiWarpingRing_Layers is an int?, not a uint? like SS_Quantity, so -1 here reads in
        /// and is stored.
        /// </summary>
        private int? sS_AntiWarpingRing_LayersField;

        private float? sS_AntiWarpingRing_OffsetField;

        /// <summary>
        /// The three anti-warping ring values are independent; a null layer count does not clear
        /// the offset or width.
        /// </summary>
        private float? sS_AntiWarpingRing_WidthField;

        /// <summary>
        /// With IsNullable=true, a null SS_Feed is written as an SS_Feed element with xsi:nil true;
        /// an element that is simply absent also reads as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_Feed {
            get {
                return this.sS_FeedField;
            }
            set {
                this.sS_FeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SS_Speed {
            get {
                return this.sS_SpeedField;
            }
            set {
                this.sS_SpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_Increment {
            get {
                return this.sS_IncrementField;
            }
            set {
                this.sS_IncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_InfillOffset {
            get {
                return this.sS_InfillOffsetField;
            }
            set {
                this.sS_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_InfillRotate {
            get {
                return this.sS_InfillRotateField;
            }
            set {
                this.sS_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_Enlarge {
            get {
                return this.sS_EnlargeField;
            }
            set {
                this.sS_EnlargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_Offset {
            get {
                return this.sS_OffsetField;
            }
            set {
                this.sS_OffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? SS_Quantity {
            get {
                return this.sS_QuantityField;
            }
            set {
                this.sS_QuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_ContourFeed {
            get {
                return this.sS_ContourFeedField;
            }
            set {
                this.sS_ContourFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SS_ContourSpeed {
            get {
                return this.sS_ContourSpeedField;
            }
            set {
                this.sS_ContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SS_AntiWarpingRing_Layers {
            get {
                return this.sS_AntiWarpingRing_LayersField;
            }
            set {
                this.sS_AntiWarpingRing_LayersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_AntiWarpingRing_Offset {
            get {
                return this.sS_AntiWarpingRing_OffsetField;
            }
            set {
                this.sS_AntiWarpingRing_OffsetField = value;
            }
        }
        
        /// <summary>
        /// Floats are written back in round-trip form, so 2.50 in a source document comes out as
        /// 2.5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS_AntiWarpingRing_Width {
            get {
                return this.sS_AntiWarpingRing_WidthField;
            }
            set {
                this.sS_AntiWarpingRing_WidthField = value;
            }
        }
    }
}
