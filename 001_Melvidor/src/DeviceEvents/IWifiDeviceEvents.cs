/*
 * Exposes notification and integer progress streams as Rx subjects, plus asynchronous connect by
 * URI and cookie, and disconnect.
 */
using System;
using System.Net;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using EventPayloads;
using NotificationModels;

namespace DeviceEvents
{
    public interface IWifiDeviceEvents
    {
	    Subject<DataEventArgs<Notification>> GetNotificationStream();
	    Subject<DataEventArgs<int>> GetProgressStream();
	    Task ConnectAsync(Uri address, Cookie cookie);
	    Task DisconnectAsync();
	}
}
