/*
 * Converts ContourType path kinds to and from text, picks their speed and feed settings from a
 * Configuration, and sorts them into groups. ToDelimitedString writes a kind between two
 * delimiters, as its name or its byte value. ParseFeature reads the text back through a regex
 * pattern from the string table and a lookup table. A static constructor fills that table once,
 * before any member of the class is used. GetSpeed and GetFeed read only the Configuration passed
 * in. The remaining predicates share no state: each checks a fixed set or numeric range of kinds.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Printing.Enums;
namespace Melvidor.PrintFeatures
{
	public static class PrintFeatureExtensions
	{
		/// <summary>
		/// Holds two keys for every defined kind, its decimal byte value and its enum name, so
		/// ParseFeature accepts either form that ToDelimitedString can write. It is filled only in
		/// the static constructor and only read afterwards. Keys use the default case-sensitive
		/// comparer, so "modelcontour" would not match ModelContour.
		/// </summary>
		private static readonly Dictionary<string, ContourType> FeatureLookup;

		/// <summary>
		/// The runtime runs this before any static member is first used, so ParseFeature never sees
		/// a partly built or empty table.
		/// </summary>
		static PrintFeatureExtensions()
		{
			FeatureLookup = BuildLookup();
		}

		public static string ToDelimitedString(this ContourType contourType, char open = '<', char close = '>', bool useName = true)
		{
			// With the default delimiters, ModelContour gives "<ModelContour>". With useName false
			// and delimiters '[' and ']', a kind whose byte value is 12 gives "[12]".
			if (useName)
			{
				return string.Concat(open.ToString(), contourType.ToString(), close.ToString());
			}
			return string.Concat(open.ToString(), ((byte)contourType).ToString(), close.ToString());
		}

		public static ContourType ParseFeature(this string text)
		{
			// Regex.Match throws on null input, so null is answered with Unknown before the match
			// is tried.
			if (text == null)
			{
				return ContourType.Unknown;
			}
			// The pattern comes from the string table by id, and only capture group 1 is used. If
			// the match fails, the group's Value is an empty string. No key in FeatureLookup is
			// empty, so that case falls through to Unknown.
			string value = Regex.Match(text, StringResources.StringTable.GetMessage(33018)).Groups[1].Value;
			// A capture that matches no key, such as an undefined number or a name in the wrong
			// case, also gives Unknown rather than an exception.
			if (FeatureLookup.ContainsKey(value))
			{
				return FeatureLookup[value];
			}
			return ContourType.Unknown;
		}

		private static Dictionary<string, ContourType> BuildLookup()
		{
			Dictionary<string, ContourType> dictionary = new Dictionary<string, ContourType>();
			// The loop walks byte values 0 through 254. The condition stops before byte.MaxValue,
			// so the byte counter never wraps back to 0.
			for (byte b = 0; b < byte.MaxValue; b = (byte)(b + 1))
			{
				ContourType contourType = (ContourType)b;
				// This skips byte values that no enum member declares, so the table holds only
				// real kinds.
				if (Enum.IsDefined(typeof(ContourType), contourType))
				{
					// The numeric key and the name key can never collide, because an identifier
					// cannot start with a digit. Each value is visited once, so neither Add call
					// throws on a duplicate. If two names share one value, only the name that
					// ToString returns becomes a key.
					dictionary.Add(((byte)contourType).ToString(), contourType);
					dictionary.Add(contourType.ToString(), contourType);
				}
			}
			return dictionary;
		}

		public static int GetSpeed(this ContourType contourType, Melvidor.Configuration.Configuration config)
		{
			// Every kind not listed here, for example VisibleSmallInfill, falls to default and
			// gets SL_ContourSpeed, the same as the model-contour group and Unknown. GetFeed gives
			// most unlisted kinds 0 instead.
			switch (contourType)
			{
			default:
				return config.SL_ContourSpeed;
			case ContourType.ModelContour:
			case ContourType.ModelContourOut:
			case ContourType.ModelContourBottom:
			case ContourType.OneLineContour:
			case ContourType.OneLineContourBottom:
			case ContourType.OneLineContourOut:
			case ContourType.ModelContourEntrance:
			case ContourType.ModelContourBottomEntrance:
			case ContourType.ModelContourExit:
				return config.SL_ContourSpeed;
			// The inner (invisible) contours share one speed; their Out and Bottom variants get no
			// separate speed here, unlike their feeds in GetFeed.
			case ContourType.ModelInvisibleContour:
			case ContourType.ModelInvisibleContourOut:
			case ContourType.ModelInvisibleContourBottom:
				return config.SL_InnerContourSpeed;
			case ContourType.ModelContourBridge:
			case ContourType.ModelInvisibleContourBridge:
				return config.BR_BridgeContourSpeed;
			case ContourType.BridgeInfill:
				return config.BR_InfillSpeed;
			case ContourType.VisibleDefBottomContour:
				return config.VDB_ContourSpeed;
			case ContourType.VisibleDefTopInfill:
				return config.VDT_InfillSpeed;
			case ContourType.VisibleDefBottomInfill:
			case ContourType.VisibleSmallInfillError:
				return config.VDB_InfillSpeed;
			case ContourType.InvisibleInfill:
				return config.IV_InfillSpeed;
			case ContourType.SupportContour:
			case ContourType.SupportInfill:
				return config.SB_Speed;
			case ContourType.SupportInterfaceContour:
				return config.SS_ContourSpeed;
			case ContourType.SupportInterfaceInfill:
			case ContourType.SupportInterfaceSmall:
				return config.SS_InfillSpeed;
			case ContourType.SupportSmallContour:
			case ContourType.SupportSmallInfill:
				return config.SG_InfillSpeed;
			case ContourType.Raft:
				return config.RB_Speed;
			case ContourType.RaftBottom:
				return config.R2_Speed;
			case ContourType.RaftGrid:
				return config.RG_Speed;
			case ContourType.RaftInterface:
				return config.RS_Speed;
			case ContourType.VisibleTopInfill:
				return config.VT_InfillSpeed;
			case ContourType.VisibleBottomInfill:
				return config.VB_InfillSpeed;
			case ContourType.OneLineContourFirstLayer:
				// FLNR_ContourSpeed is used only when raft is disabled and EnableFirstLayerNoRaft
				// is set. If raft is on, the FLNR settings are ignored whatever that flag says.
				// FirstLayerModelContour and FirstLayerModelFill below use the same test.
				if (!config.EnableRaft && config.EnableFirstLayerNoRaft)
				{
					return config.FLNR_ContourSpeed;
				}
				return config.FL_ContourSpeed;
			case ContourType.Brim:
				return config.BRM_Speed;
			case ContourType.WasteTowerModel:
				return config.ES_WasteTowerSpeedModel;
			case ContourType.WasteTowerSupport:
				return config.ES_WasteTowerSpeedSupport;
			// WasteTowerRaft returns a fixed 0 rather than reading a setting; GetFeed does the
			// same for this kind.
			case ContourType.WasteTowerRaft:
				return 0;
			case ContourType.SupportBottomContour:
				return config.SS_ContourSpeed;
			case ContourType.SupportBottomInfill:
				return config.SBT_InfillSpeed;
			case ContourType.FirstLayerModelContour:
				if (!config.EnableRaft && config.EnableFirstLayerNoRaft)
				{
					return config.FLNR_ContourSpeed;
				}
				return config.FL_ContourSpeed;
			case ContourType.FirstLayerModelFill:
				if (!config.EnableRaft && config.EnableFirstLayerNoRaft)
				{
					return config.FLNR_InfillSpeed;
				}
				return config.FL_InfillSpeed;
			// Unlike GetFeed, the first-layer support kinds take their speed from the ordinary
			// support settings and never switch to FLNR values.
			case ContourType.FirstLayerSupportBase:
				return config.SB_Speed;
			case ContourType.FirstLayerSupportInterface:
			case ContourType.FirstLayerSupportSmall:
				return config.SS_InfillSpeed;
			// JumpPath and Jump both use the idle move speed, while the two retraction kinds take
			// separate back and forward speeds.
			case ContourType.JumpPath:
				return config.R_IdleMoveSpeed;
			case ContourType.Jump:
				return config.R_IdleMoveSpeed;
			case ContourType.RetractionBack:
				return config.R_BackSpeed;
			case ContourType.RetractionForward:
				return config.R_ForwardSpeed;
			case ContourType.Unknown:
				return config.SL_ContourSpeed;
			}
		}

		public static float GetFeed(this ContourType contourType, Melvidor.Configuration.Configuration config)
		{
			// Variants of a base contour are derived by multiplying a base feed by a ratio
			// setting. For example, SL_ContourFeed 1.0 with SL_OverhangingContoursFeedRatio 0.8
			// gives 0.8 for ModelContourOut. The default branch returns 0 for any kind not listed,
			// as do the moves and Unknown at the end.
			switch (contourType)
			{
			default:
				return 0f;
			case ContourType.ModelContour:
				return config.SL_ContourFeed;
			case ContourType.ModelContourOut:
				return config.SL_ContourFeed * config.SL_OverhangingContoursFeedRatio;
			case ContourType.ModelContourBottom:
				return config.SL_ContourFeed * config.SL_BottomContourFeedRatio;
			case ContourType.ModelContourBridge:
				return config.SL_ContourFeed * config.BR_BridgeContourFeedRatio;
			case ContourType.ModelInvisibleContour:
				return config.SL_InnerContourFeed;
			case ContourType.ModelInvisibleContourOut:
				return config.SL_InnerContourFeed * config.SL_OverhangingContoursFeedRatio;
			case ContourType.ModelInvisibleContourBottom:
				return config.SL_InnerContourFeed * config.SL_BottomContourFeedRatio;
			case ContourType.ModelInvisibleContourBridge:
				return config.SL_InnerContourFeed * config.BR_BridgeContourFeedRatio;
			case ContourType.VisibleDefBottomContour:
				return config.VDB_ContourFeed;
			case ContourType.VisibleDefTopInfill:
				return config.VDT_InfillFeed;
			case ContourType.VisibleDefBottomInfill:
				return config.VDB_InfillFeed;
			case ContourType.InvisibleInfill:
				return config.IV_InfillFeed;
			case ContourType.SupportContour:
			case ContourType.SupportInfill:
				return config.SB_Feed;
			case ContourType.SupportInterfaceContour:
				return config.SS_ContourFeed;
			case ContourType.SupportInterfaceInfill:
				return config.SS_InfillFeed;
			case ContourType.SupportInterfaceSmall:
				return config.SS_SmallMaxFeed;
			case ContourType.SupportSmallContour:
			case ContourType.SupportSmallInfill:
				return config.SG_InfillFeed;
			case ContourType.Raft:
				return config.RB_Feed;
			case ContourType.RaftBottom:
				return config.R2_Feed;
			case ContourType.RaftGrid:
				return config.RG_Feed;
			case ContourType.RaftInterface:
				return config.RS_Feed;
			case ContourType.VisibleTopInfill:
				return config.VT_InfillFeed;
			case ContourType.VisibleBottomInfill:
				return config.VB_InfillFeed;
			case ContourType.BridgeInfill:
				return config.BR_InfillFeed;
			// The one-line contours follow the same base-times-ratio scheme as the model contours,
			// but OneLineContourFirstLayer takes FL_ContourFeed without the FLNR switch.
			case ContourType.OneLineContour:
				return config.SL_ContourFeed;
			case ContourType.OneLineContourBottom:
				return config.SL_ContourFeed * config.SL_BottomContourFeedRatio;
			case ContourType.OneLineContourOut:
				return config.SL_ContourFeed * config.SL_OverhangingContoursFeedRatio;
			case ContourType.OneLineContourFirstLayer:
				return config.FL_ContourFeed;
			case ContourType.VisibleSmallInfill:
				return config.VS_MaxSmallFeed;
			case ContourType.VisibleSmallConnector:
				return config.VS_MaxSmallFeed;
			case ContourType.VisibleSmallTopInfill:
			case ContourType.VisibleSmallTopConnector:
				return config.VTS_MaxSmallFeed;
			case ContourType.VisibleSmallBridgeInfill:
				return config.VS_MaxSmallFeed;
			case ContourType.VisibleSmallBridgeWideInfill:
				return config.BR_InfillFeed;
			case ContourType.VisibleSmallBottomInfill:
				return config.VBS_MaxSmallFeed;
			case ContourType.VisibleSmallInfillError:
				return config.VS_Old_Feed;
			case ContourType.Brim:
				return config.BRM_Feed;
			case ContourType.WasteTowerModel:
				return config.ES_WasteTowerFeedModel;
			case ContourType.WasteTowerSupport:
				return config.ES_WasteTowerFeedSupport;
			case ContourType.WasteTowerRaft:
				return 0f;
			case ContourType.SupportBottomContour:
				return config.SS_ContourFeed;
			case ContourType.SupportBottomInfill:
				return config.SBT_InfillFeed;
			case ContourType.ModelContourEntrance:
			case ContourType.ModelContourBottomEntrance:
				return config.ContourEntranceFeed;
			case ContourType.ModelContourExit:
				return config.ContourExitFeed;
			case ContourType.FirstLayerModelContour:
				if (!config.EnableRaft && config.EnableFirstLayerNoRaft)
				{
					return config.FLNR_ContourFeed;
				}
				return config.FL_ContourFeed;
			case ContourType.FirstLayerModelFill:
				if (!config.EnableRaft && config.EnableFirstLayerNoRaft)
				{
					return config.FLNR_InfillFeed;
				}
				return config.FL_InfillFeed;
			// All three first-layer support kinds share one rule. Raft settings choose between the
			// FLNR and FL support feeds, and SB_Feed is used if the chosen feed is not positive.
			case ContourType.FirstLayerSupportBase:
			case ContourType.FirstLayerSupportInterface:
			case ContourType.FirstLayerSupportSmall:
				if (!config.EnableRaft && config.EnableFirstLayerNoRaft)
				{
					// A non-positive FLNR_SupportFeed means it is unset, so this branch falls back
					// to SB_Feed.
					if (!(config.FLNR_SupportFeed > 0f))
					{
						return config.SB_Feed;
					}
					return config.FLNR_SupportFeed;
				}
				// The negated comparison also catches NaN, since NaN > 0 is false. So a NaN
				// FL_SupportFeed falls back to SB_Feed just like 0 or a negative value.
				if (!(config.FL_SupportFeed > 0f))
				{
					return config.SB_Feed;
				}
				return config.FL_SupportFeed;
			case ContourType.JumpPath:
			case ContourType.Jump:
			case ContourType.RetractionBack:
			case ContourType.RetractionForward:
			case ContourType.Unknown:
				return 0f;
			}
		}

		public static bool IsInfill(this ContourType contourType)
		{
			// Only model infill kinds count here. BridgeInfill and the support and raft infills
			// return false, even though BridgeInfill has its own infill feed.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.InvisibleInfill:
			case ContourType.VisibleTopInfill:
			case ContourType.VisibleBottomInfill:
			case ContourType.FirstLayerModelFill:
			case ContourType.VisibleSmallInfill:
			case ContourType.VisibleSmallTopInfill:
			case ContourType.VisibleSmallBottomInfill:
			case ContourType.VisibleDefTopInfill:
			case ContourType.VisibleDefBottomInfill:
			case ContourType.VisibleSmallInfillError:
			case ContourType.VisibleSmallBridgeInfill:
			case ContourType.VisibleSmallBridgeWideInfill:
				return true;
			}
		}

		public static bool IsStandard(this ContourType contourType)
		{
			// Casting to uint after subtracting turns each test into one range check, because
			// values below the lower bound wrap to large numbers. The kind is non-standard when
			// its value is 233–234, 243–244 or 251–255.
			if ((uint)(contourType - 233) <= 1u || (uint)(contourType - 243) <= 1u || (uint)(contourType - 251) <= 4u)
			{
				return false;
			}
			return true;
		}

		public static bool IsDepositing(this ContourType contourType)
		{
			// Values 0, 2 and 3 are accepted by number before the named list below. Any value that
			// is in neither place, including support, raft and InvisibleInfill kinds, returns
			// false.
			if (contourType == 0 || (uint)(contourType - 2) <= 1u)
			{
				return true;
			}
			switch (contourType)
			{
			case ContourType.VisibleTopInfill:
			case ContourType.VisibleBottomInfill:
			case ContourType.VisibleDefBottomContour:
			case ContourType.FirstLayerModelContour:
			case ContourType.FirstLayerModelFill:
			case ContourType.BridgeInfill:
			case ContourType.VisibleSmallInfill:
			case ContourType.WasteTowerModel:
			case ContourType.VisibleSmallTopInfill:
			case ContourType.VisibleSmallBottomInfill:
			case ContourType.ModelContourOut:
			case ContourType.ModelInvisibleContourOut:
			case ContourType.ModelContourBottom:
			case ContourType.ModelInvisibleContourBottom:
			case ContourType.VisibleDefTopInfill:
			case ContourType.VisibleDefBottomInfill:
			case ContourType.VisibleSmallInfillError:
			case ContourType.OneLineContour:
			case ContourType.OneLineContourBottom:
			case ContourType.OneLineContourFirstLayer:
			case ContourType.OneLineContourOut:
			case ContourType.ModelContourBridge:
			case ContourType.ModelInvisibleContourBridge:
			case ContourType.VisibleSmallBridgeInfill:
			case ContourType.VisibleSmallConnector:
			case ContourType.VisibleSmallTopConnector:
			case ContourType.VisibleSmallBridgeWideInfill:
				return true;
			default:
				return false;
			}
		}

		public static bool IsRaftLike(this ContourType contourType)
		{
			// This is true for values 10 through 13, using the same unsigned range trick, and for
			// WasteTowerRaft.
			if ((uint)(contourType - 10) <= 3u || contourType == ContourType.WasteTowerRaft)
			{
				return true;
			}
			return false;
		}

		public static bool IsSpecialRange(this ContourType contourType)
		{
			// This is true only for values 29, 30 and 31.
			if ((uint)(contourType - 29) <= 2u)
			{
				return true;
			}
			return false;
		}

		public static bool IsEndOfRange(this ContourType contourType)
		{
			// This is true only for values 251 and 252, a subset of the range that IsStandard
			// rejects.
			if ((uint)(contourType - 251) <= 1u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike the methods around it, this one is not an extension method, so it must be called
		/// as PrintFeatureExtensions.GetDisplayName(kind, flag). Kinds not listed get an empty
		/// string. Each other group maps to one string-table message id.
		/// </summary>
		public static string GetDisplayName(ContourType contourType, bool alternative)
		{
			switch (contourType)
			{
			default:
				return string.Empty;
			case ContourType.ModelContour:
			case ContourType.VisibleInfill:
			case ContourType.ModelInvisibleContour:
			case ContourType.VisibleTopInfill:
			case ContourType.VisibleBottomInfill:
			case ContourType.VisibleDefBottomContour:
			case ContourType.VisibleTopInfillContour:
			case ContourType.VisibleBottomInfillContour:
			case ContourType.InvisibleInfillContour:
			case ContourType.FirstLayerModelContour:
			case ContourType.FirstLayerModelFill:
			case ContourType.BridgeInfill:
			case ContourType.VisibleSmallInfill:
			case ContourType.VisibleSmallContour:
			case ContourType.WasteTowerModel:
			case ContourType.VisibleSmallTopInfill:
			case ContourType.VisibleSmallBottomInfill:
			case ContourType.ModelContourOut:
			case ContourType.ModelInvisibleContourOut:
			case ContourType.ModelContourBottom:
			case ContourType.ModelInvisibleContourBottom:
			case ContourType.ModelContourStart:
			case ContourType.ModelContourStartBottom:
			case ContourType.VisibleSmallInfillOld:
			case ContourType.VisibleDefTopInfill:
			case ContourType.VisibleDefBottomInfill:
			case ContourType.VisibleSmallTopInfillOld:
			case ContourType.VisibleSmallBottomInfillOld:
			case ContourType.VisibleSmallInfillError:
			case ContourType.OneLineContour:
			case ContourType.OneLineContourBottom:
			case ContourType.OneLineContourFirstLayer:
			case ContourType.OneLineContourOut:
			case ContourType.ModelContourBridge:
			case ContourType.ModelInvisibleContourBridge:
			case ContourType.VisibleSmallBridgeInfill:
			case ContourType.VisibleSmallConnector:
			case ContourType.VisibleSmallTopConnector:
			case ContourType.VisibleSmallBridgeWideInfill:
				return StringResources.StringTable.GetMessage(1120);
			case ContourType.InvisibleInfill:
				return StringResources.StringTable.GetMessage(33038);
			case ContourType.ModelContourEntrance:
			case ContourType.ModelContourExit:
			case ContourType.ModelContourBottomEntrance:
			case ContourType.Seam:
				return StringResources.StringTable.GetMessage(33054);
			case ContourType.Raft:
			case ContourType.RaftBottom:
			case ContourType.RaftGrid:
			case ContourType.RaftInterface:
			case ContourType.WasteTowerRaft:
			case ContourType.Brim:
				return StringResources.StringTable.GetMessage(33066);
			case ContourType.SupportContour:
			case ContourType.SupportInfill:
			case ContourType.SupportSmallContour:
			case ContourType.SupportSmallInfill:
			case ContourType.FirstLayerSupportBase:
			case ContourType.FirstLayerSupportSmall:
				// Only the support base and small kinds react to alternative by switching to a
				// second message. The interface, bottom and waste-tower support kinds below always
				// get the first support message.
				if (!alternative)
				{
					return StringResources.StringTable.GetMessage(33078);
				}
				return StringResources.StringTable.GetMessage(33096);
			case ContourType.SupportInterfaceContour:
			case ContourType.SupportInterfaceInfill:
			case ContourType.WasteTowerSupport:
			case ContourType.SupportBottomInfill:
			case ContourType.FirstLayerSupportInterface:
			case ContourType.SupportBottomContour:
			case ContourType.SupportInterfaceSmall:
				return StringResources.StringTable.GetMessage(33078);
			case ContourType.Pause:
				return StringResources.StringTable.GetMessage(33126);
			}
		}

		public static bool IsPrimaryContour(this ContourType contourType)
		{
			// This covers the outer model contours: plain, first layer, Out, Bottom and Bridge.
			// Entrance, exit and one-line contours return false.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.ModelContour:
			case ContourType.FirstLayerModelContour:
			case ContourType.ModelContourOut:
			case ContourType.ModelContourBottom:
			case ContourType.ModelContourBridge:
				return true;
			}
		}

		public static bool IsInvisibleContour(this ContourType contourType)
		{
			// These four kinds are exactly the ones that GetSpeed gives SL_InnerContourSpeed, plus
			// the bridge variant, which GetSpeed sends to BR_BridgeContourSpeed.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.ModelInvisibleContour:
			case ContourType.ModelInvisibleContourOut:
			case ContourType.ModelInvisibleContourBottom:
			case ContourType.ModelInvisibleContourBridge:
				return true;
			}
		}

		public static bool IsTransitional(this ContourType contourType)
		{
			// This is true for values 22 through 24 and for 40 and 41.
			if ((uint)(contourType - 22) <= 2u || (uint)(contourType - 40) <= 1u)
			{
				return true;
			}
			return false;
		}

		public static bool IsMiscRange(this ContourType contourType)
		{
			// This is true for values 51 through 54.
			if ((uint)(contourType - 51) <= 3u)
			{
				return true;
			}
			return false;
		}

		public static bool IsBridge(this ContourType contourType)
		{
			// This covers both bridge infill and bridge contour kinds, outer and inner, so it
			// spans both IsInfill and the contour predicates.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.BridgeInfill:
			case ContourType.ModelContourBridge:
			case ContourType.ModelInvisibleContourBridge:
			case ContourType.VisibleSmallBridgeInfill:
			case ContourType.VisibleSmallBridgeWideInfill:
				return true;
			}
		}

		/// <summary>
		/// The first-layer kinds, which the fan leaves off on layer 0.
		/// </summary>
		public static bool IsFirstLayerUncooled(this ContourType contourType)
		{
			// These six kinds are the ones that GetSpeed or GetFeed route through first-layer
			// settings. OneLineContourFirstLayer is included, though it never takes the FLNR
			// values.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.FirstLayerModelContour:
			case ContourType.FirstLayerModelFill:
			case ContourType.FirstLayerSupportBase:
			case ContourType.FirstLayerSupportInterface:
			case ContourType.FirstLayerSupportSmall:
			case ContourType.OneLineContourFirstLayer:
				return true;
			}
		}

		public static bool IsSupport(this ContourType contourType)
		{
			// The first-layer support kinds count as support here, but WasteTowerSupport does not.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.SupportContour:
			case ContourType.SupportInfill:
			case ContourType.SupportInterfaceContour:
			case ContourType.SupportInterfaceInfill:
			case ContourType.SupportSmallContour:
			case ContourType.SupportSmallInfill:
			case ContourType.FirstLayerSupportBase:
			case ContourType.SupportBottomInfill:
			case ContourType.FirstLayerSupportInterface:
			case ContourType.FirstLayerSupportSmall:
			case ContourType.SupportBottomContour:
			case ContourType.SupportInterfaceSmall:
				return true;
			}
		}

		public static bool IsBottom(this ContourType contourType)
		{
			// This mixes infill and contour kinds, and counts every bottom variant, including the
			// entrance and the one-line contour.
			switch (contourType)
			{
			default:
				return false;
			case ContourType.VisibleBottomInfill:
			case ContourType.VisibleBottomInfillContour:
			case ContourType.VisibleSmallBottomInfill:
			case ContourType.ModelContourBottom:
			case ContourType.ModelInvisibleContourBottom:
			case ContourType.ModelContourStartBottom:
			case ContourType.VisibleDefBottomInfill:
			case ContourType.VisibleSmallBottomInfillOld:
			case ContourType.ModelContourBottomEntrance:
			case ContourType.OneLineContourBottom:
				return true;
			}
		}

		public static bool IsModelBoundary(this ContourType contourType)
		{
			// This is the Out, Bottom and Bridge variants of the outer and inner model contours.
			// It leaves out the plain ModelContour and ModelInvisibleContour, so it is narrower
			// than IsPrimaryContour or IsInvisibleContour combined.
			return contourType == ContourType.ModelContourBottom || contourType == ContourType.ModelContourOut || contourType == ContourType.ModelContourBridge || contourType == ContourType.ModelInvisibleContourBottom || contourType == ContourType.ModelInvisibleContourBridge || contourType == ContourType.ModelInvisibleContourOut;
		}
	}
}
