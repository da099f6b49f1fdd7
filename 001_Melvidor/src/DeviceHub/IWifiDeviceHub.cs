/*
 * Publishes device refreshes, Guid deletions, file-transfer status and stats as Rx subjects, with
 * asynchronous connect by URI and cookie and disconnect; exposing subjects lets callers both
 * subscribe and push.
 */
using System;
using System.Reactive.Subjects;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;
using FileTransfers;
using Events;
using Cloud.Folders;

namespace DeviceHub
{
    public interface IWifiDeviceHub
	{
		Subject<ValueChangedEventArgs<DeviceDetails2>> RefreshDevice { get; }
		Subject<Guid> DeleteDevice { get; }
		Subject<ValueChangedEventArgs<FileTransferStatus>> GetDeviceStream();
		Subject<ValueChangedEventArgs<StatsAndResourcesResponse>> GetStatsStream();

		System.Threading.Tasks.Task ConnectAsync(Uri address, System.Net.Cookie cookie);

		System.Threading.Tasks.Task DisconnectAsync();
	}
}
