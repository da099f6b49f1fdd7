/*
 * Keeps one SignalR hub connection to a path built from a base address and a string-table entry,
 * sending a cookie and using WebSockets only. ConnectAsync throws away any connection that is not
 * in the Connected state, starts a new one and only then registers handlers for six server
 * messages. Each handler turns its payload into an item on one of four Rx subjects that callers
 * subscribe to. Messages about single devices, added devices and device groups all feed
 * RefreshDevice, while status and stats messages pass on the mode the server sent. If starting
 * fails, the connection is cleared so a later ConnectAsync builds a fresh one.
 */
using DeviceGroups;
using DeviceHub;
using StringResources;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Events;
using Cloud.Folders;
using FileTransfers;
using System;
using DeviceDetails;
using System.Threading.Tasks;
using System.Net;
using DeviceReferences;
using Modes;
using System.Reactive.Subjects;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;
using static StringResources.StringTable;

namespace DeviceRealtime;

public class DeviceHubClient : IWifiDeviceHub
{
    /// <summary>
    /// All four subjects are created once in the constructor and are not recreated on reconnect, so
    /// subscriptions stay valid across connections.
    /// </summary>
    private readonly Subject<ValueChangedEventArgs<DeviceDetails2>> refreshDevice;
    public Subject<ValueChangedEventArgs<DeviceDetails2>> RefreshDevice => refreshDevice;

    private readonly Subject<Guid> deleteDevice;
    public Subject<Guid> DeleteDevice => deleteDevice;

    private readonly Subject<ValueChangedEventArgs<FileTransferStatus>> deviceStatus;
    public Subject<ValueChangedEventArgs<FileTransferStatus>> GetDeviceStream() => deviceStatus;

    private readonly Subject<ValueChangedEventArgs<StatsAndResourcesResponse>> statsAndResources;
    public Subject<ValueChangedEventArgs<StatsAndResourcesResponse>> GetStatsStream() => statsAndResources;

    private HubConnection? hubConnection;
    private HubConnection? GetHubConnection() => hubConnection;
    private void SetHubConnection(HubConnection? connection) => hubConnection = connection;
    /// <summary>
    /// A connection that exists but is reconnecting or disconnected counts as not connected, which
    /// makes ConnectAsync replace it.
    /// </summary>
    private bool IsConnected() => GetHubConnection() != null && GetHubConnection()!.State == HubConnectionState.Connected;

    public DeviceHubClient()
    {
        refreshDevice = new Subject<ValueChangedEventArgs<DeviceDetails2>>();
        deleteDevice = new Subject<Guid>();
        deviceStatus = new Subject<ValueChangedEventArgs<FileTransferStatus>>();
        statsAndResources = new Subject<ValueChangedEventArgs<StatsAndResourcesResponse>>();
    }

    public async Task ConnectAsync(Uri baseApiAddress, Cookie cookie)
    {
        if (!IsConnected())
        {
            // A leftover connection is stopped and disposed first, and any error from that is
            // ignored so a new connection can still be built.
            if (GetHubConnection() != null)
            {
                try
                {
                    await DisconnectAsync();
                }
                catch (Exception)
                {
                }
            }

            SetHubConnection(new HubConnectionBuilder().WithUrl($"{baseApiAddress}{GetMessage(18102)}", options =>
            {
                options.Cookies.Add(cookie);
                options.Transports = HttpTransportType.WebSockets;
            }).WithAutomaticReconnect().AddNewtonsoftJsonProtocol().Build());
            try
            {
                await GetHubConnection()!.StartAsync();
                // Handlers are attached only after StartAsync succeeds, and RegisterHandlers
                // checks the state again, so if the connection dropped right after starting, no
                // handlers are attached.
                RegisterHandlers();
            }
            catch (Exception)
            {
                // The start error is swallowed and the field cleared, so the caller sees no
                // exception and the client simply reports not connected.
                SetHubConnection(null);
            }
        }
    }

    public async Task DisconnectAsync()
    {
        if (GetHubConnection() != null)
        {
            try
            {
                await GetHubConnection()!.StopAsync();
            }
            finally
            {
                // This runs even if StopAsync throws, so the connection is always disposed and
                // cleared, and the StopAsync error then reaches the caller.
                if (GetHubConnection() != null)
                {
                    await GetHubConnection()!.DisposeAsync();
                }

                SetHubConnection(null);
            }
        }
    }

    private void RegisterHandlers()
    {
        if (IsConnected())
        {
            GetHubConnection()!.On<DeviceGroup>("RefreshDevicesData", OnRefreshDevicesData);
            GetHubConnection()!.On<DeviceDetails2>("RefreshDeviceData", OnRefreshDeviceData);
            GetHubConnection()!.On<DeviceData>("AddDeviceData", OnAddDeviceData);
            GetHubConnection()!.On<DeviceReference>("DeleteDevice", OnDeleteDevice);
            GetHubConnection()!.On<DeleteMode, FileTransferStatus>("RefreshDeviceStatus", OnRefreshDeviceStatus);
            GetHubConnection()!.On<DeleteMode, StatsAndResourcesResponse>("RefreshStatsAndResources", OnRefreshStatsAndResources);
        }
    }

    /// <summary>
    /// Group refreshes are tagged DeleteMode.Unknown and pass null details when the group has no
    /// DeviceDataResponse.
    /// </summary>
    private void OnRefreshDevicesData(DeviceGroup response) => RefreshDevice.OnNext(new ValueChangedEventArgs<DeviceDetails2>(DeleteMode.Unknown, response.DeviceDataResponse?.DeviceResponse));
    private void OnRefreshDeviceData(DeviceDetails2 response) => RefreshDevice.OnNext(new ValueChangedEventArgs<DeviceDetails2>(DeleteMode.Printer, response));
    /// <summary>
    /// Added devices go to the same stream as refreshed devices, tagged DeleteMode.Printer, so
    /// subscribers cannot tell the two apart by tag.
    /// </summary>
    private void OnAddDeviceData(DeviceData response) => RefreshDevice.OnNext(new ValueChangedEventArgs<DeviceDetails2>(DeleteMode.Printer, response.DeviceResponse));
    private void OnDeleteDevice(DeviceReference response) => DeleteDevice.OnNext(response.DeviceId);
    private void OnRefreshDeviceStatus(DeleteMode mode, FileTransferStatus status) => GetDeviceStream().OnNext(new ValueChangedEventArgs<FileTransferStatus>(mode, status));
    private void OnRefreshStatsAndResources(DeleteMode mode, StatsAndResourcesResponse stats) => GetStatsStream().OnNext(new ValueChangedEventArgs<StatsAndResourcesResponse>(mode, stats));
}
