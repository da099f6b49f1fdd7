/*
 * Holds resin print settings as a flat record: every property reads and writes its own private
 * field, with no checks. The class is marked serializable and has an OnDeserialized hook, so a
 * serializer that honors those attributes fills the fields first and then calls
 * OnDeserializedMethod. That hook replaces a missing list, and nulls in most nullable fields, with
 * fixed defaults. Non-nullable fields and the strings get no such step and keep whatever the data
 * or the type default gives them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melvidor.Configuration;

namespace Melvidor.Printers.JsonSerializationClasses
{
	/// <summary>
	/// The Serializable attribute, together with the OnDeserialized hook further down, is what lets
	/// deserialization fill absent values after the fields are read.
	/// </summary>
	[Serializable]
	public class ResinPrintSettingsToJson
	{
		/// <summary>
		/// This is a byte rather than a bool, so any value from 0 to 255 is stored as given.
		/// </summary>
		public byte IsAdvanced
		{
			get
			{
				return this.isAdvanced;
			}
			set
			{
				this.isAdvanced = value;
			}
		}

		public string PrintingProfile
		{
			get
			{
				return this.printingProfile;
			}
			set
			{
				this.printingProfile = value;
			}
		}

		public string MaterialGroup
		{
			get
			{
				return this.materialGroup;
			}
			set
			{
				this.materialGroup = value;
			}
		}

		public string NozzleDiameter
		{
			get
			{
				return this.nozzleDiameter;
			}
			set
			{
				this.nozzleDiameter = value;
			}
		}

		public string LayerThickness
		{
			get
			{
				return this.layerThickness;
			}
			set
			{
				this.layerThickness = value;
			}
		}

		/// <summary>
		/// The raft and lift values are plain fields with no range checks, and deserialization
		/// never defaults them.
		/// </summary>
		public bool EnableRaft
		{
			get
			{
				return this.enableRaft;
			}
			set
			{
				this.enableRaft = value;
			}
		}

		public float RaftHeight
		{
			get
			{
				return this.raftHeight;
			}
			set
			{
				this.raftHeight = value;
			}
		}

		public float RaftOffset
		{
			get
			{
				return this.raftOffset;
			}
			set
			{
				this.raftOffset = value;
			}
		}

		public bool ShouldLiftModel
		{
			get
			{
				return this.shouldLiftModel;
			}
			set
			{
				this.shouldLiftModel = value;
			}
		}

		public float LiftModelHeight
		{
			get
			{
				return this.liftModelHeight;
			}
			set
			{
				this.liftModelHeight = value;
			}
		}

		public bool EnableCrossSupport
		{
			get
			{
				return this.enableCrossSupport;
			}
			set
			{
				this.enableCrossSupport = value;
			}
		}

		public int LayerDisplayTime
		{
			get
			{
				return this.layerDisplayTime;
			}
			set
			{
				this.layerDisplayTime = value;
			}
		}

		/// <summary>
		/// The setter keeps the list reference it is given. An instance built with new starts with
		/// null here, and only deserialization swaps that null for an empty list.
		/// </summary>
		public List<LayerThicknessDisplayTime> LayerThicknessesDisplayTime
		{
			get
			{
				return this.layerThicknessesDisplayTime;
			}
			set
			{
				this.layerThicknessesDisplayTime = value;
			}
		}

		public int LayerBlankingTime
		{
			get
			{
				return this.layerBlankingTime;
			}
			set
			{
				this.layerBlankingTime = value;
			}
		}

		/// <summary>
		/// This delay stays null on an instance built in code and becomes 0 only when
		/// deserialization finds it null.
		/// </summary>
		public int? DelayAfterMoveDown
		{
			get
			{
				return this.delayAfterMoveDown;
			}
			set
			{
				this.delayAfterMoveDown = value;
			}
		}

		public int? DelayMoveCompensation
		{
			get
			{
				return this.delayMoveCompensation;
			}
			set
			{
				this.delayMoveCompensation = value;
			}
		}

		public int BottomLayerDisplayTime
		{
			get
			{
				return this.bottomLayerDisplayTime;
			}
			set
			{
				this.bottomLayerDisplayTime = value;
			}
		}

		public int BottomLayersCount
		{
			get
			{
				return this.bottomLayersCount;
			}
			set
			{
				this.bottomLayersCount = value;
			}
		}

		public int? BottomLinearTransitionNumber
		{
			get
			{
				return this.bottomLinearTransitionNumber;
			}
			set
			{
				this.bottomLinearTransitionNumber = value;
			}
		}

		/// <summary>
		/// When the data has no light intensity, deserialization sets it to 0f.
		/// </summary>
		public float? LightIntensity
		{
			get
			{
				return this.lightIntensity;
			}
			set
			{
				this.lightIntensity = value;
			}
		}

		public bool EnableSupportAdditionalDisplayTime
		{
			get
			{
				return this.enableSupportAdditionalDisplayTime;
			}
			set
			{
				this.enableSupportAdditionalDisplayTime = value;
			}
		}

		public int AdditionalSupportDisplayTime
		{
			get
			{
				return this.additionalSupportDisplayTime;
			}
			set
			{
				this.additionalSupportDisplayTime = value;
			}
		}

		/// <summary>
		/// The base Z lift values are non-nullable doubles and default to 0.0 by type. Their fast
		/// counterparts are nullable and are defaulted by the deserialization hook.
		/// </summary>
		public double ZLiftDistance
		{
			get
			{
				return this.zLiftDistance;
			}
			set
			{
				this.zLiftDistance = value;
			}
		}

		public double ZLiftFeedRate
		{
			get
			{
				return this.zLiftFeedRate;
			}
			set
			{
				this.zLiftFeedRate = value;
			}
		}

		/// <summary>
		/// FastZLiftDistance and the three fast Z lift values after it each fall back to 0.0 when
		/// null after deserialization.
		/// </summary>
		public double? FastZLiftDistance
		{
			get
			{
				return this.fastZLiftDistance;
			}
			set
			{
				this.fastZLiftDistance = value;
			}
		}

		public double? FastZLiftFeedRate
		{
			get
			{
				return this.fastZLiftFeedRate;
			}
			set
			{
				this.fastZLiftFeedRate = value;
			}
		}

		public double? FastZLiftRetractDistance
		{
			get
			{
				return this.fastZLiftRetractDistance;
			}
			set
			{
				this.fastZLiftRetractDistance = value;
			}
		}

		public double? FastZLiftRetractRate
		{
			get
			{
				return this.fastZLiftRetractRate;
			}
			set
			{
				this.fastZLiftRetractRate = value;
			}
		}

		public double ZLiftRetractRate
		{
			get
			{
				return this.zLiftRetractRate;
			}
			set
			{
				this.zLiftRetractRate = value;
			}
		}

		/// <summary>
		/// The wiper settings are nullable so that data without them can still be read; the hook
		/// fills in false, 1 and 0.
		/// </summary>
		public bool? EnableWiper
		{
			get
			{
				return this.enableWiper;
			}
			set
			{
				this.enableWiper = value;
			}
		}

		public int? WiperEveryNLayer
		{
			get
			{
				return this.wiperEveryNLayer;
			}
			set
			{
				this.wiperEveryNLayer = value;
			}
		}

		public int? WiperSpeed
		{
			get
			{
				return this.wiperSpeed;
			}
			set
			{
				this.wiperSpeed = value;
			}
		}

		/// <summary>
		/// AntiAliasing and AntiAliasingLevel are defaulted separately, so a missing level becomes
		/// 4 even when anti-aliasing is false.
		/// </summary>
		public bool? AntiAliasing
		{
			get
			{
				return this.antiAliasing;
			}
			set
			{
				this.antiAliasing = value;
			}
		}

		public int? AntiAliasingLevel
		{
			get
			{
				return this.antiAliasingLevel;
			}
			set
			{
				this.antiAliasingLevel = value;
			}
		}

		public int? XCorrection
		{
			get
			{
				return this.xCorrection;
			}
			set
			{
				this.xCorrection = value;
			}
		}

		public int? YCorrection
		{
			get
			{
				return this.yCorrection;
			}
			set
			{
				this.yCorrection = value;
			}
		}

		/// <summary>
		/// The hollow and infill settings default to false, 2f and 50 when absent from the data.
		/// </summary>
		public bool? EnableHollow
		{
			get
			{
				return this.enableHollow;
			}
			set
			{
				this.enableHollow = value;
			}
		}

		public float? HollowThickness
		{
			get
			{
				return this.hollowThickness;
			}
			set
			{
				this.hollowThickness = value;
			}
		}

		public int? InfillDensity
		{
			get
			{
				return this.infillDensity;
			}
			set
			{
				this.infillDensity = value;
			}
		}

		public int? SlicingQuality
		{
			get
			{
				return this.slicingQuality;
			}
			set
			{
				this.slicingQuality = value;
			}
		}

		/// <summary>
		/// Runs after the serializer has set the fields. Each check stands alone, so their order
		/// does not matter. Only a null is replaced: a value that was read, even 0 or false, is
		/// kept. The strings and non-nullable numbers are not touched here.
		/// </summary>
		[OnDeserialized]
		internal void OnDeserializedMethod(StreamingContext context)
		{
			// Data without this list yields an empty list, so code that iterates over it or adds
			// to it after loading does not meet a null.
			if (this.LayerThicknessesDisplayTime == null)
			{
				this.LayerThicknessesDisplayTime = new List<LayerThicknessDisplayTime>();
			}
			if (this.DelayAfterMoveDown == null)
			{
				this.DelayAfterMoveDown = new int?(0);
			}
			if (this.DelayMoveCompensation == null)
			{
				this.DelayMoveCompensation = new int?(0);
			}
			if (this.BottomLinearTransitionNumber == null)
			{
				this.BottomLinearTransitionNumber = new int?(0);
			}
			if (this.LightIntensity == null)
			{
				this.LightIntensity = new float?(0f);
			}
			if (this.FastZLiftDistance == null)
			{
				this.FastZLiftDistance = new double?(0.0);
			}
			if (this.FastZLiftFeedRate == null)
			{
				this.FastZLiftFeedRate = new double?(0.0);
			}
			if (this.FastZLiftRetractDistance == null)
			{
				this.FastZLiftRetractDistance = new double?(0.0);
			}
			if (this.FastZLiftRetractRate == null)
			{
				this.FastZLiftRetractRate = new double?(0.0);
			}
			if (this.EnableWiper == null)
			{
				this.EnableWiper = new bool?(false);
			}
			// The fallback here is 1, not 0. For example, a null becomes 1, while an explicit 0 in
			// the data stays 0 because only null is replaced.
			if (this.WiperEveryNLayer == null)
			{
				this.WiperEveryNLayer = new int?(1);
			}
			if (this.WiperSpeed == null)
			{
				this.WiperSpeed = new int?(0);
			}
			if (this.AntiAliasing == null)
			{
				this.AntiAliasing = new bool?(false);
			}
			if (this.AntiAliasingLevel == null)
			{
				// A missing level becomes 4, whatever the AntiAliasing flag holds.
				this.AntiAliasingLevel = new int?(4);
			}
			if (this.XCorrection == null)
			{
				this.XCorrection = new int?(0);
			}
			if (this.YCorrection == null)
			{
				this.YCorrection = new int?(0);
			}
			if (this.EnableHollow == null)
			{
				this.EnableHollow = new bool?(false);
			}
			if (this.HollowThickness == null)
			{
				// A missing hollow thickness becomes 2f, and the missing infill density just below
				// becomes 50.
				this.HollowThickness = new float?(2f);
			}
			if (this.InfillDensity == null)
			{
				this.InfillDensity = new int?(50);
			}
			if (this.SlicingQuality == null)
			{
				// A missing slicing quality becomes 1.
				this.SlicingQuality = new int?(1);
			}
		}

		/// <summary>
		/// The backing fields follow. Non-nullable ones start at their type default (0, false) and
		/// are never adjusted after deserialization.
		/// </summary>
		private byte isAdvanced;

		/// <summary>
		/// None of the four string fields gets a default, so any of them may be null after loading.
		/// </summary>
		private string printingProfile;

		private string materialGroup;

		private string nozzleDiameter;

		private string layerThickness;

		private bool enableRaft;

		private float raftHeight;

		private float raftOffset;

		private bool shouldLiftModel;

		private float liftModelHeight;

		private bool enableCrossSupport;

		private int layerDisplayTime;

		/// <summary>
		/// This backing list may be null until the deserialization hook runs, or on instances built
		/// without it.
		/// </summary>
		private List<LayerThicknessDisplayTime> layerThicknessesDisplayTime;

		private int layerBlankingTime;

		/// <summary>
		/// Each nullable field from here on has a matching null check in OnDeserializedMethod,
		/// except where a field is not nullable.
		/// </summary>
		private int? delayAfterMoveDown;

		private int? delayMoveCompensation;

		private int bottomLayerDisplayTime;

		private int bottomLayersCount;

		private int? bottomLinearTransitionNumber;

		private float? lightIntensity;

		private bool enableSupportAdditionalDisplayTime;

		private int additionalSupportDisplayTime;

		private double zLiftDistance;

		private double zLiftFeedRate;

		private double? fastZLiftDistance;

		private double? fastZLiftFeedRate;

		private double? fastZLiftRetractDistance;

		private double? fastZLiftRetractRate;

		private double zLiftRetractRate;

		private bool? enableWiper;

		private int? wiperEveryNLayer;

		private int? wiperSpeed;

		private bool? antiAliasing;

		private int? antiAliasingLevel;

		private int? xCorrection;

		private int? yCorrection;

		private bool? enableHollow;

		private float? hollowThickness;

		private int? infillDensity;

		/// <summary>
		/// This is the last field that the hook defaults; it becomes 1 when null.
		/// </summary>
		private int? slicingQuality;
	}
}
