/*
 * Names the roles a printed path can take, each backed by a fixed byte code so a role can be
 * stored or read as a single byte. The order of declaration carries no meaning; only the explicit
 * numbers do.
 */
using System;

namespace Printing.Paths;

/// <summary>
/// Every value is distinct, so converting a known byte back gives exactly one name; bytes with no
/// member, such as 26 or 62, still cast to this type but have no name.
/// </summary>
public enum ExtrusionRole : byte
{
    /// <summary>
    /// Being zero, this is what an unset field or default(ExtrusionRole) holds, not Unknown.
    /// </summary>
    ModelContour = 0,
    ModelContourOut = 36,
    ModelContourBottom = 38,
    ModelContourBridge = 55,
    OneLineContour = 51,
    OneLineContourBottom = 52,
    OneLineContourFirstLayer = 53,
    OneLineContourOut = 54,
    VisibleDefTopInfill = 45,
    VisibleDefBottomInfill = 46,
    ModelInvisibleContour = 2,
    ModelInvisibleContourOut = 37,
    ModelInvisibleContourBottom = 39,
    ModelInvisibleContourBridge = 56,
    InvisibleInfill = 3,
    SupportContour = 4,
    SupportInfill = 5,
    SupportInterfaceContour = 6,
    SupportInterfaceInfill = 7,
    SupportInterfaceSmall = 61,
    SupportSmallContour = 8,
    SupportSmallInfill = 9,
    Raft = 10,
    RaftBottom = 11,
    RaftGrid = 12,
    RaftInterface = 13,
    VisibleTopInfill = 14,
    VisibleBottomInfill = 15,
    VisibleDefBottomContour = 16,
    ModelContourEntrance = 20,
    ModelContourBottomEntrance = 50,
    ModelContourExit = 21,
    FirstLayerModelContour = 22,
    FirstLayerModelFill = 23,
    FirstLayerSupportBase = 24,
    FirstLayerSupportInterface = 40,
    FirstLayerSupportSmall = 41,
    BridgeInfill = 25,
    VisibleSmallInfill = 27,
    VisibleSmallTopInfill = 33,
    VisibleSmallConnector = 59,
    VisibleSmallTopConnector = 60,
    VisibleSmallBottomInfill = 35,
    VisibleSmallBridgeInfill = 58,
    VisibleSmallBridgeWideInfill = 63,
    VisibleSmallInfillError = 49,
    WasteTowerModel = 29,
    WasteTowerSupport = 30,
    WasteTowerRaft = 31,
    SupportBottomContour = 57,
    SupportBottomInfill = 32,
    Brim = 34,
    /// <summary>
    /// Codes from 223 upward sit apart from the low range, which stops at 63.
    /// </summary>
    Seam = 223,
    Pause = 224,
    RetractionSupportBack = 233,
    RetractionSupportForward = 234,
    RetractionModelBack = 243,
    RetractionModelForward = 244,
    JumpPath = 251,
    Jump = 252,
    RetractionBack = 253,
    RetractionForward = 254,
    /// <summary>
    /// 255 is the largest byte, so no member can be numbered above it.
    /// </summary>
    Unknown = 255,

    /// <summary>
    /// Obsolete members keep their codes so those stored bytes still resolve to a name.
    /// </summary>
    [Obsolete("Use only for support old zcodex version")]
    VisibleSmallInfillOld = 44,

    [Obsolete("Use only for support old zcodex version")]
    VisibleSmallTopInfillOld = 47,

    [Obsolete("Use only for support old zcodex version")]
    VisibleSmallBottomInfillOld = 48,

    [Obsolete("Use only for support old zcodex version")]
    VisibleSmallContour = 28,

    [Obsolete("Use only for support old zcodex version")]
    VisibleTopInfillContour = 17,

    [Obsolete("Use only for support old zcodex version")]
    VisibleBottomInfillContour = 18,

    [Obsolete("Use only for support old zcodex version")]
    InvisibleInfillContour = 19,

    [Obsolete("Use only for support old zcodex version")]
    VisibleInfill = 1,

    [Obsolete("Use only for support old zcodex version")]
    ModelContourStart = 42,

    [Obsolete("Use only for support old zcodex version")]
    ModelContourStartBottom = 43
}
