/*
 * Talks to a printer over TCP, on port 8002 unless the IPAddress constructor says otherwise, and
 * finds printers with a UDP broadcast on port 8001. OpenConnection starts an asynchronous connect
 * and waits up to five seconds for it, and only then are the stream and IsConnected set.
 * SendAndReport builds a request with PrinterProtocol, writes it, gathers reply packets until the
 * line goes quiet, and stores each parsed response on the matching command. When a callback is
 * set, it reports each command's status as JSON. A successful SendAndReport ends with Disconnect,
 * so every exchange needs a fresh Connect first.
 */
using Melvidor.Wifi.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

using Melvidor.Printers.Enums;
using Melvidor.Wifi.Implementations.JsonClasses;
using Timer = System.Threading.Timer;

using Newtonsoft.Json;
using tiuTKHf9QTM8NjK5exr;
using VD12kufTGaGGi2bNPXb;
using XFmADgfxZoaJIO3boPU;
using YSfvWqVbHLDn2ZhJWnX;

namespace PrinterConnection
{
    public class TcpPrinterClient : IPrinterClient, IDisposable
    {
        /// <summary>
        /// Every constructor sets this to 8002, and only the IPAddress constructor replaces it with
        /// its second argument.
        /// </summary>
        private readonly int port;
        private IPAddress ip;
        /// <summary>
        /// Kept so that Disconnect can pass it to EndConnect.
        /// </summary>
        private IAsyncResult connectResult;
        private TcpClient tcpClient;
        private NetworkStream stream;

        /// <summary>
        /// Set true only after the connect wait succeeded and a stream was obtained. Connect and
        /// OpenConnection check it and close an existing link first.
        /// </summary>
        public bool IsConnected;
        /// <summary>
        /// Called with the event name "DeviceStatusUpdate" and a serialized PrinterStatusUpdate. It
        /// is set only by the Action constructor, so the other constructors never report status.
        /// </summary>
        private readonly Action<string, string> statusCallback;

        public int GetPort()
        {
            return port;

        }
        public IPAddress Ip
        {
            get
            {
                return ip;
            }
            private set
            {
                ip = value;
            }
        }
        /// <summary>
        /// Opens no connection; Connect must be called before Send.
        /// </summary>
        public TcpPrinterClient()
        {
            port = 8002;
        }

        public TcpPrinterClient(Action<string, string> a)
        {

            port = 8002;
            statusCallback = a;
        }

        /// <summary>
        /// Connects at once. A constructor cannot return the result, so callers must check
        /// IsConnected afterwards. IPAddress.Parse throws FormatException on an unparsable string.
        /// </summary>
        public TcpPrinterClient(string a)
        {
            port = 8002;
            Ip = IPAddress.Parse(a);
            OpenConnection();
        }

        public TcpPrinterClient(IPAddress a, int b = 8002)
        {
            // The value 8002 is overwritten by b two lines later, so the default of b is what
            // actually supplies 8002.
            port = 8002;
            Ip = a;
            port = b;
            OpenConnection();

        }

        /// <summary>
        /// b is a serial number that is passed through only so that a failed connect can be
        /// reported for that device.
        /// </summary>
        public bool Connect(string a, string b = "")
        {
            Ip = IPAddress.Parse(a);
            if (IsConnected)
            {
                Disconnect();
            }
            return OpenConnection(b);
        }

        public bool Connect(IPAddress a)
        {
            Ip = a;
            if (IsConnected)
            {
                Disconnect();
            }
            return OpenConnection();
        }

        internal bool OpenConnection(string serialNumber = "")
        {
            if (IsConnected)
            {
                Disconnect();
            }
            try
            {
                tcpClient = new TcpClient
                {
                    SendTimeout = 5000,
                    ReceiveTimeout = 5000
                };

                // BeginConnect plus a bounded WaitOne caps the connect at 5000 ms. A plain Connect
                // could block for the operating system's own timeout.
                connectResult = tcpClient.BeginConnect(Ip, GetPort(), null, null);

                // WaitOne returning true only means the attempt finished. A refused connection
                // makes GetStream throw InvalidOperationException, and that exception lands in the
                // catch just as the timeout does.
                if (!(connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(5000))))
                {
                    tcpClient.Close();
                    throw new System.TimeoutException();
                }
                stream = tcpClient.GetStream();
                IsConnected = true;
                return true;
            }
            catch (Exception)
            {
                IsConnected = false;
                tcpClient = null;
                stream = null;
                connectResult = null;                
                // A failure is reported, as status -1, only when a callback exists and a serial
                // number was given.
                if (statusCallback != null && !string.IsNullOrEmpty(serialNumber))
                {
                    var serializedStatus = JsonConvert.SerializeObject(new PrinterStatusUpdate
                    {
                        SerialNumber = serialNumber,
                        Status = -1
                    });
                    statusCallback("DeviceStatusUpdate", serializedStatus);
                }
                return false;
            }
            finally
            {
                // Runs on both paths, so every attempt is logged with its outcome.
                Trace.WriteLine($"Ip {Ip}, connected {IsConnected}");
                
            }
        }

        public void Disconnect()
        {
            if (IsConnected)
            {
                // EndConnect completes the asynchronous connect started in OpenConnection before
                // the stream and client are closed. When IsConnected is false, the method does
                // nothing.
                tcpClient.EndConnect(connectResult);
                stream.Close();
                tcpClient.Close();
                tcpClient?.Dispose();
                stream?.Dispose();
                stream = null;
                tcpClient = null;
                connectResult = null;
                IsConnected = false;
            }
        }


        public bool Send(params PrinterCommand[] commands)
        {
            // An empty serial number means any status report carries an empty SerialNumber.
            return SendAndReport("", commands);
        }

        public bool SendAndReport(string a, params PrinterCommand[] commands)
        {
            var bytes = PrinterProtocol.BuildRequest(commands);
            // Uses tcpClient without a null check, so a connection must already be open. Otherwise
            // this line throws NullReferenceException.
            tcpClient.Client.ReceiveTimeout = 5000;
            tcpClient.Client.SendTimeout = 5000;
            if (!TryWrite(bytes))
            {
                return false;
            }
            var responses = ReadResponses();

            var response = PrinterProtocol.ParseResponse(responses);

            if (response == null)
            {
                return false;
            }

            // Response i is paired with commands[i], so the parsed response count must not exceed
            // the number of commands passed in.
            for (var i = 0; i < response.responses.Count; i++)
            {
                var responseType = response.responses[i];
                commands[i].Response = responseType;

                var fields = responseType.fields != null ? string.Join(Environment.NewLine, responseType.fields) : "";
                // Trace output is written only for responses that carry a status.
                Trace.WriteLineIf(responseType.status != null,
                    $"{Environment.NewLine}*****{Environment.NewLine}IP: {Ip}{Environment.NewLine}Message: {commands[i].type}\nstatus: {(ResponseStatus?)responseType.status}{Environment.NewLine}{fields}{Environment.NewLine}");

                if (statusCallback != null)
                {
                    var serializedStatus = JsonConvert.SerializeObject(new PrinterStatusUpdate
                    {
                        SerialNumber = a,
                        Status = (int?)commands[i].GetStatus()
                    });
                    statusCallback("DeviceStatusUpdate", serializedStatus);
                }
            }

            // Only the success path reaches Disconnect. The false returns above leave the
            // connection as it was.
            Disconnect();

            return true;
        }


        private bool TryWrite(byte[] a)
        {
            // The post-decrement gives exactly three attempts: 3, 2 and 1 pass the test, and 0
            // ends the loop. Write exceptions are swallowed between tries.
            var num = 3;
            while (num-- > 0)
            {
                try
                {
                    stream.Write(a, 0, a.Length);
                    return true;
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Each Read is stored as one packet. Reading ends once no data has arrived for about
        /// 100 ms; any exception ends it too and returns the packets collected so far.
        /// </summary>
        private List<ResponsePacket> ReadResponses()
        {
            var packets = new List<ResponsePacket>();
            try
            {
                var idleMilliseconds = 0;
                do
                {
                    // Before the first packet, Read blocks for up to the 5000 ms receive timeout.
                    // A timeout exception lands in the catch, and the method then returns an empty
                    // list.
                    if (packets.Count > 0 && !stream.DataAvailable)
                    {
                        System.Threading.Thread.Sleep(10);
                        idleMilliseconds += 10;
                        continue;
                    }
                    var buffer = new byte[ResponsePacket.GetMaxSize()];
                    var bytesRead = stream.Read(buffer, 0, buffer.Length);
                    var packetBytes = new byte[bytesRead];
                    Buffer.BlockCopy(buffer, 0, packetBytes, 0, bytesRead);
                    packets.Add(new ResponsePacket(packetBytes));
                    System.Threading.Thread.Sleep(10);
                    idleMilliseconds += 10;
                    // Finding more data already waiting resets the idle count, so a steady stream
                    // keeps the loop going. After the last packet, ten 10 ms sleeps with nothing
                    // arriving bring the count to 100 and end the loop.
                    if (stream.DataAvailable)
                    {
                        idleMilliseconds = 0;
                    }
                } while (stream.DataAvailable || idleMilliseconds < 100);
            }
            catch
            {
                // ignored
            }
            return packets;
        }

        /// <summary>
        /// This method has the BackgroundWorker DoWork signature. The worker argument must be an
        /// object[] whose first element is the collection that discovered printers are added to,
        /// and any other argument makes it return without doing anything.
        /// </summary>
        public static void DiscoverPrinters(object a, DoWorkEventArgs b)
        {
            if (!(b.Argument is object[] array))
            {
                return;
            }

            var collection = array[0] as Collection<Tuple<IPAddress, byte[]>>;
            // Only interfaces that are up and of Ethernet or Wi-Fi type are probed, one after
            // another. Each probe blocks until its replies stop.
            foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces().Where(ni => ni.OperationalStatus == OperationalStatus.Up).ToArray())
            {
                if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                    networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    SendDiscovery(networkInterface, ref collection);
                }
            }
        }

        private static void SendDiscovery(NetworkInterface a, ref Collection<Tuple<IPAddress, byte[]>> b) 
        {
            IPEndPoint c = null;

            foreach (var unicastIpAddressInfo in a.GetIPProperties().UnicastAddresses)
            {
                if (unicastIpAddressInfo.Address.AddressFamily == AddressFamily.InterNetwork && unicastIpAddressInfo.IPv4Mask != null && unicastIpAddressInfo.Address != null)
                {
                    var array = new byte[4];
                    for (var i = 0; i < 4; i++)
                    {
                        array[i] = (byte)(unicastIpAddressInfo.Address.GetAddressBytes()[i] | (unicastIpAddressInfo.IPv4Mask.GetAddressBytes()[i] ^ byte.MaxValue));
                    }

                    c = new IPEndPoint(new IPAddress(array), 8001);

                    break;
                }
            }


            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            var iPv4Properties = a.GetIPProperties()?.GetIPv4Properties();
            if (iPv4Properties == null)
            {
                return;
            }
            // Sets the outgoing IPv4 interface to this adapter's index, converted to network byte
            // order as this option expects.
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.HostToNetworkOrder(iPv4Properties.Index));
            socket.EnableBroadcast = true;
            // The loop below ends when no reply arrives within five seconds. ReceiveFrom then
            // throws, and the general catch breaks out.
            socket.ReceiveTimeout = (5000);
            var bytes = Encoding.UTF8.GetBytes("v1 HelloPrinter");

            if (c == null)
            {
                return;
            }

            socket.SendTo(bytes, c);

            while (true)
            {
                EndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    var array = new byte[33];
                    socket.ReceiveFrom(array, ref endPoint);
                    var flag = false;
                    // A reply is kept only if its first byte equals one of the HardwareVersion
                    // values. The whole 33-byte buffer is then stored alongside the sender's
                    // address.
                    foreach (var i in Enum.GetValues(typeof(HardwareVersion)))
                    {
                        if (array[0] == (byte)i)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag)
                    {
                        b.Add(new Tuple<IPAddress, byte[]>(((IPEndPoint)endPoint).Address,
                            array));
                    }
                }
                catch (KeyNotFoundException)
                {

                }
                catch
                {
                    break;
                }
            }

            socket.Close();
        }


        /// <summary>
        /// Disposes the client and stream but, unlike Disconnect, leaves the fields and IsConnected
        /// unchanged.
        /// </summary>
        public void Dispose()
        {
            tcpClient?.Dispose();
            stream?.Dispose();
        }
    }
}
