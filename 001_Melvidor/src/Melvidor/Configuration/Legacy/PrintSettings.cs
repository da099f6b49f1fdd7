/*
 * Holds the print settings as mutable properties and resolves a chain of selections against one
 * shared legacy configuration tree: printer, printing profile, layer thickness, quality and
 * infill. Each level's options come from the item currently selected one level up. Each getter
 * falls back to a default item when its stored choice is null or no longer among those options.
 * Assigning Infill walks the chain from Printer down and stores clones of the matched node's
 * Configuration and ResinConfiguration, which then bound the surface-layer option lists.
 * Properties tagged with PropertyMarker are found by reflection, and derived types supply Id,
 * LoadDefault and the key that picks the default printer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Annotations;
using Materials;
using Surfaces;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy
{
    /// <summary>
    /// The class is marked Serializable, so its instance fields are part of the serialized form.
    /// These include the stored selections and the cloned configurations. The static _configuration
    /// is not part of any instance's serialized state.
    /// </summary>
    [Serializable]
    public abstract class PrintSettings
    {
        /// <summary>
        /// Shared by every instance and assigned once by the static constructor. It is the root
        /// that Printers, the Printer fallback and RefreshConfiguration all read.
        /// </summary>
        private static readonly LegacyConfiguration _configuration;

        private bool _automaticSupport;

        private bool _supportOffset;

        private float _xyGap;

        private int _zGap;

        private float _spacing;

        /// <summary>
        /// Stays null until RefreshConfiguration runs, which happens when Infill is assigned.
        /// SurfaceLayersTopOptions and SurfaceLayersBottomOptions read members of Configuration, so
        /// RefreshConfiguration must have run before either list is enumerated.
        /// </summary>
        private Melvidor.Configuration.Configuration _configurationActual;

        private ResinConfiguration _resinConfigurationActual;

        /// <summary>
        /// Null means no explicit choice, and the Printer getter then falls back on every read
        /// without storing the result.
        /// </summary>
        private IPrinter _printer;

        /// <summary>
        /// The stored profile can become stale when Printer or MaterialGroup changes. The getter
        /// checks it again on each read instead of trusting it.
        /// </summary>
        private IPrintingProfile _printingProfile;

        private ILayerThickness _layerThickness;

        private IQuality _quality;

        private IInfill _infill;

        private int _infillPattern;

        private float _angle;

        private SurfaceLayerOption _surfaceLayersTop;

        private SurfaceLayerOption _surfaceLayersBottom;

        private IMaterialGroup _materialGroup;

        private byte _isAdvanced;

        private bool _supportLite;

        private bool _optimizeSupport;

        private byte _fanSpeed;

        private bool _automaticFanSpeedEnabled;

        private byte _infillDensity;

        private float _offsetOuterContours;

        private float _offsetInnerContours;

        private int _perimeterCount;

        private bool _randomSeam;

        private bool _bridges;

        private bool _printBottom;

        private bool _shellSpiral;

        private uint _extruderTemperature;

        private uint _platformTemperature;

        private uint _topInfill;

        private uint _bottomInfill;

        private float _retractionDistance;

        private uint _retractionSpeed;

        private int _printSpeed;

        private int _flowRatio;

        private float _firstLayerGap;

        private bool _resinEnableRaft;

        private float _resinRaftHeight;

        private float _resinRaftOffset;

        private bool _resinShouldLiftModel;

        private float _resinLiftModelHeight;

        private bool _resinEnableCrossSupport;

        private int _resinLayerDisplayTime;

        private int _resinLayerBlankingTime;

        private int _resinBottomLayerDisplayTime;

        private int _resinBottomLayersCount;

        private bool _resinEnableSupportAdditionalDisplayTime;

        private int _resinAdditionalSupportDisplayTime;

        private double _resinZLiftDistance;

        private double _resinZLiftRetractRate;

        private double _resinZLiftFeedRate;

        [PropertyMarker]
        public bool AutomaticSupport
        {
            get
            {
                return _automaticSupport;
            }

            set
            {
                _automaticSupport = value;
            }
        }

        [PropertyMarker]
        public bool SupportOffset
        {
            get
            {
                return _supportOffset;
            }

            set
            {
                _supportOffset = value;
            }
        }

        [PropertyMarker]
        public float XyGap
        {
            get
            {
                return _xyGap;
            }

            set
            {
                _xyGap = value;
            }
        }

        [PropertyMarker]
        public int ZGap
        {
            get
            {
                return _zGap;
            }

            set
            {
                _zGap = value;
            }
        }

        [PropertyMarker]
        public float Spacing
        {
            get
            {
                return _spacing;
            }

            set
            {
                _spacing = value;
            }
        }

        /// <summary>
        /// Builds a new dictionary on every read, so changes a caller makes to the returned
        /// dictionary are not seen by later reads.
        /// </summary>
        public Dictionary<int, string> SupportMaterials
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 7, "62A - soluble" },
                    { 13, "62A - brittle soluble" }
                };
            }
        }

        /// <summary>
        /// Only RefreshConfiguration assigns this and ResinConfiguration, through their private
        /// setters.
        /// </summary>
        public Melvidor.Configuration.Configuration Configuration
        {
            get
            {
                return _configurationActual;
            }

            private set
            {
                _configurationActual = value;
            }
        }

        public ResinConfiguration ResinConfiguration
        {
            get
            {
                return _resinConfigurationActual;
            }

            private set
            {
                _resinConfigurationActual = value;
            }
        }

        public abstract byte Id { get; }

        /// <summary>
        /// Runs once before the type is first used, so all instances and derived types share the
        /// same configuration tree.
        /// </summary>
        static PrintSettings()
        {
            _configuration = Legacy.Configuration.Instance;
        }

        /// <summary>
        /// Only the two support flags start true. Every other field keeps its default of false,
        /// zero or null, so the selection getters choose their defaults lazily on first read.
        /// </summary>
        protected PrintSettings()
        {
            _automaticSupport = true;
            _supportOffset = true;
        }

        public abstract string GetRegKey();

        public abstract PrintSettings LoadDefault();

        /// <summary>
        /// Uses GetType(), so it lists the public properties of the runtime derived type as well as
        /// the ones declared here. A property is kept only if one of its attributes has exactly the
        /// PropertyMarkerAttribute type. Printer, the option lists, SupportMaterials,
        /// Configuration, ResinConfiguration and Id carry no marker and are left out.
        /// </summary>
        public virtual PropertyInfo[] GetPropertiesInfo()
        {
            return
                GetType()
                    .GetProperties()
                    .Where(p => p.CustomAttributes.Any(a => a.AttributeType == typeof(PropertyMarkerAttribute)))
                    .ToArray();
        }

        /// <summary>
        /// Each step reads this.Printer, this.PrintingProfile and the rest through their getters,
        /// so any fallback they apply is part of the lookup. Single throws
        /// InvalidOperationException when a level has no match or more than one match. The printer
        /// is matched on Name, while the Printer getter's fallback matches Id. The final node is
        /// cast to Implementations.Configurations.Infill, and a node of another type makes the cast
        /// throw.
        /// </summary>
        public void RefreshConfiguration()
        {
            var config =
                (Implementations.Configurations.Infill)_configuration.Elements.Single(p => p.Name == this.Printer.Name)
                    .Elements.Single(ppp => ppp.Id == this.PrintingProfile.Id)
                    .Elements.Single(llt => llt.Id == this.LayerThickness.Id)
                    .Elements.Single(qq => qq.Id == this.Quality.Id)
                    .Elements.Single(ii => ii.Id == this.Infill.Id);

            // Stores the results of Clone on the node's objects rather than the node's own
            // references.
            Configuration = (Melvidor.Configuration.Configuration)config.Configuration.Clone();
            ResinConfiguration = (ResinConfiguration)config.ResinConfiguration.Clone();
        }

        [PropertyMarker]
        public virtual byte IsAdvanced
        {
            get
            {
                return _isAdvanced;
            }

            set
            {
                _isAdvanced = value;
            }
        }

        [PropertyMarker]
        public virtual bool SupportLite
        {
            get
            {
                return _supportLite;
            }

            set
            {
                _supportLite = value;
            }
        }

        [PropertyMarker]
        public virtual bool OptimizeSupport
        {
            get
            {
                return _optimizeSupport;
            }

            set
            {
                _optimizeSupport = value;
            }
        }

        [PropertyMarker]
        public virtual byte FanSpeed
        {
            get
            {
                return _fanSpeed;
            }

            set
            {
                _fanSpeed = value;
            }
        }

        [PropertyMarker]
        public virtual bool AutomaticFanSpeedEnabled
        {
            get
            {
                return _automaticFanSpeedEnabled;
            }

            set
            {
                _automaticFanSpeedEnabled = value;
            }
        }

        /// <summary>
        /// Returns the top-level elements of the shared tree, so every instance sees the same
        /// printers.
        /// </summary>
        public virtual IEnumerable<IPrinter> Printers
        {
            get
            {
                return _configuration.Elements;
            }
        }

        /// <summary>
        /// If no printer was assigned, the getter uses the printer whose Id equals GetRegKey(), and
        /// otherwise the first printer. First throws when the tree has no printers. Assigning a
        /// printer does not reset the lower selections; their getters detect a mismatch on the next
        /// read.
        /// </summary>
        public virtual IPrinter Printer
        {
            get
            {
                return _printer ?? Printers.FirstOrDefault(p => p.Id == GetRegKey()) ?? Printers.First();
            }

            set
            {
                _printer = value;
            }
        }

        /// <summary>
        /// The switch value comes from MaterialGroup.ToInt() and filters profiles by their numeric
        /// Id. For example, Id "105" appears only for value 1. Id "12" with SupportId "13" appears
        /// only for value 2. Id "12" with SupportId "12" or null appears only in the default
        /// branch. A profile with Id "100" matches no branch. int.Parse runs lazily during
        /// enumeration and throws FormatException on a non-numeric Id.
        /// </summary>
        public virtual IEnumerable<IPrintingProfile> PrintingProfiles
        {
            get
            {
                switch (this.MaterialGroup.ToInt())
                {
                    case 1:
                        return this.Printer.Elements.Where(e => int.Parse(e.Id) > 100);
                    case 2:
                        return this.Printer.Elements.Where(e => int.Parse(e.Id) < 100 && e.SupportId != e.Id);
                    default:
                        return this.Printer.Elements.Where(e => int.Parse(e.Id) < 100 && (e.SupportId == null || e.SupportId == e.Id));
                }
            }
        }

        /// <summary>
        /// On each read, checks the stored profile by Id against the current filtered list and
        /// replaces it with the default profile or the first profile if it is missing. When the
        /// list is empty, the last fallback keeps the old value, so the getter can return null or a
        /// profile outside the list. Each check enumerates PrintingProfiles again, so every Id is
        /// parsed again.
        /// </summary>
        [PropertyMarker]
        public virtual IPrintingProfile PrintingProfile
        {
            get
            {
                if (_printingProfile == null || PrintingProfiles.All(pp => pp.Id != _printingProfile.Id))
                {
                    _printingProfile =
                        PrintingProfiles.FirstOrDefault(pp => pp.IsDefault) ??
                        PrintingProfiles.FirstOrDefault() ??
                        _printingProfile;
                }

                return _printingProfile;
            }

            set
            {
                _printingProfile = value;
            }
        }

        /// <summary>
        /// Follows PrintingProfile, so changing the profile changes this list, and the stored
        /// LayerThickness is then replaced on its next read.
        /// </summary>
        public virtual IEnumerable<ILayerThickness> LayerThicknesses
        {
            get
            {
                return PrintingProfile.Elements;
            }
        }

        /// <summary>
        /// Uses the same check-and-fallback as PrintingProfile. Here the last resort is First,
        /// which throws InvalidOperationException when the profile has no layer thicknesses instead
        /// of returning the stale value.
        /// </summary>
        [PropertyMarker]
        public virtual ILayerThickness LayerThickness
        {
            get
            {
                if (_layerThickness == null || LayerThicknesses.All(lt => lt.Id != _layerThickness.Id))
                {
                    _layerThickness =
                        LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ??
                        LayerThicknesses.First();
                }

                return _layerThickness;
            }

            set
            {
                _layerThickness = value;
            }
        }

        public virtual IEnumerable<IQuality> Qualities
        {
            get
            {
                return LayerThickness.Elements;
            }
        }

        /// <summary>
        /// Uses the same check-and-fallback against the qualities of the current LayerThickness.
        /// First throws when that list is empty.
        /// </summary>
        [PropertyMarker]
        public virtual IQuality Quality
        {
            get
            {
                if (_quality == null || Qualities.All(q => q.Id != _quality.Id))
                {
                    _quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
                }

                return _quality;
            }

            set
            {
                _quality = value;
            }
        }

        public virtual IEnumerable<IInfill> Infills
        {
            get
            {
                return Quality.Elements;
            }
        }

        /// <summary>
        /// Uses the same check-and-fallback against the infills of the current Quality. A fallback
        /// chosen in the getter does not call RefreshConfiguration. Configuration therefore
        /// reflects the last infill that was assigned, not one that a getter substituted later.
        /// </summary>
        [PropertyMarker]
        public virtual IInfill Infill
        {
            get
            {
                if (_infill == null || Infills.All(i => i.Id != _infill.Id))
                {
                    _infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
                }

                return _infill;
            }

            set
            {
                _infill = value;
                // Runs after the field is set because RefreshConfiguration reads this.Infill. That
                // read goes through the getter, so an assigned infill that is not among Infills is
                // replaced by the default before the lookup.
                RefreshConfiguration();
            }
        }

        [PropertyMarker]
        public virtual int InfillPattern
        {
            get
            {
                return _infillPattern;
            }

            set
            {
                _infillPattern = value;
            }
        }

        [PropertyMarker]
        public byte InfillDensity
        {
            get
            {
                return _infillDensity;
            }

            set
            {
                _infillDensity = value;
            }
        }

        [PropertyMarker]
        public virtual float Angle
        {
            get
            {
                return _angle;
            }

            set
            {
                _angle = value;
            }
        }

        public virtual IEnumerable<SurfaceLayerOption> SurfaceLayersTopOptions
        {
            get
            {
                // Top options run from the larger of 3 and VT_SurfaceQuantity + 1 up to the larger
                // of 10 and VT_Quantity. The option equal to VT_Quantity is flagged as default.
                // For example, VT_SurfaceQuantity 2 and VT_Quantity 5 give "3" to "10", with "5"
                // as default. If VT_Quantity is below the start of the range, no option is
                // default. Being an iterator, it reads Configuration again each time it is
                // enumerated.
                for (int i = Math.Max(1 + 2, Configuration.VT_SurfaceQuantity + 1); i <= Math.Max(4 + 6, Configuration.VT_Quantity); i++)
                {
                    yield return new SurfaceLayers(i.ToString(), i.ToString(), i == Configuration.VT_Quantity);
                }
            }
        }

        public virtual IEnumerable<SurfaceLayerOption> SurfaceLayersBottomOptions
        {
            get
            {
                // Bottom options run from 1 up to the larger of 6 and VB_Quantity. For example,
                // VB_Quantity 8 gives "1" to "8", with "8" as default. With VB_Quantity 0 the
                // range is "1" to "6" and no option is default.
                for (int i = 1; i <= Math.Max(6, Configuration.VB_Quantity); i++)
                {
                    yield return new SurfaceLayers(i.ToString(), i.ToString(), i == Configuration.VB_Quantity);
                }
            }
        }

        [PropertyMarker]
        public virtual SurfaceLayerOption SurfaceLayersTop
        {
            get
            {
                // The first non-null default found is stored and kept even after a later
                // RefreshConfiguration changes VT_Quantity. A null result is not kept, because ??
                // tries the lookup again on the next read.
                return _surfaceLayersTop ?? (_surfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault));
            }

            set
            {
                _surfaceLayersTop = value;
            }
        }

        [PropertyMarker]
        public virtual SurfaceLayerOption SurfaceLayersBottom
        {
            get
            {
                // Behaves the same as SurfaceLayersTop. The stored bottom option does not follow
                // later changes to VB_Quantity, and a null result is looked up again on each read.
                return _surfaceLayersBottom ?? (_surfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault));
            }

            set
            {
                _surfaceLayersBottom = value;
            }
        }

        [PropertyMarker]
        public virtual float OffsetsOuterContours
        {
            get
            {
                return _offsetOuterContours;
            }

            set
            {
                _offsetOuterContours = value;
            }
        }

        [PropertyMarker]
        public virtual float OffsetsInnerContours
        {
            get
            {
                return _offsetInnerContours;
            }

            set
            {
                _offsetInnerContours = value;
            }
        }

        [PropertyMarker]
        public virtual int PerimeterCount
        {
            get
            {
                return _perimeterCount;
            }

            set
            {
                _perimeterCount = value;
            }
        }

        [PropertyMarker]
        public virtual bool RandomSeam
        {
            get
            {
                return _randomSeam;
            }

            set
            {
                _randomSeam = value;
            }
        }

        [PropertyMarker]
        public virtual bool Bridges
        {
            get
            {
                return _bridges;
            }

            set
            {
                _bridges = value;
            }
        }

        [PropertyMarker]
        public virtual bool PrintBottom
        {
            get
            {
                return _printBottom;
            }

            set
            {
                _printBottom = value;
            }
        }

        [PropertyMarker]
        public virtual bool ShellSpiral
        {
            get
            {
                return _shellSpiral;
            }

            set
            {
                _shellSpiral = value;
            }
        }

        public virtual IEnumerable<IMaterialGroup> MaterialGroups
        {
            get
            {
                // Builds a new array of new groups on every read, so groups from separate reads
                // are different objects.
                return new[]
                    {
                        new MaterialGroup("Z_RESIN", "PRINTING_GROUP_RESIN", true),
                        new MaterialGroup("Z_BASIC", "PRINTING_GROUP_BASIC", false),
                        new MaterialGroup("Z_HIGH_TECH", "PRINTING_GROUP_HIGH_TECH", false)
                    };
            }
        }

        [PropertyMarker]
        public IMaterialGroup MaterialGroup
        {
            get
            {
                // Stores the first group whose IsDefault is set. First throws
                // InvalidOperationException if none is marked default. Assigning a different group
                // changes PrintingProfiles, so the stored PrintingProfile is checked against the
                // new list on its next read.
                return _materialGroup ?? (_materialGroup = MaterialGroups.First(mg => mg.IsDefault));
            }

            set
            {
                _materialGroup = value;
            }
        }

        [PropertyMarker]
        public uint ExtruderTemperature
        {
            get
            {
                return _extruderTemperature;
            }

            set
            {
                _extruderTemperature = value;
            }
        }

        [PropertyMarker]
        public uint PlatformTemperature
        {
            get
            {
                return _platformTemperature;
            }

            set
            {
                _platformTemperature = value;
            }
        }

        [PropertyMarker]
        public uint TopInfill
        {
            get
            {
                return _topInfill;
            }

            set
            {
                _topInfill = value;
            }
        }

        [PropertyMarker]
        public uint BottomInfill
        {
            get
            {
                return _bottomInfill;
            }

            set
            {
                _bottomInfill = value;
            }
        }

        [PropertyMarker]
        public float RetractionDistance
        {
            get
            {
                return _retractionDistance;
            }

            set
            {
                _retractionDistance = value;
            }
        }

        [PropertyMarker]
        public uint RetractionSpeed
        {
            get
            {
                return _retractionSpeed;
            }

            set
            {
                _retractionSpeed = value;
            }
        }

        [PropertyMarker]
        public int PrintSpeed
        {
            get
            {
                return _printSpeed;
            }

            set
            {
                _printSpeed = value;
            }
        }

        [PropertyMarker]
        public int FlowRatio
        {
            get
            {
                return _flowRatio;
            }

            set
            {
                _flowRatio = value;
            }
        }

        [PropertyMarker]
        public virtual float FirstLayerGap
        {
            get
            {
                return _firstLayerGap;
            }

            set
            {
                _firstLayerGap = value;
            }
        }

        [PropertyMarker]
        public bool ResinEnableRaft
        {
            get
            {
                return _resinEnableRaft;
            }

            set
            {
                _resinEnableRaft = value;
            }
        }

        [PropertyMarker]
        public float ResinRaftHeight
        {
            get
            {
                return _resinRaftHeight;
            }

            set
            {
                _resinRaftHeight = value;
            }
        }

        [PropertyMarker]
        public float ResinRaftOffset
        {
            get
            {
                return _resinRaftOffset;
            }

            set
            {
                _resinRaftOffset = value;
            }
        }

        [PropertyMarker]
        public bool ResinShouldLiftModel
        {
            get
            {
                return _resinShouldLiftModel;
            }

            set
            {
                _resinShouldLiftModel = value;
            }
        }

        [PropertyMarker]
        public float ResinLiftModelHeight
        {
            get
            {
                return _resinLiftModelHeight;
            }

            set
            {
                _resinLiftModelHeight = value;
            }
        }

        [PropertyMarker]
        public bool ResinEnableCrossSupport
        {
            get
            {
                return _resinEnableCrossSupport;
            }

            set
            {
                _resinEnableCrossSupport = value;
            }
        }

        [PropertyMarker]
        public int ResinLayerDisplayTime
        {
            get
            {
                return _resinLayerDisplayTime;
            }

            set
            {
                _resinLayerDisplayTime = value;
            }
        }

        [PropertyMarker]
        public int ResinLayerBlankingTime
        {
            get
            {
                return _resinLayerBlankingTime;
            }

            set
            {
                _resinLayerBlankingTime = value;
            }
        }

        [PropertyMarker]
        public int ResinBottomLayerDisplayTime
        {
            get
            {
                return _resinBottomLayerDisplayTime;
            }

            set
            {
                _resinBottomLayerDisplayTime = value;
            }
        }

        [PropertyMarker]
        public int ResinBottomLayersCount
        {
            get
            {
                return _resinBottomLayersCount;
            }

            set
            {
                _resinBottomLayersCount = value;
            }
        }

        [PropertyMarker]
        public bool ResinEnableSupportAdditionalDisplayTime
        {
            get
            {
                return _resinEnableSupportAdditionalDisplayTime;
            }

            set
            {
                _resinEnableSupportAdditionalDisplayTime = value;
            }
        }

        [PropertyMarker]
        public int ResinAdditionalSupportDisplayTime
        {
            get
            {
                return _resinAdditionalSupportDisplayTime;
            }

            set
            {
                _resinAdditionalSupportDisplayTime = value;
            }
        }

        [PropertyMarker]
        public double ResinZLiftDistance
        {
            get
            {
                return _resinZLiftDistance;
            }

            set
            {
                _resinZLiftDistance = value;
            }
        }

        [PropertyMarker]
        public double ResinZLiftRetractRate
        {
            get
            {
                return _resinZLiftRetractRate;
            }

            set
            {
                _resinZLiftRetractRate = value;
            }
        }

        [PropertyMarker]
        public double ResinZLiftFeedRate
        {
            get
            {
                return _resinZLiftFeedRate;
            }

            set
            {
                _resinZLiftFeedRate = value;
            }
        }
    }
}
