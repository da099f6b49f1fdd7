namespace Melvidor.Configuration.Config {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeCooling {
        private uint? autofanMinTimeField;
        private int? autofanMinTimeSpeedField;
        private uint? autofanMaxTimeField;
        private int? autofanMaxTimeSpeedField;
        private bool? autofanFixedEnabledField;
        private float? autofanFixedSpeedField;
        private float? filtrationFanSpeedField;
        private int? vDB_FanSpeedField;
        private int? vDT_FanSpeedField;
        private int? vT_FanSpeedField;
        private int? vB_FanSpeedField;
        private int? fL_FanSpeedField;
        private int? sG_SS_FanSpeedField;
        private int? bR_FanSpeedField;
        private int? raft_FanSpeedField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? AutofanMinTime {
            get {
                return this.autofanMinTimeField;
            }
            set {
                this.autofanMinTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? AutofanMinTimeSpeed {
            get {
                return this.autofanMinTimeSpeedField;
            }
            set {
                this.autofanMinTimeSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? AutofanMaxTime {
            get {
                return this.autofanMaxTimeField;
            }
            set {
                this.autofanMaxTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? AutofanMaxTimeSpeed {
            get {
                return this.autofanMaxTimeSpeedField;
            }
            set {
                this.autofanMaxTimeSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? AutofanFixedEnabled {
            get {
                return this.autofanFixedEnabledField;
            }
            set {
                this.autofanFixedEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? AutofanFixedSpeed {
            get {
                return this.autofanFixedSpeedField;
            }
            set {
                this.autofanFixedSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? FiltrationFanSpeed {
            get {
                return this.filtrationFanSpeedField;
            }
            set {
                this.filtrationFanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VDB_FanSpeed {
            get {
                return this.vDB_FanSpeedField;
            }
            set {
                this.vDB_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VDT_FanSpeed {
            get {
                return this.vDT_FanSpeedField;
            }
            set {
                this.vDT_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VT_FanSpeed {
            get {
                return this.vT_FanSpeedField;
            }
            set {
                this.vT_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VB_FanSpeed {
            get {
                return this.vB_FanSpeedField;
            }
            set {
                this.vB_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? FL_FanSpeed {
            get {
                return this.fL_FanSpeedField;
            }
            set {
                this.fL_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SG_SS_FanSpeed {
            get {
                return this.sG_SS_FanSpeedField;
            }
            set {
                this.sG_SS_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? BR_FanSpeed {
            get {
                return this.bR_FanSpeedField;
            }
            set {
                this.bR_FanSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Raft_FanSpeed {
            get {
                return this.raft_FanSpeedField;
            }
            set {
                this.raft_FanSpeedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeStandardLayer {
        private int? sL_ContourQuantityField;
        private bool? sL_PrintContoursFromOutsideField;
        private float? sL_ContourFeedField;
        private int? sL_ContourSpeedField;
        private float? sL_ContourOffsetField;
        private float? shrinkageCompensationField;
        private float? sL_InnerContourFeedField;
        private int? sL_InnerContourSpeedField;
        private float? sL_InnerContourOffsetField;
        private float? sL_OverhangingContourShiftField;
        private float? sL_OverhangingContoursFeedRatioField;
        private float? sL_BottomContourShiftField;
        private float? sL_BottomContourFeedRatioField;
        private float? nozzleOffsetHoleField;
        private float? nozzleOffsetHoleAreaField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SL_ContourQuantity {
            get {
                return this.sL_ContourQuantityField;
            }
            set {
                this.sL_ContourQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? SL_PrintContoursFromOutside
        {
            get {
                return this.sL_PrintContoursFromOutsideField;
            }
            set {
                this.sL_PrintContoursFromOutsideField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_ContourFeed {
            get {
                return this.sL_ContourFeedField;
            }
            set {
                this.sL_ContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SL_ContourSpeed {
            get {
                return this.sL_ContourSpeedField;
            }
            set {
                this.sL_ContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_ContourOffset {
            get {
                return this.sL_ContourOffsetField;
            }
            set {
                this.sL_ContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ShrinkageCompensation {
            get {
                return this.shrinkageCompensationField;
            }
            set {
                this.shrinkageCompensationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_InnerContourFeed {
            get {
                return this.sL_InnerContourFeedField;
            }
            set {
                this.sL_InnerContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SL_InnerContourSpeed {
            get {
                return this.sL_InnerContourSpeedField;
            }
            set {
                this.sL_InnerContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_InnerContourOffset {
            get {
                return this.sL_InnerContourOffsetField;
            }
            set {
                this.sL_InnerContourOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_OverhangingContourShift {
            get {
                return this.sL_OverhangingContourShiftField;
            }
            set {
                this.sL_OverhangingContourShiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_OverhangingContoursFeedRatio {
            get {
                return this.sL_OverhangingContoursFeedRatioField;
            }
            set {
                this.sL_OverhangingContoursFeedRatioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_BottomContourShift {
            get {
                return this.sL_BottomContourShiftField;
            }
            set {
                this.sL_BottomContourShiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_BottomContourFeedRatio {
            get {
                return this.sL_BottomContourFeedRatioField;
            }
            set {
                this.sL_BottomContourFeedRatioField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? NozzleOffsetHoleArea {
            get {
                return this.nozzleOffsetHoleAreaField;
            }
            set {
                this.nozzleOffsetHoleAreaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeVisibleDefBottom {
        private float? vDB_InfillFeedField;
        private int? vDB_InfillSpeedField;
        private float? vDB_InfillIncrementField;
        private float? vDB_InfillOffsetField;
        private float? vDB_InfillRotateField;
        private bool? vDB_InfillConnectorsField;
        private bool? vDB_PrintContourField;
        private float? vDB_ContourFeedField;
        private int? vDB_ContourSpeedField;
        private float? vDB_ContourOffsetField;
        private float? vDB_EnlargeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_InfillFeed {
            get {
                return this.vDB_InfillFeedField;
            }
            set {
                this.vDB_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VDB_InfillSpeed {
            get {
                return this.vDB_InfillSpeedField;
            }
            set {
                this.vDB_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_InfillIncrement {
            get {
                return this.vDB_InfillIncrementField;
            }
            set {
                this.vDB_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_InfillOffset {
            get {
                return this.vDB_InfillOffsetField;
            }
            set {
                this.vDB_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_InfillRotate {
            get {
                return this.vDB_InfillRotateField;
            }
            set {
                this.vDB_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? VDB_InfillConnectors {
            get {
                return this.vDB_InfillConnectorsField;
            }
            set {
                this.vDB_InfillConnectorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? VDB_PrintContour {
            get {
                return this.vDB_PrintContourField;
            }
            set {
                this.vDB_PrintContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_ContourFeed {
            get {
                return this.vDB_ContourFeedField;
            }
            set {
                this.vDB_ContourFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VDB_ContourSpeed {
            get {
                return this.vDB_ContourSpeedField;
            }
            set {
                this.vDB_ContourSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_ContourOffset {
            get {
                return this.vDB_ContourOffsetField;
            }
            set {
                this.vDB_ContourOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB_Enlarge {
            get {
                return this.vDB_EnlargeField;
            }
            set {
                this.vDB_EnlargeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeVisibleDefTop {
        private float? vDT_InfillFeedField;
        private int? vDT_InfillSpeedField;
        private float? vDT_InfillIncrementField;
        private float? vDT_InfillOffsetField;
        private float? vDT_InfillRotateField;
        private bool? vDT_InfillConnectorsField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDT_InfillFeed {
            get {
                return this.vDT_InfillFeedField;
            }
            set {
                this.vDT_InfillFeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VDT_InfillSpeed {
            get {
                return this.vDT_InfillSpeedField;
            }
            set {
                this.vDT_InfillSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDT_InfillIncrement {
            get {
                return this.vDT_InfillIncrementField;
            }
            set {
                this.vDT_InfillIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDT_InfillOffset {
            get {
                return this.vDT_InfillOffsetField;
            }
            set {
                this.vDT_InfillOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDT_InfillRotate {
            get {
                return this.vDT_InfillRotateField;
            }
            set {
                this.vDT_InfillRotateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? VDT_InfillConnectors {
            get {
                return this.vDT_InfillConnectorsField;
            }
            set {
                this.vDT_InfillConnectorsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeVisibleTop {
        private float? vT_InfillFeedField;
        private int? vT_InfillSpeedField;
        private float? vT_InfillIncrementField;
        private float? vT_InfillOffsetField;
        private float? vT_InfillRotateField;
        private bool? vT_InfillConnectorsField;
        private float? vT_EnlargeField;
        private uint? vT_QuantityField;
        private uint? vT_SurfaceQuantityField;
        private float? vT_InfillSmallMinWidthField;
        private float? vT_InfillSmallMinLengthField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_InfillFeed {
            get {
                return this.vT_InfillFeedField;
            }
            set {
                this.vT_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VT_InfillSpeed {
            get {
                return this.vT_InfillSpeedField;
            }
            set {
                this.vT_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_InfillIncrement {
            get {
                return this.vT_InfillIncrementField;
            }
            set {
                this.vT_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_InfillOffset {
            get {
                return this.vT_InfillOffsetField;
            }
            set {
                this.vT_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_InfillRotate {
            get {
                return this.vT_InfillRotateField;
            }
            set {
                this.vT_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? VT_InfillConnectors {
            get {
                return this.vT_InfillConnectorsField;
            }
            set {
                this.vT_InfillConnectorsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_Enlarge {
            get {
                return this.vT_EnlargeField;
            }
            set {
                this.vT_EnlargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? VT_Quantity {
            get {
                return this.vT_QuantityField;
            }
            set {
                this.vT_QuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? VT_SurfaceQuantity {
            get {
                return this.vT_SurfaceQuantityField;
            }
            set {
                this.vT_SurfaceQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_InfillSmallMinWidth {
            get {
                return this.vT_InfillSmallMinWidthField;
            }
            set {
                this.vT_InfillSmallMinWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_InfillSmallMinLength {
            get {
                return this.vT_InfillSmallMinLengthField;
            }
            set {
                this.vT_InfillSmallMinLengthField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeVisibleBottom {
        private float? vB_InfillFeedField;
        private int? vB_InfillSpeedField;
        private float? vB_InfillIncrementField;
        private float? vB_InfillOffsetField;
        private float? vB_InfillRotateField;
        private bool? vB_InfillConnectorsField;
        private float? vB_EnlargeField;
        private uint? vB_QuantityField;
        private uint? vB_SurfaceQuantityField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_InfillFeed {
            get {
                return this.vB_InfillFeedField;
            }
            set {
                this.vB_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? VB_InfillSpeed {
            get {
                return this.vB_InfillSpeedField;
            }
            set {
                this.vB_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_InfillIncrement {
            get {
                return this.vB_InfillIncrementField;
            }
            set {
                this.vB_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_InfillOffset {
            get {
                return this.vB_InfillOffsetField;
            }
            set {
                this.vB_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_InfillRotate {
            get {
                return this.vB_InfillRotateField;
            }
            set {
                this.vB_InfillRotateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? VB_InfillConnectors {
            get {
                return this.vB_InfillConnectorsField;
            }
            set {
                this.vB_InfillConnectorsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_Enlarge {
            get {
                return this.vB_EnlargeField;
            }
            set {
                this.vB_EnlargeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? VB_Quantity {
            get {
                return this.vB_QuantityField;
            }
            set {
                this.vB_QuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? VB_SurfaceQuantity {
            get {
                return this.vB_SurfaceQuantityField;
            }
            set {
                this.vB_SurfaceQuantityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeVisibleSmall
    {
        private bool? vS_EnableField;
        private float? vS_MinSmallWidthField;
        private float? vS_MinSmallFeedField;
        private float? vS_MaxSmallWidthField;
        private float? vS_MaxSmallFeedField;
        private float? vS_MinOneLineWidthField;
        private float? vS_MinSnakeLengthField;
        private float? vS_Old_IncrementField;
        private float? vS_Old_OffsetField;
        private float? vS_Old_MinSegmentLengthField;
        private float? vS_Old_FeedField;
        private float? vBS_MinSmallWidthField;
        private float? vBS_MinSmallFeedField;
        private float? vBS_MaxSmallWidthField;
        private float? vBS_MaxSmallFeedField;
        private float? vTS_MinSmallWidthField;
        private float? vTS_MinSmallFeedField;
        private float? vTS_MaxSmallWidthField;
        private float? vTS_MaxSmallFeedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VS_Enable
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
        public float? VS_MinSmallWidth
        {
            get
            {
                return this.vS_MinSmallWidthField;
            }
            set
            {
                this.vS_MinSmallWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_MinSmallFeed
        {
            get
            {
                return this.vS_MinSmallFeedField;
            }
            set
            {
                this.vS_MinSmallFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_MaxSmallWidth
        {
            get
            {
                return this.vS_MaxSmallWidthField;
            }
            set
            {
                this.vS_MaxSmallWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_MaxSmallFeed
        {
            get
            {
                return this.vS_MaxSmallFeedField;
            }
            set
            {
                this.vS_MaxSmallFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_MinOneLineWidth
        {
            get
            {
                return this.vS_MinOneLineWidthField;
            }
            set
            {
                this.vS_MinOneLineWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_MinSnakeLength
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_Old_Increment
        {
            get
            {
                return this.vS_Old_IncrementField;
            }
            set
            {
                this.vS_Old_IncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_Old_Offset
        {
            get
            {
                return this.vS_Old_OffsetField;
            }
            set
            {
                this.vS_Old_OffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_Old_MinSegmentLength
        {
            get
            {
                return this.vS_Old_MinSegmentLengthField;
            }
            set
            {
                this.vS_Old_MinSegmentLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VS_Old_Feed
        {
            get
            {
                return this.vS_Old_FeedField;
            }
            set
            {
                this.vS_Old_FeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VBS_MinSmallWidth
        {
            get
            {
                return this.vBS_MinSmallWidthField;
            }
            set
            {
                this.vBS_MinSmallWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VBS_MinSmallFeed
        {
            get
            {
                return this.vBS_MinSmallFeedField;
            }
            set
            {
                this.vBS_MinSmallFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VBS_MaxSmallWidth
        {
            get
            {
                return this.vBS_MaxSmallWidthField;
            }
            set
            {
                this.vBS_MaxSmallWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VBS_MaxSmallFeed
        {
            get
            {
                return this.vBS_MaxSmallFeedField;
            }
            set
            {
                this.vBS_MaxSmallFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VTS_MinSmallWidth
        {
            get
            {
                return this.vTS_MinSmallWidthField;
            }
            set
            {
                this.vTS_MinSmallWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VTS_MinSmallFeed
        {
            get
            {
                return this.vTS_MinSmallFeedField;
            }
            set
            {
                this.vTS_MinSmallFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VTS_MaxSmallWidth
        {
            get
            {
                return this.vTS_MaxSmallWidthField;
            }
            set
            {
                this.vTS_MaxSmallWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VTS_MaxSmallFeed
        {
            get
            {
                return this.vTS_MaxSmallFeedField;
            }
            set
            {
                this.vTS_MaxSmallFeedField = value;
            }
        }
    }
}
