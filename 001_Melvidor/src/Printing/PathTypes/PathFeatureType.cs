namespace Printing.PathTypes;

/// <summary>
/// Byte-sized codes that classify toolpath segments. Extrusion features are numbered implicitly
/// from 0 to 33, and movement and control codes sit high in the byte range.
/// </summary>
public enum PathFeatureType : byte
{
	ModelContour,
	VisibleInfill,
	ModelInvisibleContour,
	InvisibleInfill,
	SupportContour,
	SupportInfill,
	SupportInterfaceContour,
	SupportInterfaceInfill,
	SupportSmallContour,
	SupportSmallInfill,
	Raft,
	RaftBottom,
	RaftBottomSmall,
	RaftInterface,
	VisibleTopInfill,
	VisibleBottomInfill,
	VisibleInfillContour,
	VisibleTopInfillContour,
	VisibleBottomInfillContour,
	InvisibleInfillContour,
	ModelContourEntrance,
	ModelContourExit,
	FirstLayerModelContour,
	FirstLayerModelFill,
	FirstLayerSupport,
	BridgeInfill,
	BridgeInfillContour,
	VisibleSmallInfill,
	VisibleSmallContour,
	WasteTowerModel,
	WasteTowerSupport,
	WasteTowerRaft,
	SupportBottomInfill,
	VisibleSmallTopInfill,
	/// <summary>
	/// Implicit members continue from the previous explicit value, so RetractionSupportForward is
	/// 0xEA.
	/// </summary>
	Seam = 0xDF,
	Pause = 0xE0,
	RetractionSupportBack = 0xE9,
	RetractionSupportForward,
	RetractionModelBack = 0xF3,
	RetractionModelForward,
	JumpPath = 0xFB,
	Jump,
	RetractionBack,
	RetractionForward,
	/// <summary>
	/// Unknown lands on 0xFF, the byte maximum, so any member added after it would not compile.
	/// </summary>
	Unknown
}
