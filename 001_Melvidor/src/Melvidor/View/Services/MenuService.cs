/*
 * Extends the shared menu service with one action: it sets the user's DoNotShowManageType flag and
 * writes the whole application settings object back through the serializer.
 */
using System;

using Melvidor.Shared.Abstracts.View.Services.Menu;
using WebBridge;

namespace Melvidor.View.Services
{

    public class MenuService : BaseMenuService
    {
        public MenuService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }

        public void ToggleDoNotShowManageTypeSettings(bool value)
        {
            ApplicationState.GetUserSettings().DoNotShowManageType = value;
            AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
        }
    }
}
