using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using System;

namespace Melvidor.Configuration.Config
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://melvidor.com")]
    [XmlInclude(typeof(InfillType))]
    public class ConfigDataType
    {
        private ConfigDataTypeGeneral generalField;

        private ConfigDataTypeTemperatures temperaturesField;

        private ConfigDataTypeCooling coolingField;

        private ConfigDataTypeStandardLayer standardLayerField;

        private ConfigDataTypeVisibleDefBottom visibleDefBottomField;

        private ConfigDataTypeVisibleDefTop visibleDefTopField;

        private ConfigDataTypeVisibleTop visibleTopField;

        private ConfigDataTypeVisibleBottom visibleBottomField;

        private ConfigDataTypeVisibleSmall visibleSmallField;

        private ConfigDataTypeInvisible invisibleField;

        private ConfigDataTypeFirstLayer firstLayerField;

        private ConfigDataTypeFirstLayerNoRaft firstLayerNoRaftField;

        private ConfigDataTypeSupportBase supportBaseField;

        private ConfigDataTypeSupportGrid supportGridField;

        private ConfigDataTypeSupportSurface supportSurfaceField;

        private ConfigDataTypeSupportBottom supportBottomField;

        private ConfigDataTypeBridge bridgeField;

        private ConfigDataTypeRaftBase raftBaseField;

        private ConfigDataTypeRaftBase2 raftBase2Field;

        private ConfigDataTypeRaftGrid raftGridField;

        private ConfigDataTypeRaftSurface raftSurfaceField;

        private ConfigDataTypeBrim brimField;

        private ConfigDataTypeRetraction retractionField;

        private ConfigDataTypeSeam seamField;

        private ConfigDataTypeExtruderSwitching extruderSwitchingField;

        private ConfigDataTypeSliceNozzleValues sliceNozzleValuesField;

        private ConfigDataTypeFactors factorsField;

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeGeneral General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeTemperatures Temperatures
        {
            get
            {
                return this.temperaturesField;
            }
            set
            {
                this.temperaturesField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeCooling Cooling
        {
            get
            {
                return this.coolingField;
            }
            set
            {
                this.coolingField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeStandardLayer StandardLayer
        {
            get
            {
                return this.standardLayerField;
            }
            set
            {
                this.standardLayerField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeVisibleDefBottom VisibleDefBottom
        {
            get
            {
                return this.visibleDefBottomField;
            }
            set
            {
                this.visibleDefBottomField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeVisibleDefTop VisibleDefTop
        {
            get
            {
                return this.visibleDefTopField;
            }
            set
            {
                this.visibleDefTopField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeVisibleTop VisibleTop
        {
            get
            {
                return this.visibleTopField;
            }
            set
            {
                this.visibleTopField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeVisibleBottom VisibleBottom
        {
            get
            {
                return this.visibleBottomField;
            }
            set
            {
                this.visibleBottomField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeVisibleSmall VisibleSmall
        {
            get
            {
                return this.visibleSmallField;
            }
            set
            {
                this.visibleSmallField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeInvisible Invisible
        {
            get
            {
                return this.invisibleField;
            }
            set
            {
                this.invisibleField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeFirstLayer FirstLayer
        {
            get
            {
                return this.firstLayerField;
            }
            set
            {
                this.firstLayerField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeFirstLayerNoRaft FirstLayerNoRaft
        {
            get
            {
                return this.firstLayerNoRaftField;
            }
            set
            {
                this.firstLayerNoRaftField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeSupportBase SupportBase
        {
            get
            {
                return this.supportBaseField;
            }
            set
            {
                this.supportBaseField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeSupportGrid SupportGrid
        {
            get
            {
                return this.supportGridField;
            }
            set
            {
                this.supportGridField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeSupportSurface SupportSurface
        {
            get
            {
                return this.supportSurfaceField;
            }
            set
            {
                this.supportSurfaceField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeSupportBottom SupportBottom
        {
            get
            {
                return this.supportBottomField;
            }
            set
            {
                this.supportBottomField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeBridge Bridge
        {
            get
            {
                return this.bridgeField;
            }
            set
            {
                this.bridgeField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeRaftBase RaftBase
        {
            get
            {
                return this.raftBaseField;
            }
            set
            {
                this.raftBaseField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeRaftBase2 RaftBase2
        {
            get
            {
                return this.raftBase2Field;
            }
            set
            {
                this.raftBase2Field = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeRaftGrid RaftGrid
        {
            get
            {
                return this.raftGridField;
            }
            set
            {
                this.raftGridField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeRaftSurface RaftSurface
        {
            get
            {
                return this.raftSurfaceField;
            }
            set
            {
                this.raftSurfaceField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeBrim Brim
        {
            get
            {
                return this.brimField;
            }
            set
            {
                this.brimField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeRetraction Retraction
        {
            get
            {
                return this.retractionField;
            }
            set
            {
                this.retractionField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeSeam Seam
        {
            get
            {
                return this.seamField;
            }
            set
            {
                this.seamField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeExtruderSwitching ExtruderSwitching
        {
            get
            {
                return this.extruderSwitchingField;
            }
            set
            {
                this.extruderSwitchingField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeSliceNozzleValues SliceNozzleValues
        {
            get
            {
                return this.sliceNozzleValuesField;
            }
            set
            {
                this.sliceNozzleValuesField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public ConfigDataTypeFactors Factors
        {
            get
            {
                return this.factorsField;
            }
            set
            {
                this.factorsField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeGeneral
    {

        private Nullable<Single> infillMinimalSegmentLengthField;

        private Nullable<Single> infillMinimalSnakeLengthField;

        private Nullable<Single> simplifyPolygonModelField;

        private Nullable<Single> simplifyPolygonSupportField;

        private Nullable<UInt32> layerMinTimeInfillSlowField;

        private Nullable<Single> polygonMinTimeContourSlowField;

        private Nullable<Single> polygonContourSlowRatioField;

        private Nullable<Int32> minSpeedLimitField;

        private Nullable<Single> shiftToGenerateTopField;

        private Nullable<Single> shiftToGenerateBottomField;

        private Nullable<Single> shiftToGenerateBottomDefField;

        private Nullable<Single> avoidHolesField;

        private Nullable<Single> avoidHolesOffsetField;

        private Nullable<Single> linearAdvanceKFactorModelField;

        private Nullable<Single> linearAdvanceKFactorSupportField;

        private Nullable<Single> minContoursSegmentLengthField;

        private Nullable<Single> minContoursSegmentFeedRatioField;

        private Nullable<Single> modelAutoScaleFactorXField;

        private Nullable<Single> modelAutoScaleFactorYField;

        private Nullable<Single> modelAutoScaleFactorZField;

        [XmlElement(IsNullable = true)]
        public Nullable<Single> InfillMinimalSegmentLength
        {
            get
            {
                return this.infillMinimalSegmentLengthField;
            }
            set
            {
                this.infillMinimalSegmentLengthField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> InfillMinimalSnakeLength
        {
            get
            {
                return this.infillMinimalSnakeLengthField;
            }
            set
            {
                this.infillMinimalSnakeLengthField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> SimplifyPolygonModel
        {
            get
            {
                return this.simplifyPolygonModelField;
            }
            set
            {
                this.simplifyPolygonModelField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> SimplifyPolygonSupport
        {
            get
            {
                return this.simplifyPolygonSupportField;
            }
            set
            {
                this.simplifyPolygonSupportField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<UInt32> LayerMinTimeInfillSlow
        {
            get
            {
                return this.layerMinTimeInfillSlowField;
            }
            set
            {
                this.layerMinTimeInfillSlowField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> PolygonMinTimeContourSlow
        {
            get
            {
                return this.polygonMinTimeContourSlowField;
            }
            set
            {
                this.polygonMinTimeContourSlowField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> PolygonContourSlowRatio
        {
            get
            {
                return this.polygonContourSlowRatioField;
            }
            set
            {
                this.polygonContourSlowRatioField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> MinSpeedLimit
        {
            get
            {
                return this.minSpeedLimitField;
            }
            set
            {
                this.minSpeedLimitField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> ShiftToGenerateTop
        {
            get
            {
                return this.shiftToGenerateTopField;
            }
            set
            {
                this.shiftToGenerateTopField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> ShiftToGenerateBottom
        {
            get
            {
                return this.shiftToGenerateBottomField;
            }
            set
            {
                this.shiftToGenerateBottomField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> ShiftToGenerateBottomDef
        {
            get
            {
                return this.shiftToGenerateBottomDefField;
            }
            set
            {
                this.shiftToGenerateBottomDefField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> AvoidHoles
        {
            get
            {
                return this.avoidHolesField;
            }
            set
            {
                this.avoidHolesField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> AvoidHolesOffset
        {
            get
            {
                return this.avoidHolesOffsetField;
            }
            set
            {
                this.avoidHolesOffsetField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> LinearAdvanceKFactorModel
        {
            get
            {
                return this.linearAdvanceKFactorModelField;
            }
            set
            {
                this.linearAdvanceKFactorModelField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> LinearAdvanceKFactorSupport
        {
            get
            {
                return this.linearAdvanceKFactorSupportField;
            }
            set
            {
                this.linearAdvanceKFactorSupportField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> MinContoursSegmentLength
        {
            get
            {
                return this.minContoursSegmentLengthField;
            }
            set
            {
                this.minContoursSegmentLengthField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> MinContoursSegmentFeedRatio
        {
            get
            {
                return this.minContoursSegmentFeedRatioField;
            }
            set
            {
                this.minContoursSegmentFeedRatioField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> ModelAutoScaleFactorX
        {
            get
            {
                return this.modelAutoScaleFactorXField;
            }
            set
            {
                this.modelAutoScaleFactorXField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> ModelAutoScaleFactorY
        {
            get
            {
                return this.modelAutoScaleFactorYField;
            }
            set
            {
                this.modelAutoScaleFactorYField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Single> ModelAutoScaleFactorZ
        {
            get
            {
                return this.modelAutoScaleFactorZField;
            }
            set
            {
                this.modelAutoScaleFactorZField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeTemperatures
    {

        private Nullable<Int32> tempExtruderField;

        private Nullable<Int32> supportTempExtruderField;

        private Nullable<Int32> tempBedField;

        private Nullable<Int32> tempChamberField;

        private Nullable<Int32> lowTempModelField;

        private Nullable<Int32> lowTempSupportField;

        private Nullable<Int32> warmingTimeFromLowTempModelField;

        private Nullable<Int32> warmingTimeFromLowTempSupportField;

        private Nullable<Int32> warmingMarginTimeFromLowTempModelField;

        private Nullable<Int32> warmingMarginTimeFromLowTempSupportField;

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> TempExtruder
        {
            get
            {
                return this.tempExtruderField;
            }
            set
            {
                this.tempExtruderField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> SupportTempExtruder
        {
            get
            {
                return this.supportTempExtruderField;
            }
            set
            {
                this.supportTempExtruderField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> TempBed
        {
            get
            {
                return this.tempBedField;
            }
            set
            {
                this.tempBedField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> TempChamber
        {
            get
            {
                return this.tempChamberField;
            }
            set
            {
                this.tempChamberField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> LowTempModel
        {
            get
            {
                return this.lowTempModelField;
            }
            set
            {
                this.lowTempModelField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> LowTempSupport
        {
            get
            {
                return this.lowTempSupportField;
            }
            set
            {
                this.lowTempSupportField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> WarmingTimeFromLowTempModel
        {
            get
            {
                return this.warmingTimeFromLowTempModelField;
            }
            set
            {
                this.warmingTimeFromLowTempModelField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> WarmingTimeFromLowTempSupport
        {
            get
            {
                return this.warmingTimeFromLowTempSupportField;
            }
            set
            {
                this.warmingTimeFromLowTempSupportField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> WarmingMarginTimeFromLowTempModel
        {
            get
            {
                return this.warmingMarginTimeFromLowTempModelField;
            }
            set
            {
                this.warmingMarginTimeFromLowTempModelField = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public Nullable<Int32> WarmingMarginTimeFromLowTempSupport
        {
            get
            {
                return this.warmingMarginTimeFromLowTempSupportField;
            }
            set
            {
                this.warmingMarginTimeFromLowTempSupportField = value;
            }
        }
    }
}
