/*
 * Keeps one SignalR hub connection and republishes messages from two hub methods through Rx
 * subjects. Notifications arrive as Notification objects and progress as ints, each wrapped in
 * DataEventArgs. ConnectAsync builds the hub URL from the API base address, attaches the cookie,
 * and enables automatic reconnect and the Newtonsoft JSON protocol. It then starts the connection
 * and registers the handlers. The constructor creates the subjects once, so callers can subscribe
 * before connecting and stay subscribed across reconnections. DisconnectAsync stops, disposes and
 * clears the connection, so a later ConnectAsync builds a new one.
 */
using Microsoft.AspNetCore.SignalR.Client;

using Microsoft.Extensions.DependencyInjection;

using System;

using System.Net;

using System.Reactive.Subjects;

using System.Text;

using System.Threading.Tasks;

using DeviceEvents;

using EventPayloads;

using NotificationModels;

namespace SignalRClient
{
    #nullable disable
    public class HubClient : IWifiDeviceEvents
    {
        private readonly Subject<DataEventArgs<Notification>> notificationSubject;
        private readonly Subject<DataEventArgs<int>> progressSubject;
        private HubConnection hubConnection;
        
        public Subject<DataEventArgs<Notification>> GetNotificationStream() => notificationSubject;
        public Subject<DataEventArgs<int>> GetProgressStream() => progressSubject;
        private HubConnection GetConnection() => hubConnection;
        
        private void SetConnection(HubConnection value) => hubConnection = value;
        
        private bool IsConnected() => GetConnection() != null && GetConnection().State == HubConnectionState.Connected;
        
        public async Task ConnectAsync(Uri baseApiAddress, Cookie cookie)
        {
            // An early return when already connected stops repeated calls from creating a second
            // connection or registering duplicate handlers.
            if (IsConnected())
                return;

            // A connection that exists but is not Connected is torn down first. Errors from
            // stopping it are ignored so that a new connection can still be built.
            if (GetConnection() != null)
            {
                try
                {
                    await DisconnectAsync();
                }
                catch (Exception)
                {
                }
            }

            HubConnection connection = NewtonsoftJsonProtocolDependencyInjectionExtensions.AddNewtonsoftJsonProtocol(HubConnectionBuilderExtensions.WithAutomaticReconnect(HubConnectionBuilderHttpExtensions.WithUrl(new HubConnectionBuilder(), 
                new StringBuilder().Append((object) baseApiAddress).Append(StringResources.StringTable.GetMessage(80166)).ToString(), 
                    options => 
                    {
                        options.Cookies.Add(cookie);
                    })))
                .Build();
            SetConnection(connection);
            try
            {
                await connection.StartAsync();
                // Handlers are registered only after StartAsync succeeds, because Subscribe does
                // nothing unless the state is Connected.
                Subscribe<Notification>(GetNotificationStream(), StringResources.StringTable.GetMessage(80200));
                Subscribe<int>(GetProgressStream(), StringResources.StringTable.GetMessage(80228));
            }
            catch (Exception)
            {
                // When starting fails, the field is cleared and the exception is not rethrown, so
                // the caller only sees that the client is not connected.
                SetConnection(null);
            }
        }
        
        /// <summary>
        /// Does nothing when there is no connection; the finally block disposes and clears the connection even
        /// when StopAsync throws.
        /// </summary>
        public async Task DisconnectAsync()
        {
            if (GetConnection() == null)
                return;

            try
            {
                await GetConnection().StopAsync();
            }
            finally
            {
                if (GetConnection() != null)
                    await GetConnection().DisposeAsync();
                SetConnection(null);
            }
        }
        
        private void Subscribe<TResponse>(IObserver<DataEventArgs<TResponse>> observer, string methodName)
        {
            if (!IsConnected())
                return;

            // Each incoming message is wrapped in DataEventArgs and pushed to the observer, and
            // the subject is never completed or faulted here.
            GetConnection().On<TResponse>(methodName, (data => 
                observer.OnNext(new DataEventArgs<TResponse>(data))));
        }
        
        public HubClient()
        {
            notificationSubject = new Subject<DataEventArgs<Notification>>();
            progressSubject = new Subject<DataEventArgs<int>>();
        }
    }
}
