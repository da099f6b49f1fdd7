using System.Collections.Generic;
using System.IO;
using System.Linq;
using CefSharp;
using CefSharp.Enums;
using Microsoft.Extensions.Options;
using Printing.Notifications;

namespace DragDrop.Filtering;

public class DragDropHandler : IDragHandler
{
    private readonly ProjectHost _projectHost;
    private readonly IPrinterCatalog _printerCatalog;
    private readonly IOptions<DragDropOptions> _options;

    public DragDropHandler(ProjectHost projectHost, IPrinterCatalog printerCatalog,
        IOptions<DragDropOptions> options)
    {
        _projectHost = projectHost;
        _printerCatalog = printerCatalog;
        _options = options;
    }

    public bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData,
        DragOperationsMask mask)
    {
        // The project state counts as authorization only while it equals the Before state.
        var isAuthorizationState = _projectHost.CurrentState().CurrentProjectState == ProjectsStates.Before;
        // A substring match, so any main-frame URL containing the destination URL counts as the
        // core page.
        var isCoreUrl = browser.MainFrame.Url.Contains(_options.Value.DestinationUrl());
        // Path.GetExtension keeps the leading dot and the result is lowercased, so "Scan.PDF" is
        // looked up as ".pdf". One file missing from the catalog is enough.
        var containsNotSupportedFile =
            dragData.FileNames.Any(file => !_printerCatalog.GetSupportedPrinterNames().Contains(Path.GetExtension(file)?.ToLower()));

        // Only when a document list already exists and the drag brings a file not in it, the union
        // is stored. Union drops duplicates. This runs whether or not the drag is then cancelled.
        if (_projectHost.CurrentState().MultipleDocuments() != null &&
            dragData.FileNames.Any(file => !_projectHost.CurrentState().MultipleDocuments().Contains(file)))
            _projectHost.CurrentState().SetMultipleFilesDroppedByTheUser(_projectHost.CurrentState()
                .MultipleDocuments().Union(dragData.FileNames).ToList());

        // In CefSharp, returning true cancels the drag. Dropping is allowed only on the
        // authorization state or the core URL, and only when every file is supported.
        return isAuthorizationState || isCoreUrl ? containsNotSupportedFile : true;
    }

    public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
        IList<DraggableRegion> regions)
    {
    }
}
