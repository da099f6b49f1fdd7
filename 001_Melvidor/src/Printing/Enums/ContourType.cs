using System;

namespace Printing.Enums
{
    /// <summary>
    /// The place of the modeling telegram.
    /// </summary>
    public enum ContourType : byte
	{
		/// <summary>
		/// Zero is also the default for an unset byte, so an unset contour reads as ModelContour.
		/// </summary>
		ModelContour                   = 0x00,

		/// <summary>
		/// Visible model contours take the 0x24 to 0x27 and 0x37 to 0x38 codes; each has an
		/// invisible twin one code higher.
		/// </summary>
		ModelContourOut = 0x24,

		ModelContourBottom = 0x26,

		ModelContourBridge = 0x37,

		/// <summary>
		/// One-line contours take codes 0x33 to 0x36.
		/// </summary>
		OneLineContour = 0x33,

		OneLineContourBottom = 0x34,

		OneLineContourFirstLayer = 0x35,

		OneLineContourOut = 0x36,
		
		/// <summary>
		/// Telegram for sparse infill rendering
		/// </summary>
		VisibleDefTopInfill = 0x2D,

		/// <summary>
		/// Telegram for sparse infill rendering
		/// </summary>
		VisibleDefBottomInfill = 0x2E,
		
		/// <summary>
		/// Invisible variants count as model material, like the visible ones.
		/// </summary>
		ModelInvisibleContour          = 0x02, // ->model material
		ModelInvisibleContourOut       = 0x25, // ->model material
		ModelInvisibleContourBottom    = 0x27, // ->model material
		ModelInvisibleContourBridge    = 0x38, // ->model material

		InvisibleInfill                = 0x03, // ->model material

		/// <summary>
		/// Codes 0x04 to 0x0D are all support material.
		/// </summary>
		SupportContour                 = 0x04, // ->support material
		SupportInfill                  = 0x05, // ->support material

		SupportInterfaceContour        = 0x06, // ->support material
		/// <summary>
		/// Counted as regular infill in StudioAssemble; its width and density come from the regular
		/// infill settings.
		/// </summary>
		SupportInterfaceInfill         = 0x07, // ->support material, in StudioAssemble is calculating as regular infill, value for GCodeGenerator from infill line width and regular infill density
		SupportInterfaceSmall          = 0x3D, // ->support material, in StudioAssemble is calculating as regular infill, value for GCodeGenerator from infill line width and regular infill density

		SupportSmallContour            = 0x08, // ->support material
		SupportSmallInfill             = 0x09, // ->support material

		Raft                           = 0x0A, // ->support material
		RaftBottom                     = 0x0B, // ->support material
		RaftGrid                       = 0x0C, // ->support material
		RaftInterface                  = 0x0D, // ->support material

		VisibleTopInfill               = 0x0E, // ->model material
		VisibleBottomInfill            = 0x0F, // ->model material, in StudioAssemble is calculating as regular infill, value for GCodeGenerator from infill line width and regular infill density
		/// <summary>
		/// No material is noted for this code.
		/// </summary>
		VisibleDefBottomContour        = 0x10,

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleTopInfillContour        = 0x11, // ->model material

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleBottomInfillContour     = 0x12, // ->model material

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		InvisibleInfillContour         = 0x13, // ->model material

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleInfill                  = 0x01, // ->model material

		/// <summary>
		/// Entrance and exit codes mark where a contour is entered and left.
		/// </summary>
		ModelContourEntrance           = 0x14,
		ModelContourBottomEntrance     = 0x32,
		ModelContourExit               = 0x15,

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		ModelContourStart              = 0x2A,

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		ModelContourStartBottom        = 0x2B,

		/// <summary>
		/// First-layer codes 0x16 to 0x18 and 0x28 to 0x29 are split between model and support
		/// material.
		/// </summary>
		FirstLayerModelContour         = 0x16, // ->model material
		FirstLayerModelFill            = 0x17, // ->model material
		FirstLayerSupportBase          = 0x18, // ->support material
		FirstLayerSupportInterface     = 0x28, // ->support material
		FirstLayerSupportSmall         = 0x29, // ->support material

		/// <summary>
		/// Counted as regular infill in StudioAssemble.
		/// </summary>
		BridgeInfill                   = 0x19, // ->model material, in StudioAssemble marked as regular infill

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleSmallContour            = 0x1C, // -> model material

		VisibleSmallInfill             = 0x1B, // ->model material

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleSmallInfillOld          = 0x2C, // ->model material

		VisibleSmallTopInfill          = 0x21, // -> model material

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleSmallTopInfillOld       = 0x2F, // ->model material

		/// <summary>
		/// Model material in its own note, yet counted as support small connector in
		/// StudioAssemble.
		/// </summary>
		VisibleSmallConnector          = 0x3B, // ->model material, in StudioAssemble is marked as support small connector
		VisibleSmallTopConnector       = 0x3C, // -> model material

		VisibleSmallBottomInfill       = 0x23, // ->model material)

		/// This is given for use with support for an old version of ZCodex.
		[Obsolete("Use only for support old zcodex version")]
		VisibleSmallBottomInfillOld    = 0x30, // ->model material

		VisibleSmallBridgeInfill       = 0x3A, // ->model material
		VisibleSmallBridgeWideInfill   = 0x3F, // ->model material

		/// <summary>
		/// Model material code kept apart from the other small infill codes.
		/// </summary>
		VisibleSmallInfillError        = 0x31, // ->model material

		/// <summary>
		/// Waste tower codes 0x1D to 0x1F; the model part uses model material and the rest use
		/// support.
		/// </summary>
		WasteTowerModel                = 0x1D, // ->model material
		WasteTowerSupport              = 0x1E, // ->support material
		WasteTowerRaft                 = 0x1F, // ->support material

		SupportBottomContour = 0x39, // ->support material
		SupportBottomInfill  = 0x20, // ->support material

		Brim                           = 0x22, // ->model material

		/// <summary>
		/// Skipped when ZCodeGenerator is used.
		/// </summary>
		Seam                           = 0xDF, // >>if ZCodeGenerator is used, this telegram will be skipped 
   
		/// <summary>
		/// Codes from 0xE0 up are control telegrams, not extrusion.
		/// </summary>
		Pause                          = 0xE0,
		RetractionSupportBack          = 0xE9,
		RetractionSupportForward       = 0xEA,
		RetractionModelBack            = 0xF3,
		RetractionModelForward         = 0xF4,
		
		/// <summary>
		/// Skipped when ZCodeGenerator is used.
		/// </summary>
		JumpPath                       = 0xFB, // >>if ZCodeGenerator is used, this telegram will be skipped 
		/// <summary>
		/// Makes up for extrusion that happens outside the layer's model contour.
		/// </summary>
		Jump                           = 0xFC, // >> This telegram is used to compensate for the extrusion which happens outside the outline of the layer model contour.
		RetractionBack                 = 0xFD,
		RetractionForward              = 0xFE,
		/// <summary>
		/// Highest byte value; skipped by GCodeGenerator.
		/// </summary>
		Unknown                        = 0xFF, // >>skip for GCodeGenerator
	}
}
