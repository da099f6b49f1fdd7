/*
 * Contract for copying any object to a clipboard, reading it back, and subscribing to change
 * notifications.
 */
using System;

namespace Melvidor.Shared.Interop
{
    public interface IClipboardService
    {
	    void AddClipboardChanged(EventHandler handler);
	    void RemoveClipboardChanged(EventHandler handler);
	    void CopyToClipboard(object data);
	    object GetClipboardData();
	}
}
