/*
 * Holds one resin's slicing, exposure, lift, hollowing, support and raft settings as public
 * mutable fields with preset defaults. Clone gives an independent copy, and CopyNeededValues
 * pushes the slice thickness, a simplify distance derived from SlicingQuality, and the contour
 * offset into a target configuration.
 */
using System;

namespace Melvidor.Configuration
{
    [Serializable]
    public class ResinConfiguration : ICloneable
    {
        #region SLA Advanced
        public int LayerDisplayTime = 5000;

        public int LayerBlankingTime = 5000;

        public int DelayAfterMoveDown;

        public int DelayMoveCompensation;

        public int NumberOfFirstLayers = 3;

        public int FirstLayerDisplayTime = 60000;

        public int BottomLinearTransitionNumber;

        public float LightIntensity;

        public double LiftDistance = 5;

        public double ZLiftFeedRate = 100;

        public double FirstZLiftFeedRate = 30;

        public double FastLiftDistance;

        public double FastZLiftFeedRate;

        public double FastLiftRetractDistance;

        public double FastZLiftRetractRate;

        public double ZLiftRetractRate = 100;

        public double FirstZLiftRetractRate = 30;

        public float PlatformCoverageThreshold = 1.01f;

        public bool EnableWiper;

        public int WiperEveryNLayer = 1;

        public int WiperSpeed;
        #endregion

        #region SLA General
        public bool AntiAliasing;

        public int AntiAliasingLevel = 4;

        public int XCorrection;

        public int YCorrection;

        public float SliceThickness = 0.05f;

        public float OtherSimplifyDistance = 0.01f;

        public float SimplifyOffset = 0.01f;

        public int SlicingQuality = 1;

        public float ModelAutoScaleFactorX = 100;

        public float ModelAutoScaleFactorY = 100;

        public float ModelAutoScaleFactorZ = 100;
        #endregion SLA General

        #region Hollow
        public bool EnableHollow;

        public float HollowThickness = 2.0f;

        public float HollowSimplifyDistance = 0.5f;

        public int HollowLayersSimplifyQuantity = 4;

        public int InfillDensity = 50;

        public float InfillThickness = 1.0f;

        public bool ShouldLiftModel;

        public float LiftModelHeight = 5.0f;
        #endregion Hollow

        #region Support
        public bool EnableCrossSupport = true;

        public bool EnableAdditionalSupportDisplayTime;

        public int AdditionalSupportDisplayTime = 3000;

        public float CrossSupportMaxDistance = 7.0f;

        public bool EnableSupportInterface = true;

        public float SupportInterfaceModelOffset = 0.04f;

        public int DefaultSupportPreset = 2;

        public int AvailableSupportPresets = 7;
        #endregion Support

        #region Raft
        public bool EnableRaft = true;

        public float RaftHeight = 1.0f;

        public float RaftOffset = 4.0f;

        public float RaftModelOffset = 1.0f;

        public float RaftCloseHolesMultiplier = 0.5f;
        #endregion Raft

        #region IClonable
        /// <summary>
        /// Every field is a value type, so this shallow copy shares no state with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Overwrites only these three members of the target and changes nothing on this object; a
        /// null target throws on the first assignment.
        /// </summary>
        public void CopyNeededValues(Configuration configuration)
        {
            configuration.SliceThickness       = this.SliceThickness;
            // Stores the distance derived from SlicingQuality, not a stored field.
            configuration.SimplifyPolygonModel = this.ModelSimplifyDistance();
            configuration.SL_ContourOffset     = this.SimplifyOffset;
        }

        /// <summary>
        /// Maps SlicingQuality to a polygon simplify distance, where a higher quality means a
        /// smaller distance. For example, 0 gives 0.05, 2 gives 0.001, and 1 gives 0.01.
        /// </summary>
        public float ModelSimplifyDistance()
        {
            switch (this.SlicingQuality)
            {
                // Any other value, such as 5 or -1, falls through to the same 0.01 as quality 1.
                default:
                case 1:
                    return 0.01f;
                case 2:
                    return 0.001f;
                case 0:
                    return 0.05f;
            }
        }
        #endregion Methods
    }
}
