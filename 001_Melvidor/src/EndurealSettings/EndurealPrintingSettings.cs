/*
 * Endureal print settings on the M200 Plus defaults: a fresh instance as the default, registry key
 * "Endureal", support materials narrowed to keys 19 to 22 of AllSupportMaterials, and three named
 * alerts each mapped to a pair of factors.
 */
using System.Collections.Generic;
using System.Linq;
using App.M200PlusSettings;
using Melvidor.Configuration;

namespace EndurealSettings
{
    public class EndurealPrintingSettings : M200PlusDefaultSettings
    {
        public override PrintSettings LoadDefault() => new EndurealPrintingSettings();

        public override Dictionary<int, string> SupportMaterials =>
            AllSupportMaterials.Where(x => new List<int>() { 19, 20, 21, 22 }.Contains(x.Key))
                .ToDictionary(x => x.Key, t => t.Value);

        public override string GetRegKey() => "Endureal";

        public override void ResetAdvancedParams(bool resetTo3dPrintingFactory = false, bool resetToDefaultMode = false, bool resetToCustomMode = false)
        {
            // The base reset runs first, so the 60 set afterwards is not overwritten by it.
            base.ResetAdvancedParams(resetTo3dPrintingFactory, resetToDefaultMode, resetToCustomMode);
            TemperatureStabilizationTime = 60;
        }

        public override Dictionary<string, System.Tuple<float, float>> ShrinkageIncreaseFactors
            => new()
            {
                ["Idle High Temp Alert"] = new(1.5f, 3f),
                ["High Temp Alert"] = new(1.5f, 1.5f),
                ["Low Temp Alert"] = new(1.5f, 1.5f)
            };
    }
}
