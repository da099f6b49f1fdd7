/*
 * Holds one print job's settings as a serializable set of values: model and material, quality,
 * support and offsets, fan, infill, surface layers, raft, brim, first layer, temperatures,
 * retraction, speed and flow. Every property only reads or writes its backing field, with no
 * validation, clamping or conversion, so any value the type allows passes through unchanged. The
 * one piece of logic is the [OnDeserialized] callback at the end. After a serializer that honors
 * that attribute has filled the fields, it replaces nulls in four raft settings with defaults, so
 * input that lacks them still reads back with usable raft values.
 */
using System;
using System.Runtime.Serialization;

namespace Melvidor.Classic.Printers.JsonSerializationClasses
{
	[Serializable]
	public class PrintSettingsToJson
	{
		private string model;
		/// <summary>
		/// A byte rather than a bool, so any value from 0 to 255 is stored; nothing here limits it
		/// to 0 or 1.
		/// </summary>
		private byte isAdvanced;
		private string materialGroup;
		private string material;
		private bool optimizeSupport;
		private string quality;
		private float offsetsOuterContours;
		private float offsetsInnerContours;
		private bool randomSeam;
		private bool supportLite;
		private bool bridges;
		private bool automaticSupport;
		private bool offset;
		private float xyGap;
		private int zGap;
		private float spacing;
		private bool automaticFanSpeedEnabled;
		/// <summary>
		/// FanSpeed, Infill and InfillDensity are bytes, so their range is 0 to 255 by type alone;
		/// no narrower range is enforced here.
		/// </summary>
		private byte fanSpeed;
		private byte infill;
		private int infillPattern;
		private byte infillDensity;
		private int perimeterCount;
		/// <summary>
		/// Nozzle diameter, printing profile, layer thickness, the surface layer counts and the
		/// angle are strings, so their format is whatever the writer supplied and no parsing
		/// happens in this class.
		/// </summary>
		private string nozzleDiameter;
		private string printingProfile;
		private string layerThickness;
		private string surfaceLayersTop;
		private string surfaceLayersBottom;
		/// <summary>
		/// These four bounds are stored independently of each other and of the string counts above;
		/// nothing checks that a min is at most its max.
		/// </summary>
		private int surfaceLayersTopMin;
		private int surfaceLayersTopMax;
		private int surfaceLayersBottomMin;
		private int surfaceLayersBottomMax;
		private string angle;
		private bool printBottom;
		private bool shellSpiral;
		private string supportMaterialId;

		/// <summary>
		/// The initializer turns the raft on for a newly constructed object. This field and the
		/// nullable density, speed and flow fields below can still become null through a setter or
		/// through deserialization, which the callback undoes.
		/// </summary>
		private bool? raftEnabled = true;
		private int raftLayers;
		/// <summary>
		/// This is nullable like the raft fields around it, but the callback never defaults it, so
		/// a missing gap stays null and readers must handle that.
		/// </summary>
		private float? raftPlatformGap;
		private int? raftDensity;
		private int? raftPrintSpeed;
		private int? raftFlowRatio;
		private float modelLift;
		private float brimOffset;
		private int brimWidth;
		private int firstLayerDensity;
		private int firstLayerPrintSpeed;
		private int firstLayerFlowRatio;
		/// <summary>
		/// Temperatures, top and bottom infill and retraction speed are unsigned, so they can never
		/// hold a negative value.
		/// </summary>
		private uint extruderTemperature;
		private uint platformTemperature;
		private uint topInfill;
		private uint bottomInfill;
		private float retractionDistance;
		private uint retractionSpeed;
		private int printSpeed;
		private int flowRatio;
		private float firstLayerGap;

		public string Model
		{
			get { return model; }
			set
			{
				model = value;
			}
		}

		public byte IsAdvanced
		{
			get { return isAdvanced; }
			set
			{
				isAdvanced = value;
			}
		}

		public string MaterialGroup
		{
			get { return materialGroup; }
			set
			{
				materialGroup = value;
			}
		}

		public string Material
		{
			get { return material; }
			set
			{
				material = value;
			}
		}

		public bool OptimizeSupport
		{
			get { return optimizeSupport; }
			set
			{
				optimizeSupport = value;
			}
		}

		public string Quality
		{
			get { return quality; }
			set
			{
				quality = value;
			}
		}

		public float OffsetsOuterContours
		{
			get { return offsetsOuterContours; }
			set
			{
				offsetsOuterContours = value;
			}
		}

		public float OffsetsInnerContours
		{
			get { return offsetsInnerContours; }
			set
			{
				offsetsInnerContours = value;
			}
		}

		public bool RandomSeam
		{
			get { return randomSeam; }
			set
			{
				randomSeam = value;
			}
		}

		public bool SupportLite
		{
			get { return supportLite; }
			set
			{
				supportLite = value;
			}
		}

		public bool Bridges
		{
			get { return bridges; }
			set
			{
				bridges = value;
			}
		}

		public bool AutomaticSupport
		{
			get { return automaticSupport; }
			set
			{
				automaticSupport = value;
			}
		}

		public bool Offset
		{
			get { return offset; }
			set
			{
				offset = value;
			}
		}

		public float XyGap
		{
			get { return xyGap; }
			set
			{
				xyGap = value;
			}
		}

		public int ZGap
		{
			get { return zGap; }
			set
			{
				zGap = value;
			}
		}

		public float Spacing
		{
			get { return spacing; }
			set
			{
				spacing = value;
			}
		}

		public bool AutomaticFanSpeedEnabled
		{
			get { return automaticFanSpeedEnabled; }
			set
			{
				automaticFanSpeedEnabled = value;
			}
		}

		public byte FanSpeed
		{
			get { return fanSpeed; }
			set
			{
				fanSpeed = value;
			}
		}

		public byte Infill
		{
			get { return infill; }
			set
			{
				infill = value;
			}
		}

		public int InfillPattern
		{
			get { return infillPattern; }
			set
			{
				infillPattern = value;
			}
		}

		public byte InfillDensity
		{
			get { return infillDensity; }
			set
			{
				infillDensity = value;
			}
		}

		public int PerimeterCount
		{
			get { return perimeterCount; }
			set
			{
				perimeterCount = value;
			}
		}

		public string NozzleDiameter
		{
			get { return nozzleDiameter; }
			set
			{
				nozzleDiameter = value;
			}
		}

		public string PrintingProfile
		{
			get { return printingProfile; }
			set
			{
				printingProfile = value;
			}
		}

		public string LayerThickness
		{
			get { return layerThickness; }
			set
			{
				layerThickness = value;
			}
		}

		public string SurfaceLayersTop
		{
			get { return surfaceLayersTop; }
			set
			{
				surfaceLayersTop = value;
			}
		}

		public string SurfaceLayersBottom
		{
			get { return surfaceLayersBottom; }
			set
			{
				surfaceLayersBottom = value;
			}
		}

		public int SurfaceLayersTopMin
		{
			get { return surfaceLayersTopMin; }
			set
			{
				surfaceLayersTopMin = value;
			}
		}

		public int SurfaceLayersTopMax
		{
			get { return surfaceLayersTopMax; }
			set
			{
				surfaceLayersTopMax = value;
			}
		}

		public int SurfaceLayersBottomMin
		{
			get { return surfaceLayersBottomMin; }
			set
			{
				surfaceLayersBottomMin = value;
			}
		}

		public int SurfaceLayersBottomMax
		{
			get { return surfaceLayersBottomMax; }
			set
			{
				surfaceLayersBottomMax = value;
			}
		}

		public string Angle
		{
			get { return angle; }
			set
			{
				angle = value;
			}
		}

		public bool PrintBottom
		{
			get { return printBottom; }
			set
			{
				printBottom = value;
			}
		}

		public bool ShellSpiral
		{
			get { return shellSpiral; }
			set
			{
				shellSpiral = value;
			}
		}

		public string SupportMaterialId
		{
			get { return supportMaterialId; }
			set
			{
				supportMaterialId = value;
			}
		}

		/// <summary>
		/// Accepts null. The value is only normalized to true after deserialization, not when it is
		/// set.
		/// </summary>
		public bool? RaftEnabled
		{
			get { return raftEnabled; }
			set
			{
				raftEnabled = value;
			}
		}

		public int RaftLayers
		{
			get { return raftLayers; }
			set
			{
				raftLayers = value;
			}
		}

		public float? RaftPlatformGap
		{
			get { return raftPlatformGap; }
			set
			{
				raftPlatformGap = value;
			}
		}

		public int? RaftDensity
		{
			get { return raftDensity; }
			set
			{
				raftDensity = value;
			}
		}

		public int? RaftPrintSpeed
		{
			get { return raftPrintSpeed; }
			set
			{
				raftPrintSpeed = value;
			}
		}

		public int? RaftFlowRatio
		{
			get { return raftFlowRatio; }
			set
			{
				raftFlowRatio = value;
			}
		}

		public float ModelLift
		{
			get { return modelLift; }
			set
			{
				modelLift = value;
			}
		}

		public float BrimOffset
		{
			get { return brimOffset; }
			set
			{
				brimOffset = value;
			}
		}

		public int BrimWidth
		{
			get { return brimWidth; }
			set
			{
				brimWidth = value;
			}
		}

		public int FirstLayerDensity
		{
			get { return firstLayerDensity; }
			set
			{
				firstLayerDensity = value;
			}
		}

		public int FirstLayerPrintSpeed
		{
			get { return firstLayerPrintSpeed; }
			set
			{
				firstLayerPrintSpeed = value;
			}
		}

		public int FirstLayerFlowRatio
		{
			get { return firstLayerFlowRatio; }
			set
			{
				firstLayerFlowRatio = value;
			}
		}

		public uint ExtruderTemperature
		{
			get { return extruderTemperature; }
			set
			{
				extruderTemperature = value;
			}
		}

		public uint PlatformTemperature
		{
			get { return platformTemperature; }
			set
			{
				platformTemperature = value;
			}
		}

		public uint TopInfill
		{
			get { return topInfill; }
			set
			{
				topInfill = value;
			}
		}

		public uint BottomInfill
		{
			get { return bottomInfill; }
			set
			{
				bottomInfill = value;
			}
		}

		public float RetractionDistance
		{
			get { return retractionDistance; }
			set
			{
				retractionDistance = value;
			}
		}

		public uint RetractionSpeed
		{
			get { return retractionSpeed; }
			set
			{
				retractionSpeed = value;
			}
		}

		/// <summary>
		/// PrintSpeed and FlowRatio are non-nullable and get no default in the callback, so when
		/// nothing sets them they keep the int default of 0, unlike the raft speed and flow.
		/// </summary>
		public int PrintSpeed
		{
			get { return printSpeed; }
			set
			{
				printSpeed = value;
			}
		}

		public int FlowRatio
		{
			get { return flowRatio; }
			set
			{
				flowRatio = value;
			}
		}

		public float FirstLayerGap
		{
			get { return firstLayerGap; }
			set
			{
				firstLayerGap = value;
			}
		}

		/// <summary>
		/// Runs once the serializer has filled the object. Each check replaces only null, so any
		/// explicit value, including false or 0, is kept. For example, input with raftEnabled false
		/// and no raftDensity ends with RaftEnabled false and RaftDensity 100, while
		/// RaftPlatformGap is left as read.
		/// </summary>
		[OnDeserialized()]
		internal void OnDeserializedMethod(StreamingContext context)
		{
			// Covers input where raftEnabled is missing or null. A serializer that skips
			// constructors would otherwise leave it null despite the field initializer.
			if (RaftEnabled == null)
				RaftEnabled = true;
			if (RaftDensity == null)
				RaftDensity = 100;
			if (RaftPrintSpeed == null)
				RaftPrintSpeed = 100;
			if (RaftFlowRatio == null)
				RaftFlowRatio = 100;
		}
	}
}
