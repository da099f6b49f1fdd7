/*
 * Carries slice progress to event handlers: a status report, current and total layers, a
 * completion percentage, a filament-type-to-profile map and an extruder index through get/set
 * method pairs, plus four calculation settings as auto-properties. Each setter stores the value or
 * reference it is given without checks. Nothing here derives the percentage from the layer counts,
 * so whoever raises the event must set every value consistently itself.
 */
using System;
using System.Collections.Generic;
using App.FilamentProfiles;
using Status.Checks;
using Melvidor.ZCode.Implementation.Calculators;
using Melvidor.Configuration.Interfaces.Configurations;

namespace PrintEvents
{
    public class SliceProgressEventArgs : EventArgs
    {
        private IStatusReport _header;
        private int _currentLayer;
        private int _totalLayers;
        /// <summary>
        /// Held as given; it is not computed from _currentLayer and _totalLayers.
        /// </summary>
        private double _percentComplete;
        /// <summary>
        /// Holds the dictionary instance the caller passed, so later changes to it by the caller
        /// are visible to handlers.
        /// </summary>
        private IDictionary<FilamentType, FilamentProfile> _filamentUsages;
        /// <summary>
        /// Plain integer with no range enforced here.
        /// </summary>
        private int _extruderIndex;

        public IStatusReport GetHeader()
        {
            return _header;
        }

        public void SetHeader(IStatusReport header)
        {
            _header = header;
        }

        public int GetCurrentLayer()
        {
            return _currentLayer;
        }

        public void SetCurrentLayer(int currentLayer)
        {
            _currentLayer = currentLayer;
        }

        public int GetTotalLayers()
        {
            return _totalLayers;
        }

        public void SetTotalLayers(int totalLayers)
        {
            _totalLayers = totalLayers;
        }

        public double GetPercentComplete()
        {
            return _percentComplete;
        }

        public void SetPercentComplete(double percentComplete)
        {
            _percentComplete = percentComplete;
        }

        public IDictionary<FilamentType, FilamentProfile> GetFilamentUsages()
        {
            return _filamentUsages;
        }

        public void SetFilamentUsages(IDictionary<FilamentType, FilamentProfile> filamentUsages)
        {
            _filamentUsages = filamentUsages;
        }

        public int GetExtruderIndex()
        {
            return _extruderIndex;
        }

        public void SetExtruderIndex(int extruderIndex)
        {
            _extruderIndex = extruderIndex;
        }

        /// <summary>
        /// Gets or sets a Printing profile involved into a calculation.
        /// </summary>
        public IPrintingProfile PrintingProfile { get; set; }

        /// <summary>
        /// Gets or sets an Infill involved into a calculation.
        /// </summary>
        public IInfill Infill { get; set; }

        /// <summary>
        /// Gets or sets a Quality involved into a calculation.
        /// </summary>
        public IQuality Quality { get; set; }

        /// <summary>
        /// Gets or sets a Layer thickness involved into a calculation.
        /// </summary>
        public ILayerThickness LayerThickness { get; set; }
    }
}
