/*
 * Adds one warning check to the shared print settings base; the check reads the tab state and
 * returns its answer as a JSON string.
 */
using System;
using Melvidor.Shared.Abstracts.View.Services.Project;
using WebBridge;
using Newtonsoft.Json;

namespace Melvidor.View.Services.Project
{
    public class PrintSettingsService : BasePrintSettingsService
    {
        public PrintSettingsService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }

        public object ShouldDisplayAutomaticModelScalingWarning()
        {
            // Serializes true only when auto scaling is on, the printer is not resin and at least
            // one axis scale differs from 100 by more than 0.0001; X=100, Y=100, Z=105 gives true.
            return JsonConvert.SerializeObject(
                TabState.Settings.AutoScaleModelsEnabled &&
                    !TabState.Printer.IsResin &&
                    (Math.Abs(TabState.Settings.ModelAutoScaleX - 100f) > 0.0001 ||
                    Math.Abs(TabState.Settings.ModelAutoScaleY - 100f) > 0.0001 ||
                    Math.Abs(TabState.Settings.ModelAutoScaleZ - 100f) > 0.0001)
            );
        }
    }
}
