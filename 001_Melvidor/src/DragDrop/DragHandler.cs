/*
 * Decides whether files dragged over the embedded browser may be dropped, and merges their names
 * into the current window's warnings list. CefSharp treats a true return from OnDragEnter as
 * cancelling the drag. Here the drag goes on only when at least one file has a known resin format
 * extension and the page URL contains neither the access token nor the SecondValue setting.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Resin.Printing;
using App.State;
using AuthModels;
using CefSharp;
using CefSharp.Enums;
using Microsoft.Extensions.Options;
using Settings;

namespace DragDrop;

public class DragHandler : IDragHandler
{
    private readonly IApplicationContext _applicationContext;
    private readonly IResinFileFormats _resinFileFormats;
    private readonly IOptions<AuthTokens> _authTokens;
    private readonly IOptions<Settings.AppSettings3> _appSettings;

    public DragHandler(IApplicationContext applicationContext, IResinFileFormats resinFileFormats, IOptions<AuthTokens> authTokens,
        IOptions<Settings.AppSettings3> appSettings)
    {
        _applicationContext = applicationContext;
        _resinFileFormats = resinFileFormats;
        _authTokens = authTokens;
        _appSettings = appSettings;
    }

    public bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask)
    {
        // Path.GetExtension keeps the leading dot and the result is lower-cased, so "Model.CTB" is
        // looked up as ".ctb".
        var allowed = dragData.FileNames.Any(x =>
            _resinFileFormats.AllFormatNames().Contains(Path.GetExtension(x)?.ToLower()));
        var isBasePathPage = browser.MainFrame.Url.Contains(_authTokens.Value.GetAccessToken());
        var isSecondPage = browser.MainFrame.Url.Contains(_appSettings.Value.SecondValue);
        // Runs on every drag entry, whether or not the drag is then cancelled.
        DragEnter(dragData);
        return !allowed || isBasePathPage || isSecondPage;
    }

    public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions)
    {
    }

    /// <summary>
    /// Updates only when a warnings list already exists and at least one dragged name is new; Union
    /// keeps each name once.
    /// </summary>
    private void DragEnter(IDragData dragData)
    {
        if (_applicationContext.GetCurrentWindow().GetWarnings() != null && dragData.FileNames.Any(x => !_applicationContext.GetCurrentWindow().GetWarnings().Contains(x)))
        {
            _applicationContext.GetCurrentWindow().SetWarnings(_applicationContext.GetCurrentWindow().GetWarnings().Union(dragData.FileNames).ToList());
        }
    }
}
