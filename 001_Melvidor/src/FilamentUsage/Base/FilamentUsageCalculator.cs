/*
 * Tallies extruded material per filament type from a stream of packed commands and turns the
 * totals into filament profiles. Initialize creates the per-type totals and weight factors that
 * moves and results read, so it has to run before processing. Process sends each command by its
 * runtime type: moves add extrusion to the active type's total, offset messages rebase the last
 * extrusion position, and byte messages switch the active extruder. GetResults scales every total
 * and derives length, weight, volume and density, with subclasses supplying the types, densities
 * and extruder mapping.
 */
using SliceData;
using System.Linq;
using Melvidor.ZCode.Implementation.Calculators;
using App.FilamentProfiles;
using BinaryPacking;
using Messages.Byte;
using Messages.Numeric;
using Messaging.Optional;
using Validation.Models;

namespace FilamentUsage.Base
{
    public abstract class FilamentUsageCalculator
    {
        /// <summary>
        /// Weight multiplier per filament type; protected so subclasses can add entries for extra
        /// types after the base Initialize adds Material.
        /// </summary>
        protected System.Collections.Generic.Dictionary<FilamentType, double> weightFactors;

        /// <summary>
        /// Raw extrusion totals in command units, before division by amountScale; its keys decide
        /// which types GetResults reports.
        /// </summary>
        private System.Collections.Generic.Dictionary<FilamentType, double> extrudedAmounts;

        private double amountScale;

        private int lastExtrusion;

        protected int ActiveExtruder;

        protected abstract System.Collections.Generic.IEnumerable<FilamentType> GetFilamentTypes();

        protected abstract double GetDensity(FilamentType filamentType);

        protected virtual double GetVolume(FilamentType filamentType)
        {
            // Scaled amount times π times diameter squared over 40: an amount of 100 gives 100 ×
            // 3.14159 × 0.030625 / 40 ≈ 0.2405.
            return GetAmountByFilament()[filamentType] * 3.141592653589793 * GetFilamentDiameter() * GetFilamentDiameter() / 40.0;
        }

        protected double GetFilamentDiameter() => 0.175;

        protected virtual double GetWeight(FilamentType filamentType)
        {
            // The indexer throws KeyNotFoundException when no weight factor was added for the
            // type, so every reported type needs one.
            return GetAmountByFilament()[filamentType] * weightFactors[filamentType];
        }

        protected virtual double GetLength(FilamentType filamentType)
        {
            return GetAmountByFilament()[filamentType] * 0.001;
        }

        protected virtual FilamentType GetActiveFilamentType() => FilamentType.Material;

        protected virtual double GetTg(FilamentType filamentType) => 0;

        /// <summary>
        /// Adds material measured outside the command stream (resin: a contour area times the layer
        /// thickness); the filament calculators count it from the moves instead.
        /// </summary>
        public virtual void ApplyCorrection(double length, double extrusion)
        {
        }

        protected System.Collections.Generic.Dictionary<FilamentType, double> GetAmountByFilament()
        {
            // Builds a new dictionary on each call and leaves the raw totals unchanged; with
            // amountScale 100, a raw 5000 becomes 50.
            return extrudedAmounts.ToDictionary((f) => f.Key, (f) => f.Value / amountScale);
        }

        public void Reset()
        {
            ActiveExtruder = 0;
            lastExtrusion = 0;
            // New dictionaries are needed because Initialize fills them with Add, which throws on
            // a key that is already present.
            extrudedAmounts = new System.Collections.Generic.Dictionary<FilamentType, double>();
            weightFactors = new System.Collections.Generic.Dictionary<FilamentType, double>();
        }

        public virtual void Initialize(DocumentHeader header)
        {
            Reset();
            weightFactors.Add(FilamentType.Material, header.PrintingProfile.Weight);
            amountScale = header.GetTravelSpeed();
            foreach (FilamentType item in GetFilamentTypes())
            {
                extrudedAmounts.Add(item, 0.0);
            }
        }

        public virtual void Initialize(int scale)
        {
            Reset();
            weightFactors.Add(FilamentType.Material, 0.0);
            amountScale = scale;
            foreach (FilamentType item in GetFilamentTypes())
            {
                extrudedAmounts.Add(item, 0.0);
            }
        }

        public System.Collections.Generic.IDictionary<FilamentType, FilamentProfile> Calculate(PrintFile file, bool absolute)
        {
            Reset();
            Initialize(file.Header);
            ProcessAll(file.GetLayers(), absolute);
            return GetResults();
        }

        public System.Collections.Generic.IDictionary<FilamentType, FilamentProfile> GetResults()
        {
            // Keys come from the raw totals, so only the types registered at initialization
            // appear, and each getter recomputes the scaled dictionary.
            return GetAmountByFilament().Keys.ToDictionary((FilamentType filamentType) => filamentType, (FilamentType a) => new FilamentProfile(a, GetLength(a), GetWeight(a), GetVolume(a), GetDensity(a)));
        }

        private void HandleOffset(OptionalIntsMessage message)
        {
            // Rebases the extrusion position without adding material, so the next non-absolute
            // move is measured from this value; a missing fourth value leaves it unchanged.
            if (message.FourthValue.HasValue)
            {
                lastExtrusion = message.FourthValue.Value;
            }
        }

        private void HandleMove(OptionalFieldsMessage message, bool absolute)
        {
            if (message.Quaternary.HasValue)
            {
                // With lastExtrusion 100 and a value of 150, non-absolute adds 50 and sets
                // lastExtrusion to 150, while absolute adds 150 and moves lastExtrusion to 250; a
                // move without the fourth field adds nothing.
                int num = (absolute ? message.Quaternary.Value : (message.Quaternary.Value - lastExtrusion));
                lastExtrusion += num;
                extrudedAmounts[GetActiveFilamentType()] += num;
            }
        }

        private void HandleExtruderChange(ByteMessage message)
        {
            // Only stores the index; later moves are credited through GetActiveFilamentType, and
            // earlier totals stay where they were.
            ActiveExtruder = message.GetValue();
        }

        public void Process(IBinaryPacked command, bool absolute)
        {
            // Checked in this order, so a command matching several types takes the first branch;
            // commands of any other type are ignored.
            if (command is OptionalFieldsMessage)
            {
                HandleMove((OptionalFieldsMessage)command, absolute);
            }
            else if (command is OptionalIntsMessage)
            {
                HandleOffset((OptionalIntsMessage)command);
            }
            else if (command is ByteMessage)
            {
                HandleExtruderChange((ByteMessage)command);
            }
        }

        public void ProcessAll(System.Collections.Generic.IEnumerable<IBinaryPacked> commands, bool absolute)
        {
            foreach (IBinaryPacked item in commands)
            {
                Process(item, absolute);
            }
        }
    }
}
