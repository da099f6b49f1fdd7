/*
 * Holds a set of nullable on/off flags, one per named setting, and maps each flag to an XML
 * element through XmlSerializer. Each public property reads or writes exactly one private field
 * and does nothing else, so the class keeps no state beyond those fields and needs no order of
 * calls. A flag has three states: true, false and null. Null is also what every field holds after
 * construction, because no field has an initializer. When written, every property becomes its own
 * element, and null ones become nil elements; when read, only the properties whose elements are
 * found get assigned. The class gives null no meaning, so each reader of a flag has to choose one.
 */
using System.Xml.Serialization;

namespace Melvidor.Configuration.Config
{

  /// <summary>
  /// Serializable lets runtime serializers copy the private fields by name, while XmlSerializer
  /// works only through the public properties, so renaming a field affects only the first path.
  /// DebuggerStepThrough makes the debugger step over these accessors. The XmlType attribute marks
  /// the type as anonymous in a schema and puts its member elements in the given namespace. An
  /// input element with the right local name but no namespace, or another one, is therefore not
  /// matched, and its property stays null.
  /// </summary>
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
  public class ConfigDataTypeFormulaActive
  {
    /// <summary>
    /// Each backing field is a Nullable&lt;bool&gt; with no initializer, so it holds null from
    /// construction until a setter runs. XmlSerializer never touches these private fields directly
    /// and reaches each one only through the public property of the same name further down.
    /// </summary>
    private bool? infillMinimalSegmentLength_ActiveField;
    /// <summary>
    /// The fields carry no attributes of their own; only the properties are annotated, so the XML
    /// shape is decided entirely by the property declarations and not by this list.
    /// </summary>
    private bool? infillMinimalSnakeLength_ActiveField;
    /// <summary>
    /// The Model and Support flags are separate fields with no link between them. Setting
    /// SimplifyPolygonModel_Active leaves SimplifyPolygonSupport_Active untouched, and either can
    /// be null while the other is true or false.
    /// </summary>
    private bool? simplifyPolygonModel_ActiveField;
    private bool? simplifyPolygonSupport_ActiveField;
    private bool? layerMinTimeInfillSlow_ActiveField;
    private bool? polygonMinTimeContourSlow_ActiveField;
    private bool? polygonContourSlowRatio_ActiveField;
    private bool? minSpeedLimit_ActiveField;
    /// <summary>
    /// The fields hold state only. Nothing in the class reads one field to decide another, so any
    /// combination of values, including all null, is a valid instance.
    /// </summary>
    private bool? offsetTopBottomGeneration_ActiveField;
    private bool? printInternalContoursFirst_ActiveField;
    private bool? avoidHoles_ActiveField;
    private bool? avoidHolesOffset_ActiveField;
    private bool? linearAdvanceKFactor_ActiveField;
    /// <summary>
    /// TempExtruder, TempBed, TempChamber and SupportTempExtruder flags are stored independently;
    /// the class applies no rule that any two of them must agree.
    /// </summary>
    private bool? tempExtruder_ActiveField;
    private bool? tempBed_ActiveField;
    private bool? tempChamber_ActiveField;
    private bool? supportTempExtruder_ActiveField;
    private bool? lowTempModel_ActiveField;
    private bool? lowTempSupport_ActiveField;
    /// <summary>
    /// The Warming flags come in Model/Support pairs, each with its own field, so a pair can hold
    /// mixed states such as true and null.
    /// </summary>
    private bool? warmingTimeFromLowTempModel_ActiveField;
    private bool? warmingTimeFromLowTempSupport_ActiveField;
    private bool? warmingMarginTimeFromLowTempModel_ActiveField;
    private bool? warmingMarginTimeFromLowTempSupport_ActiveField;
    /// <summary>
    /// AutofanMinTime and AutofanMinTimeSpeed sit side by side but are not coupled: turning the
    /// first off does not clear the second. A caller that treats one as depending on the other must
    /// check both itself.
    /// </summary>
    private bool? autofanMinTime_ActiveField;
    private bool? autofanMinTimeSpeed_ActiveField;
    private bool? autofanMaxTime_ActiveField;
    private bool? autofanMaxTimeSpeed_ActiveField;
    private bool? autofanFixedEnabled_ActiveField;
    private bool? autofanFixedSpeed_ActiveField;
    /// <summary>
    /// Each FanSpeed flag has its own field, including sG_SS_FanSpeed, whose name joins two
    /// prefixes; it is still one single value, not one per prefix.
    /// </summary>
    private bool? filtrationFanSpeed_ActiveField;
    private bool? vD_FanSpeed_ActiveField;
    private bool? vT_FanSpeed_ActiveField;
    private bool? vB_FanSpeed_ActiveField;
    private bool? fL_FanSpeed_ActiveField;
    private bool? sG_SS_FanSpeed_ActiveField;
    private bool? raft_FanSpeed_ActiveField;
    /// <summary>
    /// Prefix groups such as SL_, VD_, VT_ and VB_ exist only in the names. The class has no nested
    /// objects, so every flag is reached directly on this instance.
    /// </summary>
    private bool? sL_ContourFeed_ActiveField;
    private bool? sL_ContourSpeed_ActiveField;
    private bool? sL_ContourOffset_ActiveField;
    private bool? shrinkageCompensation_ActiveField;
    private bool? nozzleOffsetHole_ActiveField;
    /// <summary>
    /// The VD_ fields follow a pattern (InfillFeed, InfillSpeed, InfillIncrement, InfillOffset,
    /// InfillRotate, contour flags, Enlarge) that appears again under VT_, VB_ and other prefixes.
    /// Each occurrence is a separate field, so changing one prefix's flag never affects the
    /// same-named flag of another prefix.
    /// </summary>
    private bool? vD_InfillFeed_ActiveField;
    private bool? vD_InfillSpeed_ActiveField;
    private bool? vD_InfillIncrement_ActiveField;
    private bool? vD_InfillOffset_ActiveField;
    private bool? vD_InfillRotate_ActiveField;
    /// <summary>
    /// vD_PrintContour and the vD_Contour fields after it are independent; a false here does not
    /// null out the contour flags.
    /// </summary>
    private bool? vD_PrintContour_ActiveField;
    private bool? vD_ContourFeed_ActiveField;
    private bool? vD_ContourSpeed_ActiveField;
    private bool? vD_ContourOffset_ActiveField;
    private bool? vD_Enlarge_ActiveField;
    private bool? vT_InfillFeed_ActiveField;
    private bool? vT_InfillSpeed_ActiveField;
    private bool? vT_InfillIncrement_ActiveField;
    private bool? vT_InfillOffset_ActiveField;
    private bool? vT_InfillRotate_ActiveField;
    private bool? vT_PrintContour_ActiveField;
    private bool? vT_ContourFeed_ActiveField;
    private bool? vT_ContourSpeed_ActiveField;
    private bool? vT_ContourOffset_ActiveField;
    private bool? vT_Enlarge_ActiveField;
    private bool? vT_Quantity_ActiveField;
    private bool? vT_SurfaceQuantity_ActiveField;
    private bool? vTS_Feed_ActiveField;
    private bool? vTS_MaxWallThickness_ActiveField;
    private bool? vB_InfillFeed_ActiveField;
    private bool? vB_InfillSpeed_ActiveField;
    private bool? vB_InfillIncrement_ActiveField;
    private bool? vB_InfillOffset_ActiveField;
    private bool? vB_InfillRotate_ActiveField;
    private bool? vB_PrintContour_ActiveField;
    private bool? vB_InfillConnectors_ActiveField;
    private bool? vB_ContourFeed_ActiveField;
    private bool? vB_ContourSpeed_ActiveField;
    private bool? vB_ContourOffset_ActiveField;
    private bool? vB_Enlarge_ActiveField;
    private bool? vB_Quantity_ActiveField;
    private bool? vB_SurfaceQuantity_ActiveField;
    /// <summary>
    /// vS_Enable is stored like every other field; the class does not hide or ignore the later vS_
    /// fields when it is false or null.
    /// </summary>
    private bool? vS_Enable_ActiveField;
    private bool? vS_Feed_ActiveField;
    private bool? vS_Speed_ActiveField;
    private bool? vS_Increment_ActiveField;
    private bool? vS_Offset_ActiveField;
    private bool? vS_MinSegmentLength_ActiveField;
    private bool? vS_MinSnakeLength_ActiveField;
    private bool? vS_MaxWallThickness_ActiveField;
    /// <summary>
    /// The iV_ fields include both a contour set and a second-contour set; iV_PrintSecondContour
    /// does not gate the iV_SecondContour fields in this class.
    /// </summary>
    private bool? iV_ContourFeed_ActiveField;
    private bool? iV_ContourSpeed_ActiveField;
    private bool? iV_ContourOffset_ActiveField;
    private bool? iV_InfillFeed_ActiveField;
    private bool? iV_InfillSpeed_ActiveField;
    private bool? iV_InfillIncrement_ActiveField;
    private bool? iV_InfillOffset_ActiveField;
    private bool? iV_InfillRotate_ActiveField;
    private bool? iV_PrintSecondContour_ActiveField;
    private bool? iV_SecondContourFeed_ActiveField;
    private bool? iV_SecondContourSpeed_ActiveField;
    private bool? iV_SecondContourOffset_ActiveField;
    /// <summary>
    /// enableFirstLayer and the fL_ fields below it are independent of each other, and so are
    /// enableFirstLayerNoRaft and the fLNR_ fields.
    /// </summary>
    private bool? enableFirstLayer_ActiveField;
    private bool? fL_ContourFeed_ActiveField;
    private bool? fL_ContourSpeed_ActiveField;
    private bool? fL_InfillFeed_ActiveField;
    private bool? fL_InfillSpeed_ActiveField;
    private bool? fL_InfillIncrement_ActiveField;
    private bool? fL_InfillOffset_ActiveField;
    private bool? fL_SecondLayerLower_ActiveField;
    private bool? fL_SupportFeed_ActiveField;
    private bool? fL_ModelSpace_ActiveField;
    private bool? enableFirstLayerNoRaft_ActiveField;
    private bool? fLNR_ContourFeed_ActiveField;
    private bool? fLNR_ContourSpeed_ActiveField;
    private bool? fLNR_InfillFeed_ActiveField;
    private bool? fLNR_InfillSpeed_ActiveField;
    private bool? fLNR_InfillIncrement_ActiveField;
    private bool? fLNR_InfillOffset_ActiveField;
    private bool? fLNR_SupportFeed_ActiveField;
    /// <summary>
    /// The sB_ group mixes Feed and Speed fields without the Infill word with Infill-prefixed ones.
    /// The exact names matter, because each matching property name becomes an element name.
    /// </summary>
    private bool? sB_Feed_ActiveField;
    private bool? sB_Speed_ActiveField;
    private bool? sB_InfillIncrement_ActiveField;
    private bool? sB_InfillOffset_ActiveField;
    private bool? sB_InfillRotate_ActiveField;
    private bool? sB_PyramidArea_ActiveField;
    private bool? sB_PyramidAngle_ActiveField;
    private bool? sB_HorizontalSpace_ActiveField;
    private bool? sB_VerticalSpaceTop_ActiveField;
    private bool? sB_VerticalSpaceBottom_ActiveField;
    private bool? sB_DefaultAngle_ActiveField;
    private bool? sG_InfillFeed_ActiveField;
    private bool? sG_InfillSpeed_ActiveField;
    private bool? sG_InfillIncrement_ActiveField;
    private bool? sG_InfillOffset_ActiveField;
    private bool? sG_InfillRotate_ActiveField;
    private bool? sG_EatSupportBase_ActiveField;
    private bool? sG_Quantity_ActiveField;
    /// <summary>
    /// sS_ is the longest run for one prefix among the model-side groups, and it ends with the four
    /// sS_AntiWarpingRing fields. The Enable field in that run does not gate the Layers, Offset and
    /// Width fields.
    /// </summary>
    private bool? sS_InfillFeed_ActiveField;
    private bool? sS_InfillSpeed_ActiveField;
    private bool? sS_InfillIncrement_ActiveField;
    private bool? sS_InfillOffset_ActiveField;
    private bool? sS_InfillRotate_ActiveField;
    private bool? sS_PrintContour_ActiveField;
    private bool? sS_ContourFeed_ActiveField;
    private bool? sS_ContourSpeed_ActiveField;
    private bool? sS_ContourOffset_ActiveField;
    private bool? sS_Enlarge_ActiveField;
    private bool? sS_Flood_ActiveField;
    private bool? sS_Quantity_ActiveField;
    private bool? sS_EatSupportBase_ActiveField;
    private bool? sS_EatSupportGrid_ActiveField;
    private bool? sS_AntiWarpingRing_Enable_ActiveField;
    private bool? sS_AntiWarpingRing_Layers_ActiveField;
    private bool? sS_AntiWarpingRing_Offset_ActiveField;
    private bool? sS_AntiWarpingRing_Width_ActiveField;
    /// <summary>
    /// sBT_Flood and sS_Flood are separate fields; setting one leaves the other as it was.
    /// </summary>
    private bool? sBT_InfillFeed_ActiveField;
    private bool? sBT_InfillSpeed_ActiveField;
    private bool? sBT_InfillIncrement_ActiveField;
    private bool? sBT_InfillOffset_ActiveField;
    private bool? sBT_InfillRotate_ActiveField;
    private bool? sBT_Flood_ActiveField;
    /// <summary>
    /// enableBridge and the bR_ fields that follow are not tied together by the class.
    /// </summary>
    private bool? enableBridge_ActiveField;
    private bool? bR_MaxLength_ActiveField;
    private bool? bR_InfillFeed_ActiveField;
    private bool? bR_InfillSpeed_ActiveField;
    private bool? bR_InfillIncrement_ActiveField;
    private bool? bR_Offset_ActiveField;
    private bool? bR_Enlarge_ActiveField;
    private bool? bR_FanSpeed_ActiveField;
    /// <summary>
    /// The fields from enableRaft down through the bRM_ group use several prefixes (rB_, r2_, rG_,
    /// rS_, bRM_). Each is its own field, and the class checks no relation among them.
    /// </summary>
    private bool? enableRaft_ActiveField;
    private bool? raftBaseDoubleContour_ActiveField;
    private bool? rB_Feed_ActiveField;
    private bool? rB_Speed_ActiveField;
    private bool? rB_Increment_ActiveField;
    private bool? rB_Offsets_ActiveField;
    private bool? rB_InfillRotate_ActiveField;
    private bool? rB_RG_Enlarge_ActiveField;
    private bool? rB_Height_ActiveField;
    private bool? rB_CleaningLineLength_ActiveField;
    private bool? rB_RaftDefaultHeight_ActiveField;
    private bool? r2_Feed_ActiveField;
    private bool? r2_Speed_ActiveField;
    private bool? r2_Quantity_ActiveField;
    private bool? rG_Feed_ActiveField;
    private bool? rG_Speed_ActiveField;
    private bool? rG_Increment_ActiveField;
    private bool? rG_InfillRotate_ActiveField;
    private bool? rG_Quantity_ActiveField;
    private bool? rS_Feed_ActiveField;
    private bool? rS_Speed_ActiveField;
    private bool? rS_Increment_ActiveField;
    private bool? rS_InfillRotate_ActiveField;
    private bool? rS_Enlarge_ActiveField;
    private bool? rS_Quantity_ActiveField;
    private bool? bRM_Feed_ActiveField;
    private bool? bRM_Speed_ActiveField;
    private bool? bRM_Increment_ActiveField;
    private bool? bRM_Offset_ActiveField;
    private bool? bRM_Quantity_ActiveField;
    /// <summary>
    /// Several of the r_ fields come in pairs, such as r_Back and r_BackSpeed, but each member of a
    /// pair is set and serialized on its own.
    /// </summary>
    private bool? r_IdleMoveSpeed_ActiveField;
    private bool? r_MinLength_ActiveField;
    private bool? r_Back_ActiveField;
    private bool? r_BackSpeed_ActiveField;
    private bool? r_Forward_ActiveField;
    private bool? r_ForwardSpeed_ActiveField;
    private bool? r_BackSupport_ActiveField;
    private bool? r_BackSupportSpeed_ActiveField;
    private bool? r_ForwardSupport_ActiveField;
    private bool? r_ForwardSupportSpeed_ActiveField;
    private bool? r_LongJump_ActiveField;
    private bool? r_LongJumpAdd_ActiveField;
    private bool? r_ForwardIdle_ActiveField;
    private bool? r_LiftZEnable_ActiveField;
    private bool? r_LiftZMinLength_ActiveField;
    private bool? r_LiftZHeight_ActiveField;
    private bool? r_JumpLiftZ_ActiveField;
    private bool? r_ForwardWasteTower_ActiveField;
    private bool? r_ForwardSupportWasteTower_ActiveField;
    private bool? r_ForceRetractionOnLayerChange_ActiveField;
    /// <summary>
    /// seamZigZag through contourExitFeed are single fields with no prefix.
    /// </summary>
    private bool? seamZigZag_ActiveField;
    private bool? infillLineStart_ActiveField;
    private bool? contourEntranceAngle_ActiveField;
    private bool? contourEntranceLength_ActiveField;
    private bool? contourEntranceFeed_ActiveField;
    private bool? contourExitAngle_ActiveField;
    private bool? contourExitLength_ActiveField;
    private bool? contourExitFeed_ActiveField;
    /// <summary>
    /// The cut fields come in main and Start variants for contour, second contour and support, plus
    /// cutInfill alone; each variant is its own field.
    /// </summary>
    private bool? cutInfill_ActiveField;
    private bool? cutContour_ActiveField;
    private bool? cutContourStart_ActiveField;
    private bool? cutContourSecond_ActiveField;
    private bool? cutContourSecondStart_ActiveField;
    private bool? cutContourSupport_ActiveField;
    private bool? cutContourSupportStart_ActiveField;
    /// <summary>
    /// The eS_ group holds the most fields of any prefix here. X and Y fields are separate, so a
    /// caller can leave one axis null while setting the other, and nothing here keeps such a pair
    /// consistent.
    /// </summary>
    private bool? eS_SwitchExtruder_ActiveField;
    private bool? eS_ExtruderNrModel_ActiveField;
    private bool? eS_ExtruderNrSupport_ActiveField;
    private bool? eS_ExtruderNrRaftSurface_ActiveField;
    private bool? eS_ExtruderNrRaft_ActiveField;
    private bool? eS_PositionX_ActiveField;
    private bool? eS_PositionY_ActiveField;
    private bool? eS_ToModelPositionX_ActiveField;
    private bool? eS_ToModelPositionY_ActiveField;
    private bool? eS_ToSupportPositionX_ActiveField;
    private bool? eS_ToSupportPositionY_ActiveField;
    private bool? eS_ToModelSlowMoveX_ActiveField;
    private bool? eS_ToSupportSlowMoveX_ActiveField;
    private bool? eS_GarbageAvoidingToModelPosX_ActiveField;
    private bool? eS_GarbageAvoidingToModelPosY_ActiveField;
    private bool? eS_GarbageAvoidingToSupportPosX_ActiveField;
    private bool? eS_GarbageAvoidingToSupportPosY_ActiveField;
    private bool? eS_RetractionBeforeChangeToModel_ActiveField;
    private bool? eS_RetractionBeforeChangeToModelSpeed_ActiveField;
    private bool? eS_RetractionBeforeChangeToSupport_ActiveField;
    private bool? eS_RetractionBeforeChangeToSupportSpeed_ActiveField;
    private bool? eS_PurgeAfterChangeToModel_ActiveField;
    private bool? eS_PurgeAfterChangeToModelSpeed_ActiveField;
    private bool? eS_PurgeAfterChangeToSupport_ActiveField;
    private bool? eS_PurgeAfterChangeToSupportSpeed_ActiveField;
    private bool? eS_SleepTimeBeforeBrushing_ActiveField;
    private bool? eS_BrushingTimes_ActiveField;
    private bool? eS_WasteTowerEnable_ActiveField;
    private bool? eS_CoolingTower_ActiveField;
    private bool? eS_WasteTowerSizeX_ActiveField;
    private bool? eS_WasteTowerSizeY_ActiveField;
    private bool? eS_WasteTowerCenterX_ActiveField;
    private bool? eS_WasteTowerCenterY_ActiveField;
    private bool? eS_WasteTowerOffset_ActiveField;
    private bool? eS_WasteTowerSpeedModel_ActiveField;
    private bool? eS_WasteTowerSpeedSupport_ActiveField;
    private bool? eS_WasteTowerFeedModel_ActiveField;
    private bool? eS_WasteTowerFeedSupport_ActiveField;
    private bool? eS_SupportOffsetZ_ActiveField;
    /// <summary>
    /// The last two fields have no prefix. Like all the others, they start null and are reached
    /// only through their properties.
    /// </summary>
    private bool? sliceThickness_ActiveField;
    private bool? nozzleDiameter_ActiveField;

    /// <summary>
    /// XmlElement with IsNullable = true makes the serializer always write this element. Null
    /// becomes an empty element with xsi:nil set to true, and true and false become the element
    /// text true and false. No ElementName is given, so the element name is the property name,
    /// matched case-sensitively when reading.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? InfillMinimalSegmentLength_Active
    {
      // The first two properties use block-bodied accessors and the rest use expression bodies.
      // Both forms do the same thing: the getter returns the field as it is.
      get
      {
        return this.infillMinimalSegmentLength_ActiveField;
      }
      // The setter stores whatever it gets, null included, with no check and no change
      // notification. A caller that needs to react to a change has to compare the old and new
      // values itself.
      set
      {
        this.infillMinimalSegmentLength_ActiveField = value;
      }
    }

    /// <summary>
    /// Reading an element with text 1 for this property sets it to true, because
    /// XmlConvert.ToBoolean accepts 1 and 0 as well as true and false. Writing it back produces the
    /// text true, so a round trip keeps the value but not the original spelling.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? InfillMinimalSnakeLength_Active
    {
      get
      {
        return this.infillMinimalSnakeLength_ActiveField;
      }
      set
      {
        this.infillMinimalSnakeLength_ActiveField = value;
      }
    }

    /// <summary>
    /// On reading, an element with xsi:nil set to true and a missing element both leave this
    /// property null, so after deserialization the two cases cannot be told apart.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SimplifyPolygonModel_Active
    {
      get => this.simplifyPolygonModel_ActiveField;
      set => this.simplifyPolygonModel_ActiveField = value;
    }

    /// <summary>
    /// Element text such as True or TRUE is rejected because XmlConvert.ToBoolean is
    /// case-sensitive. Deserialize then throws InvalidOperationException and returns no object at
    /// all, rather than one with this flag left null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SimplifyPolygonSupport_Active
    {
      get => this.simplifyPolygonSupport_ActiveField;
      set => this.simplifyPolygonSupport_ActiveField = value;
    }

    /// <summary>
    /// XmlConvert.ToBoolean trims leading and trailing whitespace around the value, so element text
    /// of space, false, space reads as false.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? LayerMinTimeInfillSlow_Active
    {
      get => this.layerMinTimeInfillSlow_ActiveField;
      set => this.layerMinTimeInfillSlow_ActiveField = value;
    }

    /// <summary>
    /// An empty element without xsi:nil is not read as null. Its empty text is parsed as a boolean,
    /// and the whole Deserialize call fails.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? PolygonMinTimeContourSlow_Active
    {
      get => this.polygonMinTimeContourSlow_ActiveField;
      set => this.polygonMinTimeContourSlow_ActiveField = value;
    }

    /// <summary>
    /// Because the type is bool?, a plain if on this property does not compile. Callers have to
    /// pick a reading, such as == true, where null counts as false, or ?? true, where null counts
    /// as true.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? PolygonContourSlowRatio_Active
    {
      get => this.polygonContourSlowRatio_ActiveField;
      set => this.polygonContourSlowRatio_ActiveField = value;
    }

    /// <summary>
    /// The two common checks disagree on null. With MinSpeedLimit_Active null, MinSpeedLimit_Active
    /// == true is false but MinSpeedLimit_Active != false is true, so switching between them flips
    /// the result for unset flags.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? MinSpeedLimit_Active
    {
      get => this.minSpeedLimit_ActiveField;
      set => this.minSpeedLimit_ActiveField = value;
    }

    /// <summary>
    /// GetValueOrDefault() on this property returns false for null, the same as == true. Reading
    /// .Value instead throws InvalidOperationException when the flag is null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? OffsetTopBottomGeneration_Active
    {
      get => this.offsetTopBottomGeneration_ActiveField;
      set => this.offsetTopBottomGeneration_ActiveField = value;
    }

    /// <summary>
    /// A direct cast of this property to bool throws InvalidOperationException for null. HasValue
    /// separates a set value from null before any cast.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? PrintInternalContoursFirst_Active
    {
      get => this.printInternalContoursFirst_ActiveField;
      set => this.printInternalContoursFirst_ActiveField = value;
    }

    /// <summary>
    /// Combining flags with &amp; uses three-valued logic. AvoidHoles_Active &amp;
    /// AvoidHolesOffset_Active is false if either is false and true if both are true. Any other
    /// case gives null: for example, true &amp; null is null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AvoidHoles_Active
    {
      get => this.avoidHoles_ActiveField;
      set => this.avoidHoles_ActiveField = value;
    }

    /// <summary>
    /// With |, true wins over null: null | true is true, while null | false is null. OR-ing this
    /// flag with AvoidHoles_Active can therefore still give null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AvoidHolesOffset_Active
    {
      get => this.avoidHolesOffset_ActiveField;
      set => this.avoidHolesOffset_ActiveField = value;
    }

    /// <summary>
    /// String interpolation of this property prints True or False with a capital letter, and an
    /// empty string for null. That text differs from what the XML writer emits, and the capitalised
    /// form would not be read back from XML.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? LinearAdvanceKFactor_Active
    {
      get => this.linearAdvanceKFactor_ActiveField;
      set => this.linearAdvanceKFactor_ActiveField = value;
    }

    /// <summary>
    /// Boolean.Parse accepts True and true alike, but the XML reader does not. Values edited by
    /// hand in the XML should therefore be lowercase true or false, or 1 or 0.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? TempExtruder_Active
    {
      get => this.tempExtruder_ActiveField;
      set => this.tempExtruder_ActiveField = value;
    }

    /// <summary>
    /// Setting TempBed_Active to false writes a TempBed_Active element with text false in the
    /// type's namespace. Leaving it null writes the same element empty with xsi:nil set to true, so
    /// the element is present either way.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? TempBed_Active
    {
      get => this.tempBed_ActiveField;
      set => this.tempBed_ActiveField = value;
    }

    /// <summary>
    /// Renaming this property changes its element name. Files written with the old name then
    /// contain an element the reader does not know and skips, leaving the renamed property null
    /// with no error.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? TempChamber_Active
    {
      get => this.tempChamber_ActiveField;
      set => this.tempChamber_ActiveField = value;
    }

    /// <summary>
    /// XmlSerializer skips unknown elements and reports them only through its UnknownElement event.
    /// A misspelt element name in the input, for example one missing the underscore before Active,
    /// therefore leaves this flag null without any error.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SupportTempExtruder_Active
    {
      get => this.supportTempExtruder_ActiveField;
      set => this.supportTempExtruder_ActiveField = value;
    }

    /// <summary>
    /// Setting LowTempModel_Active to the value it already holds is not detected; the setter simply
    /// writes the field again and reports nothing.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? LowTempModel_Active
    {
      get => this.lowTempModel_ActiveField;
      set => this.lowTempModel_ActiveField = value;
    }

    /// <summary>
    /// bool? is a value type, so copying this property into another instance's property copies the
    /// value; later changes to either instance do not affect the other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? LowTempSupport_Active
    {
      get => this.lowTempSupport_ActiveField;
      set => this.lowTempSupport_ActiveField = value;
    }

    /// <summary>
    /// Assigning the whole instance to another variable copies the reference, not the flags, so
    /// both variables then see every later set.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? WarmingTimeFromLowTempModel_Active
    {
      get => this.warmingTimeFromLowTempModel_ActiveField;
      set => this.warmingTimeFromLowTempModel_ActiveField = value;
    }

    /// <summary>
    /// The class declares no Equals override, so two instances holding identical flags compare
    /// unequal with ==. Comparing flag by flag works, and for bool? null == null is true.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? WarmingTimeFromLowTempSupport_Active
    {
      get => this.warmingTimeFromLowTempSupport_ActiveField;
      set => this.warmingTimeFromLowTempSupport_ActiveField = value;
    }

    /// <summary>
    /// No constructor is declared, so the compiler supplies the public parameterless constructor
    /// that XmlSerializer needs to create an instance before calling the setters.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? WarmingMarginTimeFromLowTempModel_Active
    {
      get => this.warmingMarginTimeFromLowTempModel_ActiveField;
      set => this.warmingMarginTimeFromLowTempModel_ActiveField = value;
    }

    /// <summary>
    /// During deserialization the serializer calls this setter only when the element is present. A
    /// property whose element is absent keeps its constructor value, which here is null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? WarmingMarginTimeFromLowTempSupport_Active
    {
      get => this.warmingMarginTimeFromLowTempSupport_ActiveField;
      set => this.warmingMarginTimeFromLowTempSupport_ActiveField = value;
    }

    /// <summary>
    /// HasValue tells an explicit false from null. When AutofanMinTime_Active is false, HasValue is
    /// true and Value is false; when it is null, HasValue is false.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AutofanMinTime_Active
    {
      get => this.autofanMinTime_ActiveField;
      set => this.autofanMinTime_ActiveField = value;
    }

    /// <summary>
    /// Setting AutofanMinTimeSpeed_Active to null after true discards the true; the class keeps no
    /// earlier value to fall back to.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AutofanMinTimeSpeed_Active
    {
      get => this.autofanMinTimeSpeed_ActiveField;
      set => this.autofanMinTimeSpeed_ActiveField = value;
    }

    /// <summary>
    /// The element for this property is named AutofanMaxTime_Active exactly, including the
    /// underscore and the Active suffix; the XML name never drops the suffix.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AutofanMaxTime_Active
    {
      get => this.autofanMaxTime_ActiveField;
      set => this.autofanMaxTime_ActiveField = value;
    }

    /// <summary>
    /// Because every property here is marked IsNullable = true, writing always produces one element
    /// per property. An instance with only AutofanMaxTimeSpeed_Active set still writes every other
    /// flag, each as a nil element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AutofanMaxTimeSpeed_Active
    {
      get => this.autofanMaxTimeSpeed_ActiveField;
      set => this.autofanMaxTimeSpeed_ActiveField = value;
    }

    /// <summary>
    /// AutofanFixedEnabled_Active is read and written the same way as its neighbours; nothing here
    /// makes the other Autofan flags depend on it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AutofanFixedEnabled_Active
    {
      get => this.autofanFixedEnabled_ActiveField;
      set => this.autofanFixedEnabled_ActiveField = value;
    }

    /// <summary>
    /// A nil element for this property is recognised by the nil attribute in the XML Schema
    /// instance namespace. Input produced by other tools must bind that namespace for the element
    /// to read as null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? AutofanFixedSpeed_Active
    {
      get => this.autofanFixedSpeed_ActiveField;
      set => this.autofanFixedSpeed_ActiveField = value;
    }

    /// <summary>
    /// With 1 as its text this flag reads as true, and with 0 as false; any other number, such as
    /// 2, makes the whole read fail.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FiltrationFanSpeed_Active
    {
      get => this.filtrationFanSpeed_ActiveField;
      set => this.filtrationFanSpeed_ActiveField = value;
    }

    /// <summary>
    /// VD_FanSpeed_Active maps to an element whose name starts with uppercase VD, although its
    /// field starts with vD; only the property name reaches the XML.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_FanSpeed_Active
    {
      get => this.vD_FanSpeed_ActiveField;
      set => this.vD_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// The assignment x.VT_FanSpeed_Active ??= false sets false only when the flag is null and
    /// leaves an existing true or false alone. This gives unset flags a default without overwriting
    /// values read from XML.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_FanSpeed_Active
    {
      get => this.vT_FanSpeed_ActiveField;
      set => this.vT_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// Negation follows three-valued logic: !true is false, !false is true and !null stays null.
    /// Negating an unset VB_FanSpeed_Active therefore does not turn it on.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_FanSpeed_Active
    {
      get => this.vB_FanSpeed_ActiveField;
      set => this.vB_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// FL_FanSpeed_Active and the FL_ flags further down share a name prefix but are declared
    /// apart, so grouping flags by their position in the class does not group them by prefix.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_FanSpeed_Active
    {
      get => this.fL_FanSpeed_ActiveField;
      set => this.fL_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// SG_SS_FanSpeed_Active reads and writes a single element named with both prefixes; it touches
    /// no other SG_ or SS_ element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_SS_FanSpeed_Active
    {
      get => this.sG_SS_FanSpeed_ActiveField;
      set => this.sG_SS_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// Raft_FanSpeed_Active is declared among the FanSpeed flags, far from EnableRaft_Active and
    /// the RB_ flags, and the class does not link them.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? Raft_FanSpeed_Active
    {
      get => this.raft_FanSpeed_ActiveField;
      set => this.raft_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// SL_ContourFeed, SL_ContourSpeed and SL_ContourOffset are the only SL_ flags, and each maps
    /// to its own element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SL_ContourFeed_Active
    {
      get => this.sL_ContourFeed_ActiveField;
      set => this.sL_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SL_ContourSpeed_Active
    {
      get => this.sL_ContourSpeed_ActiveField;
      set => this.sL_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SL_ContourOffset_Active
    {
      get => this.sL_ContourOffset_ActiveField;
      set => this.sL_ContourOffset_ActiveField = value;
    }

    /// <summary>
    /// ShrinkageCompensation_Active and NozzleOffsetHole_Active have no prefix. Like every flag,
    /// they are null, not false, on a new instance.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ShrinkageCompensation_Active
    {
      get => this.shrinkageCompensation_ActiveField;
      set => this.shrinkageCompensation_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? NozzleOffsetHole_Active
    {
      get => this.nozzleOffsetHole_ActiveField;
      set => this.nozzleOffsetHole_ActiveField = value;
    }

    /// <summary>
    /// Each VD_ property reads only its own field; no VD_ getter computes its value from another
    /// flag.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_InfillFeed_Active
    {
      get => this.vD_InfillFeed_ActiveField;
      set => this.vD_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_InfillSpeed_Active
    {
      get => this.vD_InfillSpeed_ActiveField;
      set => this.vD_InfillSpeed_ActiveField = value;
    }

    /// <summary>
    /// Reading VD_InfillIncrement_Active as ?? false treats an unset flag as off, while ?? true
    /// treats it as on. The class does not choose, so every consumer must agree on one reading to
    /// behave the same way.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_InfillIncrement_Active
    {
      get => this.vD_InfillIncrement_ActiveField;
      set => this.vD_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_InfillOffset_Active
    {
      get => this.vD_InfillOffset_ActiveField;
      set => this.vD_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_InfillRotate_Active
    {
      get => this.vD_InfillRotate_ActiveField;
      set => this.vD_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// VD_PrintContour_Active returns only its own field; reading it does not look at the
    /// VD_Contour flags next to it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_PrintContour_Active
    {
      get => this.vD_PrintContour_ActiveField;
      set => this.vD_PrintContour_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_ContourFeed_Active
    {
      get => this.vD_ContourFeed_ActiveField;
      set => this.vD_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_ContourSpeed_Active
    {
      get => this.vD_ContourSpeed_ActiveField;
      set => this.vD_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_ContourOffset_Active
    {
      get => this.vD_ContourOffset_ActiveField;
      set => this.vD_ContourOffset_ActiveField = value;
    }

    /// <summary>
    /// VD_Enlarge_Active closes the VD_ block. VT_ and VB_ also have flags with the Enlarge suffix,
    /// but each has its own storage.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VD_Enlarge_Active
    {
      get => this.vD_Enlarge_ActiveField;
      set => this.vD_Enlarge_ActiveField = value;
    }

    /// <summary>
    /// The VT_ block repeats the VD_ members and adds VT_Quantity and VT_SurfaceQuantity, so code
    /// that maps one prefix's flags onto another must handle those extra names.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_InfillFeed_Active
    {
      get => this.vT_InfillFeed_ActiveField;
      set => this.vT_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_InfillSpeed_Active
    {
      get => this.vT_InfillSpeed_ActiveField;
      set => this.vT_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_InfillIncrement_Active
    {
      get => this.vT_InfillIncrement_ActiveField;
      set => this.vT_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_InfillOffset_Active
    {
      get => this.vT_InfillOffset_ActiveField;
      set => this.vT_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_InfillRotate_Active
    {
      get => this.vT_InfillRotate_ActiveField;
      set => this.vT_InfillRotate_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_PrintContour_Active
    {
      get => this.vT_PrintContour_ActiveField;
      set => this.vT_PrintContour_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_ContourFeed_Active
    {
      get => this.vT_ContourFeed_ActiveField;
      set => this.vT_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_ContourSpeed_Active
    {
      get => this.vT_ContourSpeed_ActiveField;
      set => this.vT_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_ContourOffset_Active
    {
      get => this.vT_ContourOffset_ActiveField;
      set => this.vT_ContourOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_Enlarge_Active
    {
      get => this.vT_Enlarge_ActiveField;
      set => this.vT_Enlarge_ActiveField = value;
    }

    /// <summary>
    /// VT_Quantity_Active and VT_SurfaceQuantity_Active are separate: a true on one says nothing
    /// about the other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_Quantity_Active
    {
      get => this.vT_Quantity_ActiveField;
      set => this.vT_Quantity_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VT_SurfaceQuantity_Active
    {
      get => this.vT_SurfaceQuantity_ActiveField;
      set => this.vT_SurfaceQuantity_ActiveField = value;
    }

    /// <summary>
    /// VTS_Feed_Active has a prefix of its own: its element name starts with VTS, which a lookup by
    /// the VT_ prefix with its underscore would not match.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VTS_Feed_Active
    {
      get => this.vTS_Feed_ActiveField;
      set => this.vTS_Feed_ActiveField = value;
    }

    /// <summary>
    /// VTS_MaxWallThickness_Active and VS_MaxWallThickness_Active share a suffix but are two
    /// independent elements.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VTS_MaxWallThickness_Active
    {
      get => this.vTS_MaxWallThickness_ActiveField;
      set => this.vTS_MaxWallThickness_ActiveField = value;
    }

    /// <summary>
    /// The VB_ block has the VD_ members plus VB_InfillConnectors, VB_Quantity and
    /// VB_SurfaceQuantity. Code that loops over prefixes by name cannot assume every prefix has the
    /// same set of flags.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_InfillFeed_Active
    {
      get => this.vB_InfillFeed_ActiveField;
      set => this.vB_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_InfillSpeed_Active
    {
      get => this.vB_InfillSpeed_ActiveField;
      set => this.vB_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_InfillIncrement_Active
    {
      get => this.vB_InfillIncrement_ActiveField;
      set => this.vB_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_InfillOffset_Active
    {
      get => this.vB_InfillOffset_ActiveField;
      set => this.vB_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_InfillRotate_Active
    {
      get => this.vB_InfillRotate_ActiveField;
      set => this.vB_InfillRotate_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_PrintContour_Active
    {
      get => this.vB_PrintContour_ActiveField;
      set => this.vB_PrintContour_ActiveField = value;
    }

    /// <summary>
    /// VB_InfillConnectors_Active sits between VB_PrintContour_Active and the VB_Contour flags but
    /// plays no part in either; it is just another stored flag.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_InfillConnectors_Active
    {
      get => this.vB_InfillConnectors_ActiveField;
      set => this.vB_InfillConnectors_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_ContourFeed_Active
    {
      get => this.vB_ContourFeed_ActiveField;
      set => this.vB_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_ContourSpeed_Active
    {
      get => this.vB_ContourSpeed_ActiveField;
      set => this.vB_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_ContourOffset_Active
    {
      get => this.vB_ContourOffset_ActiveField;
      set => this.vB_ContourOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_Enlarge_Active
    {
      get => this.vB_Enlarge_ActiveField;
      set => this.vB_Enlarge_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_Quantity_Active
    {
      get => this.vB_Quantity_ActiveField;
      set => this.vB_Quantity_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VB_SurfaceQuantity_Active
    {
      get => this.vB_SurfaceQuantity_ActiveField;
      set => this.vB_SurfaceQuantity_ActiveField = value;
    }

    /// <summary>
    /// Setting VS_Enable_Active to true does not change how the getters of VS_Feed_Active and the
    /// other VS_ flags behave; each still returns its own field.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_Enable_Active
    {
      get => this.vS_Enable_ActiveField;
      set => this.vS_Enable_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_Feed_Active
    {
      get => this.vS_Feed_ActiveField;
      set => this.vS_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_Speed_Active
    {
      get => this.vS_Speed_ActiveField;
      set => this.vS_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_Increment_Active
    {
      get => this.vS_Increment_ActiveField;
      set => this.vS_Increment_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_Offset_Active
    {
      get => this.vS_Offset_ActiveField;
      set => this.vS_Offset_ActiveField = value;
    }

    /// <summary>
    /// VS_MinSegmentLength_Active and VS_MinSnakeLength_Active echo
    /// InfillMinimalSegmentLength_Active and InfillMinimalSnakeLength_Active at the top of the
    /// class, but the four are unrelated fields.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_MinSegmentLength_Active
    {
      get => this.vS_MinSegmentLength_ActiveField;
      set => this.vS_MinSegmentLength_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_MinSnakeLength_Active
    {
      get => this.vS_MinSnakeLength_ActiveField;
      set => this.vS_MinSnakeLength_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? VS_MaxWallThickness_Active
    {
      get => this.vS_MaxWallThickness_ActiveField;
      set => this.vS_MaxWallThickness_ActiveField = value;
    }

    /// <summary>
    /// The IV_ block lists its contour flags before its infill flags, the reverse of the VD_
    /// layout, so code that walks the blocks by position must follow each block as declared.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_ContourFeed_Active
    {
      get => this.iV_ContourFeed_ActiveField;
      set => this.iV_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_ContourSpeed_Active
    {
      get => this.iV_ContourSpeed_ActiveField;
      set => this.iV_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_ContourOffset_Active
    {
      get => this.iV_ContourOffset_ActiveField;
      set => this.iV_ContourOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_InfillFeed_Active
    {
      get => this.iV_InfillFeed_ActiveField;
      set => this.iV_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_InfillSpeed_Active
    {
      get => this.iV_InfillSpeed_ActiveField;
      set => this.iV_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_InfillIncrement_Active
    {
      get => this.iV_InfillIncrement_ActiveField;
      set => this.iV_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_InfillOffset_Active
    {
      get => this.iV_InfillOffset_ActiveField;
      set => this.iV_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_InfillRotate_Active
    {
      get => this.iV_InfillRotate_ActiveField;
      set => this.iV_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// Three IV_SecondContour flags follow IV_PrintSecondContour_Active. A null here leaves them as
    /// they are, whatever their values.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_PrintSecondContour_Active
    {
      get => this.iV_PrintSecondContour_ActiveField;
      set => this.iV_PrintSecondContour_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_SecondContourFeed_Active
    {
      get => this.iV_SecondContourFeed_ActiveField;
      set => this.iV_SecondContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_SecondContourSpeed_Active
    {
      get => this.iV_SecondContourSpeed_ActiveField;
      set => this.iV_SecondContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? IV_SecondContourOffset_Active
    {
      get => this.iV_SecondContourOffset_ActiveField;
      set => this.iV_SecondContourOffset_ActiveField = value;
    }

    /// <summary>
    /// Setting EnableFirstLayer_Active to false does not clear FL_ContourFeed_Active or any other
    /// FL_ flag.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? EnableFirstLayer_Active
    {
      get => this.enableFirstLayer_ActiveField;
      set => this.enableFirstLayer_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_ContourFeed_Active
    {
      get => this.fL_ContourFeed_ActiveField;
      set => this.fL_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_ContourSpeed_Active
    {
      get => this.fL_ContourSpeed_ActiveField;
      set => this.fL_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_InfillFeed_Active
    {
      get => this.fL_InfillFeed_ActiveField;
      set => this.fL_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_InfillSpeed_Active
    {
      get => this.fL_InfillSpeed_ActiveField;
      set => this.fL_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_InfillIncrement_Active
    {
      get => this.fL_InfillIncrement_ActiveField;
      set => this.fL_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_InfillOffset_Active
    {
      get => this.fL_InfillOffset_ActiveField;
      set => this.fL_InfillOffset_ActiveField = value;
    }

    /// <summary>
    /// FL_SecondLayerLower_Active has no FLNR_ counterpart, and neither does FL_ModelSpace_Active.
    /// Code that copies FL_ flags to FLNR_ flags by suffix must skip both.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_SecondLayerLower_Active
    {
      get => this.fL_SecondLayerLower_ActiveField;
      set => this.fL_SecondLayerLower_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_SupportFeed_Active
    {
      get => this.fL_SupportFeed_ActiveField;
      set => this.fL_SupportFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FL_ModelSpace_Active
    {
      get => this.fL_ModelSpace_ActiveField;
      set => this.fL_ModelSpace_ActiveField = value;
    }

    /// <summary>
    /// EnableFirstLayerNoRaft_Active is a flag of its own; it is not computed from
    /// EnableFirstLayer_Active or EnableRaft_Active.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? EnableFirstLayerNoRaft_Active
    {
      get => this.enableFirstLayerNoRaft_ActiveField;
      set => this.enableFirstLayerNoRaft_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_ContourFeed_Active
    {
      get => this.fLNR_ContourFeed_ActiveField;
      set => this.fLNR_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_ContourSpeed_Active
    {
      get => this.fLNR_ContourSpeed_ActiveField;
      set => this.fLNR_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_InfillFeed_Active
    {
      get => this.fLNR_InfillFeed_ActiveField;
      set => this.fLNR_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_InfillSpeed_Active
    {
      get => this.fLNR_InfillSpeed_ActiveField;
      set => this.fLNR_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_InfillIncrement_Active
    {
      get => this.fLNR_InfillIncrement_ActiveField;
      set => this.fLNR_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_InfillOffset_Active
    {
      get => this.fLNR_InfillOffset_ActiveField;
      set => this.fLNR_InfillOffset_ActiveField = value;
    }

    /// <summary>
    /// FLNR_SupportFeed_Active ends the FLNR_ block. FL_SupportFeed_Active is its same-suffix
    /// partner under FL_, and the class does not keep the two in step.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? FLNR_SupportFeed_Active
    {
      get => this.fLNR_SupportFeed_ActiveField;
      set => this.fLNR_SupportFeed_ActiveField = value;
    }

    /// <summary>
    /// SB_Feed_Active and SB_Speed_Active lack the Infill word that SB_InfillIncrement_Active and
    /// the next two carry, so lookups by suffix across prefixes have to expect both spellings.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_Feed_Active
    {
      get => this.sB_Feed_ActiveField;
      set => this.sB_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_Speed_Active
    {
      get => this.sB_Speed_ActiveField;
      set => this.sB_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_InfillIncrement_Active
    {
      get => this.sB_InfillIncrement_ActiveField;
      set => this.sB_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_InfillOffset_Active
    {
      get => this.sB_InfillOffset_ActiveField;
      set => this.sB_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_InfillRotate_Active
    {
      get => this.sB_InfillRotate_ActiveField;
      set => this.sB_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// SB_PyramidArea_Active through SB_DefaultAngle_Active belong only to SB_; no other prefix has
    /// these suffixes.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_PyramidArea_Active
    {
      get => this.sB_PyramidArea_ActiveField;
      set => this.sB_PyramidArea_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_PyramidAngle_Active
    {
      get => this.sB_PyramidAngle_ActiveField;
      set => this.sB_PyramidAngle_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_HorizontalSpace_Active
    {
      get => this.sB_HorizontalSpace_ActiveField;
      set => this.sB_HorizontalSpace_ActiveField = value;
    }

    /// <summary>
    /// SB_VerticalSpaceTop_Active and SB_VerticalSpaceBottom_Active are separate flags, so one can
    /// be true while the other stays null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_VerticalSpaceTop_Active
    {
      get => this.sB_VerticalSpaceTop_ActiveField;
      set => this.sB_VerticalSpaceTop_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_VerticalSpaceBottom_Active
    {
      get => this.sB_VerticalSpaceBottom_ActiveField;
      set => this.sB_VerticalSpaceBottom_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SB_DefaultAngle_Active
    {
      get => this.sB_DefaultAngle_ActiveField;
      set => this.sB_DefaultAngle_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_InfillFeed_Active
    {
      get => this.sG_InfillFeed_ActiveField;
      set => this.sG_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_InfillSpeed_Active
    {
      get => this.sG_InfillSpeed_ActiveField;
      set => this.sG_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_InfillIncrement_Active
    {
      get => this.sG_InfillIncrement_ActiveField;
      set => this.sG_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_InfillOffset_Active
    {
      get => this.sG_InfillOffset_ActiveField;
      set => this.sG_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_InfillRotate_Active
    {
      get => this.sG_InfillRotate_ActiveField;
      set => this.sG_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// SG_EatSupportBase_Active stores its own value. SS_EatSupportBase_Active further down is a
    /// different element with the same suffix.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_EatSupportBase_Active
    {
      get => this.sG_EatSupportBase_ActiveField;
      set => this.sG_EatSupportBase_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SG_Quantity_Active
    {
      get => this.sG_Quantity_ActiveField;
      set => this.sG_Quantity_ActiveField = value;
    }

    /// <summary>
    /// Every SG_ suffix appears again under SS_, but SS_ adds contour, Enlarge, Flood,
    /// EatSupportGrid and the AntiWarpingRing set. A mapping from SS_ to SG_ therefore finds no
    /// partner for those.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_InfillFeed_Active
    {
      get => this.sS_InfillFeed_ActiveField;
      set => this.sS_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_InfillSpeed_Active
    {
      get => this.sS_InfillSpeed_ActiveField;
      set => this.sS_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_InfillIncrement_Active
    {
      get => this.sS_InfillIncrement_ActiveField;
      set => this.sS_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_InfillOffset_Active
    {
      get => this.sS_InfillOffset_ActiveField;
      set => this.sS_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_InfillRotate_Active
    {
      get => this.sS_InfillRotate_ActiveField;
      set => this.sS_InfillRotate_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_PrintContour_Active
    {
      get => this.sS_PrintContour_ActiveField;
      set => this.sS_PrintContour_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_ContourFeed_Active
    {
      get => this.sS_ContourFeed_ActiveField;
      set => this.sS_ContourFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_ContourSpeed_Active
    {
      get => this.sS_ContourSpeed_ActiveField;
      set => this.sS_ContourSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_ContourOffset_Active
    {
      get => this.sS_ContourOffset_ActiveField;
      set => this.sS_ContourOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_Enlarge_Active
    {
      get => this.sS_Enlarge_ActiveField;
      set => this.sS_Enlarge_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_Flood_Active
    {
      get => this.sS_Flood_ActiveField;
      set => this.sS_Flood_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_Quantity_Active
    {
      get => this.sS_Quantity_ActiveField;
      set => this.sS_Quantity_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_EatSupportBase_Active
    {
      get => this.sS_EatSupportBase_ActiveField;
      set => this.sS_EatSupportBase_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_EatSupportGrid_Active
    {
      get => this.sS_EatSupportGrid_ActiveField;
      set => this.sS_EatSupportGrid_ActiveField = value;
    }

    /// <summary>
    /// SS_AntiWarpingRing_Enable_Active has Enable in the middle of its name, not at the start as
    /// in EnableBridge_Active. Only the exact spelling is matched when reading.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_AntiWarpingRing_Enable_Active
    {
      get => this.sS_AntiWarpingRing_Enable_ActiveField;
      set => this.sS_AntiWarpingRing_Enable_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_AntiWarpingRing_Layers_Active
    {
      get => this.sS_AntiWarpingRing_Layers_ActiveField;
      set => this.sS_AntiWarpingRing_Layers_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_AntiWarpingRing_Offset_Active
    {
      get => this.sS_AntiWarpingRing_Offset_ActiveField;
      set => this.sS_AntiWarpingRing_Offset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SS_AntiWarpingRing_Width_Active
    {
      get => this.sS_AntiWarpingRing_Width_ActiveField;
      set => this.sS_AntiWarpingRing_Width_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SBT_InfillFeed_Active
    {
      get => this.sBT_InfillFeed_ActiveField;
      set => this.sBT_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SBT_InfillSpeed_Active
    {
      get => this.sBT_InfillSpeed_ActiveField;
      set => this.sBT_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SBT_InfillIncrement_Active
    {
      get => this.sBT_InfillIncrement_ActiveField;
      set => this.sBT_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SBT_InfillOffset_Active
    {
      get => this.sBT_InfillOffset_ActiveField;
      set => this.sBT_InfillOffset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SBT_InfillRotate_Active
    {
      get => this.sBT_InfillRotate_ActiveField;
      set => this.sBT_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// SBT_Flood_Active ends the SBT_ block. A null here is written as a nil element, just like an
    /// unset SS_Flood_Active.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SBT_Flood_Active
    {
      get => this.sBT_Flood_ActiveField;
      set => this.sBT_Flood_ActiveField = value;
    }

    /// <summary>
    /// EnableBridge_Active comes before the BR_ flags, and no BR_ getter ever consults it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? EnableBridge_Active
    {
      get => this.enableBridge_ActiveField;
      set => this.enableBridge_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_MaxLength_Active
    {
      get => this.bR_MaxLength_ActiveField;
      set => this.bR_MaxLength_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_InfillFeed_Active
    {
      get => this.bR_InfillFeed_ActiveField;
      set => this.bR_InfillFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_InfillSpeed_Active
    {
      get => this.bR_InfillSpeed_ActiveField;
      set => this.bR_InfillSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_InfillIncrement_Active
    {
      get => this.bR_InfillIncrement_ActiveField;
      set => this.bR_InfillIncrement_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_Offset_Active
    {
      get => this.bR_Offset_ActiveField;
      set => this.bR_Offset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_Enlarge_Active
    {
      get => this.bR_Enlarge_ActiveField;
      set => this.bR_Enlarge_ActiveField = value;
    }

    /// <summary>
    /// BR_FanSpeed_Active is declared with the BR_ flags, away from the other FanSpeed flags near
    /// the top. A search by position would miss it; a search by name suffix would not.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BR_FanSpeed_Active
    {
      get => this.bR_FanSpeed_ActiveField;
      set => this.bR_FanSpeed_ActiveField = value;
    }

    /// <summary>
    /// EnableRaft_Active gates no flag: the RB_, R2_, RG_, RS_ and BRM_ properties read and write
    /// their fields whatever it holds.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? EnableRaft_Active
    {
      get => this.enableRaft_ActiveField;
      set => this.enableRaft_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RaftBaseDoubleContour_Active
    {
      get => this.raftBaseDoubleContour_ActiveField;
      set => this.raftBaseDoubleContour_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_Feed_Active
    {
      get => this.rB_Feed_ActiveField;
      set => this.rB_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_Speed_Active
    {
      get => this.rB_Speed_ActiveField;
      set => this.rB_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_Increment_Active
    {
      get => this.rB_Increment_ActiveField;
      set => this.rB_Increment_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_Offsets_Active
    {
      get => this.rB_Offsets_ActiveField;
      set => this.rB_Offsets_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_InfillRotate_Active
    {
      get => this.rB_InfillRotate_ActiveField;
      set => this.rB_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// RB_RG_Enlarge_Active is the only property with both RB and RG in its name, and RG_ has no
    /// Enlarge flag of its own.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_RG_Enlarge_Active
    {
      get => this.rB_RG_Enlarge_ActiveField;
      set => this.rB_RG_Enlarge_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_Height_Active
    {
      get => this.rB_Height_ActiveField;
      set => this.rB_Height_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_CleaningLineLength_Active
    {
      get => this.rB_CleaningLineLength_ActiveField;
      set => this.rB_CleaningLineLength_ActiveField = value;
    }

    /// <summary>
    /// RB_RaftDefaultHeight_Active and RB_Height_Active are separate fields; setting one leaves the
    /// other unchanged.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RB_RaftDefaultHeight_Active
    {
      get => this.rB_RaftDefaultHeight_ActiveField;
      set => this.rB_RaftDefaultHeight_ActiveField = value;
    }

    /// <summary>
    /// R2_ has three flags: Feed, Speed and Quantity. Its element names start with R2 and must
    /// match exactly when read.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R2_Feed_Active
    {
      get => this.r2_Feed_ActiveField;
      set => this.r2_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R2_Speed_Active
    {
      get => this.r2_Speed_ActiveField;
      set => this.r2_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R2_Quantity_Active
    {
      get => this.r2_Quantity_ActiveField;
      set => this.r2_Quantity_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RG_Feed_Active
    {
      get => this.rG_Feed_ActiveField;
      set => this.rG_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RG_Speed_Active
    {
      get => this.rG_Speed_ActiveField;
      set => this.rG_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RG_Increment_Active
    {
      get => this.rG_Increment_ActiveField;
      set => this.rG_Increment_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RG_InfillRotate_Active
    {
      get => this.rG_InfillRotate_ActiveField;
      set => this.rG_InfillRotate_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RG_Quantity_Active
    {
      get => this.rG_Quantity_ActiveField;
      set => this.rG_Quantity_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RS_Feed_Active
    {
      get => this.rS_Feed_ActiveField;
      set => this.rS_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RS_Speed_Active
    {
      get => this.rS_Speed_ActiveField;
      set => this.rS_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RS_Increment_Active
    {
      get => this.rS_Increment_ActiveField;
      set => this.rS_Increment_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RS_InfillRotate_Active
    {
      get => this.rS_InfillRotate_ActiveField;
      set => this.rS_InfillRotate_ActiveField = value;
    }

    /// <summary>
    /// RS_Enlarge_Active sits next to RS_Quantity_Active, and neither depends on the other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RS_Enlarge_Active
    {
      get => this.rS_Enlarge_ActiveField;
      set => this.rS_Enlarge_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? RS_Quantity_Active
    {
      get => this.rS_Quantity_ActiveField;
      set => this.rS_Quantity_ActiveField = value;
    }

    /// <summary>
    /// BRM_Offset_Active is singular while RB_Offsets_Active above is plural, and each name must
    /// match the input exactly.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BRM_Feed_Active
    {
      get => this.bRM_Feed_ActiveField;
      set => this.bRM_Feed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BRM_Speed_Active
    {
      get => this.bRM_Speed_ActiveField;
      set => this.bRM_Speed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BRM_Increment_Active
    {
      get => this.bRM_Increment_ActiveField;
      set => this.bRM_Increment_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BRM_Offset_Active
    {
      get => this.bRM_Offset_ActiveField;
      set => this.bRM_Offset_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? BRM_Quantity_Active
    {
      get => this.bRM_Quantity_ActiveField;
      set => this.bRM_Quantity_ActiveField = value;
    }

    /// <summary>
    /// The R_ properties come next. Their backing fields start with lowercase r_, but the element
    /// names use uppercase R_.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_IdleMoveSpeed_Active
    {
      get => this.r_IdleMoveSpeed_ActiveField;
      set => this.r_IdleMoveSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_MinLength_Active
    {
      get => this.r_MinLength_ActiveField;
      set => this.r_MinLength_ActiveField = value;
    }

    /// <summary>
    /// R_Back_Active and R_BackSpeed_Active form a pair by name only: each can be true, false or
    /// null on its own.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_Back_Active
    {
      get => this.r_Back_ActiveField;
      set => this.r_Back_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_BackSpeed_Active
    {
      get => this.r_BackSpeed_ActiveField;
      set => this.r_BackSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_Forward_Active
    {
      get => this.r_Forward_ActiveField;
      set => this.r_Forward_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForwardSpeed_Active
    {
      get => this.r_ForwardSpeed_ActiveField;
      set => this.r_ForwardSpeed_ActiveField = value;
    }

    /// <summary>
    /// The Support variants of R_Back and R_Forward are separate flags, so the same setting can be
    /// on for one variant and null for the other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_BackSupport_Active
    {
      get => this.r_BackSupport_ActiveField;
      set => this.r_BackSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_BackSupportSpeed_Active
    {
      get => this.r_BackSupportSpeed_ActiveField;
      set => this.r_BackSupportSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForwardSupport_Active
    {
      get => this.r_ForwardSupport_ActiveField;
      set => this.r_ForwardSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForwardSupportSpeed_Active
    {
      get => this.r_ForwardSupportSpeed_ActiveField;
      set => this.r_ForwardSupportSpeed_ActiveField = value;
    }

    /// <summary>
    /// R_LongJump_Active and R_LongJumpAdd_Active are both plain flags; neither is derived from the
    /// other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_LongJump_Active
    {
      get => this.r_LongJump_ActiveField;
      set => this.r_LongJump_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_LongJumpAdd_Active
    {
      get => this.r_LongJumpAdd_ActiveField;
      set => this.r_LongJumpAdd_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForwardIdle_Active
    {
      get => this.r_ForwardIdle_ActiveField;
      set => this.r_ForwardIdle_ActiveField = value;
    }

    /// <summary>
    /// If R_LiftZEnable_Active is false or null, R_LiftZMinLength_Active, R_LiftZHeight_Active and
    /// R_JumpLiftZ_Active keep their values, and their elements are still written.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_LiftZEnable_Active
    {
      get => this.r_LiftZEnable_ActiveField;
      set => this.r_LiftZEnable_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_LiftZMinLength_Active
    {
      get => this.r_LiftZMinLength_ActiveField;
      set => this.r_LiftZMinLength_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_LiftZHeight_Active
    {
      get => this.r_LiftZHeight_ActiveField;
      set => this.r_LiftZHeight_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_JumpLiftZ_Active
    {
      get => this.r_JumpLiftZ_ActiveField;
      set => this.r_JumpLiftZ_ActiveField = value;
    }

    /// <summary>
    /// R_ForwardWasteTower_Active and R_ForwardSupportWasteTower_Active are two elements, and
    /// neither reads ES_WasteTowerEnable_Active.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForwardWasteTower_Active
    {
      get => this.r_ForwardWasteTower_ActiveField;
      set => this.r_ForwardWasteTower_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForwardSupportWasteTower_Active
    {
      get => this.r_ForwardSupportWasteTower_ActiveField;
      set => this.r_ForwardSupportWasteTower_ActiveField = value;
    }

    /// <summary>
    /// R_ForceRetractionOnLayerChange_Active closes the R_ block. Its long name is matched in full,
    /// so a shortened element name in the input is skipped and the flag stays null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? R_ForceRetractionOnLayerChange_Active
    {
      get => this.r_ForceRetractionOnLayerChange_ActiveField;
      set => this.r_ForceRetractionOnLayerChange_ActiveField = value;
    }

    /// <summary>
    /// SeamZigZag_Active and InfillLineStart_Active have no prefix and are independent of every
    /// other flag.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SeamZigZag_Active
    {
      get => this.seamZigZag_ActiveField;
      set => this.seamZigZag_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? InfillLineStart_Active
    {
      get => this.infillLineStart_ActiveField;
      set => this.infillLineStart_ActiveField = value;
    }

    /// <summary>
    /// The ContourEntrance and ContourExit flags mirror each other as Angle, Length and Feed. Each
    /// of the six is its own field and its own element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ContourEntranceAngle_Active
    {
      get => this.contourEntranceAngle_ActiveField;
      set => this.contourEntranceAngle_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ContourEntranceLength_Active
    {
      get => this.contourEntranceLength_ActiveField;
      set => this.contourEntranceLength_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ContourEntranceFeed_Active
    {
      get => this.contourEntranceFeed_ActiveField;
      set => this.contourEntranceFeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ContourExitAngle_Active
    {
      get => this.contourExitAngle_ActiveField;
      set => this.contourExitAngle_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ContourExitLength_Active
    {
      get => this.contourExitLength_ActiveField;
      set => this.contourExitLength_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ContourExitFeed_Active
    {
      get => this.contourExitFeed_ActiveField;
      set => this.contourExitFeed_ActiveField = value;
    }

    /// <summary>
    /// CutInfill_Active stands alone. The six CutContour flags after it pair a main flag with a
    /// Start flag for the plain, Second and Support variants.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutInfill_Active
    {
      get => this.cutInfill_ActiveField;
      set => this.cutInfill_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutContour_Active
    {
      get => this.cutContour_ActiveField;
      set => this.cutContour_ActiveField = value;
    }

    /// <summary>
    /// CutContourStart_Active is independent of CutContour_Active, so a true here while
    /// CutContour_Active is null is a state the class allows.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutContourStart_Active
    {
      get => this.cutContourStart_ActiveField;
      set => this.cutContourStart_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutContourSecond_Active
    {
      get => this.cutContourSecond_ActiveField;
      set => this.cutContourSecond_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutContourSecondStart_Active
    {
      get => this.cutContourSecondStart_ActiveField;
      set => this.cutContourSecondStart_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutContourSupport_Active
    {
      get => this.cutContourSupport_ActiveField;
      set => this.cutContourSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? CutContourSupportStart_Active
    {
      get => this.cutContourSupportStart_ActiveField;
      set => this.cutContourSupportStart_ActiveField = value;
    }

    /// <summary>
    /// ES_SwitchExtruder_Active opens the ES_ block but does not gate any of the ES_ flags after
    /// it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_SwitchExtruder_Active
    {
      get => this.eS_SwitchExtruder_ActiveField;
      set => this.eS_SwitchExtruder_ActiveField = value;
    }

    /// <summary>
    /// The four ES_ExtruderNr flags are separate, so one can be true while the rest are null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ExtruderNrModel_Active
    {
      get => this.eS_ExtruderNrModel_ActiveField;
      set => this.eS_ExtruderNrModel_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ExtruderNrSupport_Active
    {
      get => this.eS_ExtruderNrSupport_ActiveField;
      set => this.eS_ExtruderNrSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ExtruderNrRaftSurface_Active
    {
      get => this.eS_ExtruderNrRaftSurface_ActiveField;
      set => this.eS_ExtruderNrRaftSurface_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ExtruderNrRaft_Active
    {
      get => this.eS_ExtruderNrRaft_ActiveField;
      set => this.eS_ExtruderNrRaft_ActiveField = value;
    }

    /// <summary>
    /// ES_PositionX_Active and ES_PositionY_Active are separate elements, so input that carries
    /// only one leaves the other null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_PositionX_Active
    {
      get => this.eS_PositionX_ActiveField;
      set => this.eS_PositionX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_PositionY_Active
    {
      get => this.eS_PositionY_ActiveField;
      set => this.eS_PositionY_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ToModelPositionX_Active
    {
      get => this.eS_ToModelPositionX_ActiveField;
      set => this.eS_ToModelPositionX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ToModelPositionY_Active
    {
      get => this.eS_ToModelPositionY_ActiveField;
      set => this.eS_ToModelPositionY_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ToSupportPositionX_Active
    {
      get => this.eS_ToSupportPositionX_ActiveField;
      set => this.eS_ToSupportPositionX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ToSupportPositionY_Active
    {
      get => this.eS_ToSupportPositionY_ActiveField;
      set => this.eS_ToSupportPositionY_ActiveField = value;
    }

    /// <summary>
    /// ES_ToModelSlowMoveX_Active and ES_ToSupportSlowMoveX_Active have no Y counterparts, unlike
    /// the Position flags around them.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ToModelSlowMoveX_Active
    {
      get => this.eS_ToModelSlowMoveX_ActiveField;
      set => this.eS_ToModelSlowMoveX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_ToSupportSlowMoveX_Active
    {
      get => this.eS_ToSupportSlowMoveX_ActiveField;
      set => this.eS_ToSupportSlowMoveX_ActiveField = value;
    }

    /// <summary>
    /// The four ES_GarbageAvoiding flags cover Model and Support, each with X and Y, and none is
    /// linked to another.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_GarbageAvoidingToModelPosX_Active
    {
      get => this.eS_GarbageAvoidingToModelPosX_ActiveField;
      set => this.eS_GarbageAvoidingToModelPosX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_GarbageAvoidingToModelPosY_Active
    {
      get => this.eS_GarbageAvoidingToModelPosY_ActiveField;
      set => this.eS_GarbageAvoidingToModelPosY_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_GarbageAvoidingToSupportPosX_Active
    {
      get => this.eS_GarbageAvoidingToSupportPosX_ActiveField;
      set => this.eS_GarbageAvoidingToSupportPosX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_GarbageAvoidingToSupportPosY_Active
    {
      get => this.eS_GarbageAvoidingToSupportPosY_ActiveField;
      set => this.eS_GarbageAvoidingToSupportPosY_ActiveField = value;
    }

    /// <summary>
    /// The ES_RetractionBeforeChange flags come as value-and-Speed pairs for Model and Support, and
    /// so do the ES_PurgeAfterChange flags that follow.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_RetractionBeforeChangeToModel_Active
    {
      get => this.eS_RetractionBeforeChangeToModel_ActiveField;
      set => this.eS_RetractionBeforeChangeToModel_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_RetractionBeforeChangeToModelSpeed_Active
    {
      get => this.eS_RetractionBeforeChangeToModelSpeed_ActiveField;
      set => this.eS_RetractionBeforeChangeToModelSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_RetractionBeforeChangeToSupport_Active
    {
      get => this.eS_RetractionBeforeChangeToSupport_ActiveField;
      set => this.eS_RetractionBeforeChangeToSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_RetractionBeforeChangeToSupportSpeed_Active
    {
      get => this.eS_RetractionBeforeChangeToSupportSpeed_ActiveField;
      set => this.eS_RetractionBeforeChangeToSupportSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_PurgeAfterChangeToModel_Active
    {
      get => this.eS_PurgeAfterChangeToModel_ActiveField;
      set => this.eS_PurgeAfterChangeToModel_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_PurgeAfterChangeToModelSpeed_Active
    {
      get => this.eS_PurgeAfterChangeToModelSpeed_ActiveField;
      set => this.eS_PurgeAfterChangeToModelSpeed_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_PurgeAfterChangeToSupport_Active
    {
      get => this.eS_PurgeAfterChangeToSupport_ActiveField;
      set => this.eS_PurgeAfterChangeToSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_PurgeAfterChangeToSupportSpeed_Active
    {
      get => this.eS_PurgeAfterChangeToSupportSpeed_ActiveField;
      set => this.eS_PurgeAfterChangeToSupportSpeed_ActiveField = value;
    }

    /// <summary>
    /// ES_SleepTimeBeforeBrushing_Active and ES_BrushingTimes_Active are separate, and either can
    /// be null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_SleepTimeBeforeBrushing_Active
    {
      get => this.eS_SleepTimeBeforeBrushing_ActiveField;
      set => this.eS_SleepTimeBeforeBrushing_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_BrushingTimes_Active
    {
      get => this.eS_BrushingTimes_ActiveField;
      set => this.eS_BrushingTimes_ActiveField = value;
    }

    /// <summary>
    /// ES_WasteTowerEnable_Active does not gate ES_CoolingTower_Active or the ES_WasteTower size,
    /// center, offset, speed and feed flags; all of them are written regardless.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerEnable_Active
    {
      get => this.eS_WasteTowerEnable_ActiveField;
      set => this.eS_WasteTowerEnable_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_CoolingTower_Active
    {
      get => this.eS_CoolingTower_ActiveField;
      set => this.eS_CoolingTower_ActiveField = value;
    }

    /// <summary>
    /// ES_WasteTowerSizeX_Active and ES_WasteTowerSizeY_Active split X and Y into separate flags,
    /// as does the Center pair below.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerSizeX_Active
    {
      get => this.eS_WasteTowerSizeX_ActiveField;
      set => this.eS_WasteTowerSizeX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerSizeY_Active
    {
      get => this.eS_WasteTowerSizeY_ActiveField;
      set => this.eS_WasteTowerSizeY_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerCenterX_Active
    {
      get => this.eS_WasteTowerCenterX_ActiveField;
      set => this.eS_WasteTowerCenterX_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerCenterY_Active
    {
      get => this.eS_WasteTowerCenterY_ActiveField;
      set => this.eS_WasteTowerCenterY_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerOffset_Active
    {
      get => this.eS_WasteTowerOffset_ActiveField;
      set => this.eS_WasteTowerOffset_ActiveField = value;
    }

    /// <summary>
    /// The waste tower Speed and Feed flags come in Model and Support variants, four elements in
    /// all.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerSpeedModel_Active
    {
      get => this.eS_WasteTowerSpeedModel_ActiveField;
      set => this.eS_WasteTowerSpeedModel_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerSpeedSupport_Active
    {
      get => this.eS_WasteTowerSpeedSupport_ActiveField;
      set => this.eS_WasteTowerSpeedSupport_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerFeedModel_Active
    {
      get => this.eS_WasteTowerFeedModel_ActiveField;
      set => this.eS_WasteTowerFeedModel_ActiveField = value;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_WasteTowerFeedSupport_Active
    {
      get => this.eS_WasteTowerFeedSupport_ActiveField;
      set => this.eS_WasteTowerFeedSupport_ActiveField = value;
    }

    /// <summary>
    /// ES_SupportOffsetZ_Active is the last ES_ flag, and it has no X or Y partner.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? ES_SupportOffsetZ_Active
    {
      get => this.eS_SupportOffsetZ_ActiveField;
      set => this.eS_SupportOffsetZ_ActiveField = value;
    }

    /// <summary>
    /// SliceThickness_Active stays null until it is set or read from an element whose text is a
    /// valid boolean.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? SliceThickness_Active
    {
      get => this.sliceThickness_ActiveField;
      set => this.sliceThickness_ActiveField = value;
    }

    /// <summary>
    /// NozzleDiameter_Active, like SliceThickness_Active, has no prefix, so code that groups flags
    /// by prefix has to handle both separately.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? NozzleDiameter_Active
    {
      get => this.nozzleDiameter_ActiveField;
      set => this.nozzleDiameter_ActiveField = value;
    }
  }
}
