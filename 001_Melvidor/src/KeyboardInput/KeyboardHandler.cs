/*
 * Re-raises keys from the embedded browser as WPF keyboard routed events on the hosting
 * WindowsFormsHost, so WPF key handling sees them too. The pre-key hook raises the preview events
 * and the key hook the bubbling ones. Both go through one method that runs on the host's
 * dispatcher and reports whether WPF marked the event handled.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using CefSharp;
using CefSharp.Enums;

namespace KeyboardInput;

public class KeyboardHandler : IKeyboardHandler
{
    private readonly System.Windows.Forms.Integration.WindowsFormsHost _host;

    public KeyboardHandler(System.Windows.Forms.Integration.WindowsFormsHost host)
    {
        _host = host;
    }

    /// <summary>
    /// The returned Handled flag tells CefSharp whether the key was consumed; the ref handled
    /// argument is left untouched.
    /// </summary>
    public bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
        bool isSystemKey, ref bool handled)
    {
        return SendKeyEvent(type, windowsKeyCode);
    }

    public bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
        bool isSystemKey)
    {
        return SendKeyEvent(type, windowsKeyCode, preview: false);
    }

    private bool SendKeyEvent(KeyType type, int windowsKeyCode, bool preview = true)
    {
        // Overwritten on every path that goes on to raise an event.
        RoutedEvent _routedEvent = UIElement.KeyDownEvent;
        switch (type)
        {
            case KeyType.KeyDown:
            case KeyType.RawKeyDown:
                // RawKeyDown and KeyDown both map to the same WPF event. Char carries a character
                // code rather than a virtual key, so it is not re-raised.
                _routedEvent = preview ? Keyboard.PreviewKeyDownEvent : Keyboard.KeyDownEvent;
                break;
            case KeyType.KeyUp:
                _routedEvent = preview ? Keyboard.PreviewKeyUpEvent : Keyboard.KeyUpEvent;
                break;
            case KeyType.Char:
                return false;
            default:
                return false;
        }

        // After a key-up, command CanExecute states are re-queried at idle priority, queued
        // asynchronously so the key path does not wait for it.
        if (type == KeyType.KeyUp)
        {
            _host.Dispatcher.InvokeAsync(CommandManager.InvalidateRequerySuggested, DispatcherPriority.ApplicationIdle);
        }

        // Invoke blocks until the lambda has run on the UI thread, so the returned flag reflects
        // what WPF handlers set.
        return _host.Dispatcher.Invoke(() =>
        {
            KeyboardDevice device = Keyboard.PrimaryDevice;
            PresentationSource source =
                PresentationSource.FromDependencyObject(_host) ?? PresentationSource.CurrentSources.Cast<PresentationSource>().First();
            const int timestamp = 0;
            Key key = KeyInterop.KeyFromVirtualKey(windowsKeyCode);
            var parameters = new KeyEventArgs(device, source, timestamp, key);
            parameters.RoutedEvent = _routedEvent;
            // Alt+Space is pre-marked handled, so WPF handlers see Handled already true and the
            // browser is told the key was consumed.
            if (key == Key.Space && Keyboard.Modifiers == ModifierKeys.Alt)
            {
                parameters.Handled = true;
            }

            // Home and End are never raised, so they return false and stay with the browser.
            if (key != Key.Home && key != Key.End)
            {
                _host.RaiseEvent(parameters);
            }

            return parameters.Handled;
        });
    }
}
