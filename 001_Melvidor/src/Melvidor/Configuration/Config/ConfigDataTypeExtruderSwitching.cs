namespace Melvidor.Configuration.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeExtruderSwitching {
        
        private uint? eS_ExtruderNrModelField;
        
        private uint? eS_ExtruderNrSupportField;
        
        private uint? eS_ExtruderNrRaftLastGridField;
        
        private uint? eS_ExtruderNrRaftSurfaceField;
        
        private uint? eS_ExtruderNrRaftField;
        
        private float? eS_RetractionBeforeChangeToModelField;
        
        private int? eS_RetractionBeforeChangeToModelSpeedField;
        
        private float? eS_PurgeAfterChangeToModelField;
        
        private int? eS_PurgeAfterChangeToModelSpeedField;
        
        private float? eS_RetractionBeforeChangeToSupportField;
        
        private int? eS_RetractionBeforeChangeToSupportSpeedField;
        
        private float? eS_PurgeAfterChangeToSupportField;
        
        private int? eS_PurgeAfterChangeToSupportSpeedField;
        
        private int? eS_SleepTimeBeforeBrushingField;
        
        private int? eS_BrushingTimesField;
        
        private bool? eS_CoolingTowerField;
        
        private float? eS_WasteTowerSizeXField;
        
        private float? eS_WasteTowerSizeYField;
        
        private float? eS_WasteTowerCenterXField;
        
        private float? eS_WasteTowerCenterYField;
        
        private float? eS_WasteTowerOffsetField;
        
        private int? eS_WasteTowerSpeedModelField;
        
        private int? eS_WasteTowerSpeedSupportField;
        
        private float? eS_WasteTowerFeedModelField;
        
        private float? eS_WasteTowerFeedSupportField;
        
        private float? eS_SupportOffsetZField;
        

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ES_ExtruderNrModel {
            get {
                return this.eS_ExtruderNrModelField;
            }
            set {
                this.eS_ExtruderNrModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ES_ExtruderNrSupport {
            get {
                return this.eS_ExtruderNrSupportField;
            }
            set {
                this.eS_ExtruderNrSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ES_ExtruderNrRaftLastGrid {
            get {
                return this.eS_ExtruderNrRaftLastGridField;
            }
            set {
                this.eS_ExtruderNrRaftLastGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ES_ExtruderNrRaftSurface {
            get {
                return this.eS_ExtruderNrRaftSurfaceField;
            }
            set {
                this.eS_ExtruderNrRaftSurfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public uint? ES_ExtruderNrRaft {
            get {
                return this.eS_ExtruderNrRaftField;
            }
            set {
                this.eS_ExtruderNrRaftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_RetractionBeforeChangeToModel {
            get {
                return this.eS_RetractionBeforeChangeToModelField;
            }
            set {
                this.eS_RetractionBeforeChangeToModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_RetractionBeforeChangeToModelSpeed {
            get {
                return this.eS_RetractionBeforeChangeToModelSpeedField;
            }
            set {
                this.eS_RetractionBeforeChangeToModelSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_PurgeAfterChangeToModel {
            get {
                return this.eS_PurgeAfterChangeToModelField;
            }
            set {
                this.eS_PurgeAfterChangeToModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_PurgeAfterChangeToModelSpeed {
            get {
                return this.eS_PurgeAfterChangeToModelSpeedField;
            }
            set {
                this.eS_PurgeAfterChangeToModelSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_RetractionBeforeChangeToSupport {
            get {
                return this.eS_RetractionBeforeChangeToSupportField;
            }
            set {
                this.eS_RetractionBeforeChangeToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_RetractionBeforeChangeToSupportSpeed {
            get {
                return this.eS_RetractionBeforeChangeToSupportSpeedField;
            }
            set {
                this.eS_RetractionBeforeChangeToSupportSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_PurgeAfterChangeToSupport {
            get {
                return this.eS_PurgeAfterChangeToSupportField;
            }
            set {
                this.eS_PurgeAfterChangeToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_PurgeAfterChangeToSupportSpeed {
            get {
                return this.eS_PurgeAfterChangeToSupportSpeedField;
            }
            set {
                this.eS_PurgeAfterChangeToSupportSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_SleepTimeBeforeBrushing {
            get {
                return this.eS_SleepTimeBeforeBrushingField;
            }
            set {
                this.eS_SleepTimeBeforeBrushingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_BrushingTimes {
            get {
                return this.eS_BrushingTimesField;
            }
            set {
                this.eS_BrushingTimesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? ES_CoolingTower {
            get {
                return this.eS_CoolingTowerField;
            }
            set {
                this.eS_CoolingTowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerSizeX {
            get {
                return this.eS_WasteTowerSizeXField;
            }
            set {
                this.eS_WasteTowerSizeXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerSizeY {
            get {
                return this.eS_WasteTowerSizeYField;
            }
            set {
                this.eS_WasteTowerSizeYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerCenterX {
            get {
                return this.eS_WasteTowerCenterXField;
            }
            set {
                this.eS_WasteTowerCenterXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerCenterY {
            get {
                return this.eS_WasteTowerCenterYField;
            }
            set {
                this.eS_WasteTowerCenterYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerOffset {
            get {
                return this.eS_WasteTowerOffsetField;
            }
            set {
                this.eS_WasteTowerOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_WasteTowerSpeedModel {
            get {
                return this.eS_WasteTowerSpeedModelField;
            }
            set {
                this.eS_WasteTowerSpeedModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ES_WasteTowerSpeedSupport {
            get {
                return this.eS_WasteTowerSpeedSupportField;
            }
            set {
                this.eS_WasteTowerSpeedSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerFeedModel {
            get {
                return this.eS_WasteTowerFeedModelField;
            }
            set {
                this.eS_WasteTowerFeedModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_WasteTowerFeedSupport {
            get {
                return this.eS_WasteTowerFeedSupportField;
            }
            set {
                this.eS_WasteTowerFeedSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? ES_SupportOffsetZ {
            get {
                return this.eS_SupportOffsetZField;
            }
            set {
                this.eS_SupportOffsetZField = value;
            }
        }
    }
}
