/*
 * Binds the shared translation service to this app, handing the web bridge and service provider to
 * its base; it adds no behaviour of its own.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Windows;

using CefSharp.DevTools;
using Newtonsoft.Json;

using WebBridge;
using Melvidor.Shared.Abstracts.View.Services.Translation;

using App.Background;

namespace Melvidor.View.Services
{
    public class TranslationService : BaseTranslationService
    {
        public TranslationService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }

    }
}
