/*
 * Talks to printers over the network. A TCP link on port 8002 (unless another port is passed)
 * carries serialized commands and their responses, and a UDP broadcast of DISCOVER_VERSION on port
 * 8001 finds printers. Connect and the address constructors open the link through ConnectCore.
 * SendCommands writes a command batch, reads raw chunks back through Receiv, copies each response
 * onto its command, reports status through the optional callback and then disconnects, so each
 * batch needs a new Connect. DiscoverPrinters runs as a BackgroundWorker DoWork handler and adds
 * the address and reply bytes of each printer that answers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PrinterConnections;
using Melvidor.Wifi.Commands;
using Melvidor.Printers.Enums;
using Melvidor.Wifi.Enums;
using Melvidor.Wifi.Implementations.JsonClasses;

using Newtonsoft.Json;


namespace Networking
{
	public class PrinterConnection : IPrinterConnection, IDisposable
	{
		private readonly int _port;
		private IPAddress _ip;
		private IAsyncResult _result;
		private TcpClient _tcpClient;
		private NetworkStream _tcpStream;
		private readonly Action<string, string> _messageCallback;
		/// <summary>
		/// ConnectCore sets this only on success, and Disconnect or a failed connect clears it.
		/// Every connect path checks it and tears down an earlier link first.
		/// </summary>
		public bool IsConnected;

		public int GetPort() => _port;

		public IPAddress Ip { get => _ip; private set => _ip = value; }

		public PrinterConnection()
		{
			_port = 8002;
		}

		public PrinterConnection(Action<string, string> messageCallback)
		{
			_port = 8002;
			_messageCallback = messageCallback;
		}

		/// <summary>
		/// Parses the text address, which throws FormatException on bad input, and connects at
		/// once. A failed connect leaves IsConnected false and does not throw.
		/// </summary>
		public PrinterConnection(string ipAddress)
		{
			_port = 8002;
			_ip = IPAddress.Parse(ipAddress);
			ConnectCore();
		}

		/// <summary>
		/// The port argument overwrites the default before the connect attempt.
		/// </summary>
		public PrinterConnection(IPAddress ip, int port = 8002)
		{
			_port = 8002;
			_ip = ip;
			_port = port;
			ConnectCore();
		}

		/// <summary>
		/// Returns ConnectCore's result. The serial number is used only to report a failed connect
		/// through the callback.
		/// </summary>
		public bool Connect(string ipAddress, string serialNumber = "")
		{
			_ip = IPAddress.Parse(ipAddress);
			if (IsConnected)
			{
				Disconnect();
			}

			if (ConnectCore(serialNumber))
			{
				return true;
			}

			return false;
		}

		public bool Connect(IPAddress ip)
		{
			_ip = ip;
			if (IsConnected)
			{
				Disconnect();
			}

			if (ConnectCore())
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Waits at most 5000 ms for the asynchronous connect. On a timeout the client is closed
		/// and the thrown TimeoutException lands in the catch. The catch resets the link fields and
		/// reports status -1 when both a callback and a serial number are present.
		/// </summary>
		internal bool ConnectCore(string serialNumber = "")
		{
			if (IsConnected)
			{
				Disconnect();
			}

			try
			{
				_tcpClient = new TcpClient()
				{
					SendTimeout = 5000,
					ReceiveTimeout = 5000
				};

				// _result is kept so that Disconnect can complete this connect with EndConnect.
				_result = _tcpClient.BeginConnect(_ip, GetPort(), null, null);
				if (!_result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(5000)))
				{
					_tcpClient.Close();
					throw new TimeoutException();
				}

				_tcpStream = _tcpClient.GetStream();
				IsConnected = true;
				return true;
			}
			catch (Exception)
			{
				IsConnected = false;
				_tcpClient = null;
				_tcpStream = null;
				_result = null;

				if (_messageCallback != null && !string.IsNullOrEmpty(serialNumber))
				{
					var update = new PrinterStatusUpdate() { SerialNumber = serialNumber, Status = -1 };
					_messageCallback(Melvidor.Wifi.Enums.MessageCallbackType.PrinterStatusUpdate.ToCustomString(), JsonConvert.SerializeObject(update));
				}


				return false;
			}
			finally
			{
				// Runs on success and on failure, so every attempt writes a trace line.
				System.Diagnostics.Trace.WriteLine($"tcp client ip: {_ip}, connection: {IsConnected}");
			}
		}

		public void Disconnect()
		{
			if (IsConnected)
			{
				_tcpClient.EndConnect(_result);
				_tcpStream.Close();
				_tcpClient.Close();
				_tcpClient?.Dispose();
				_tcpStream?.Dispose();
				_tcpStream = null;
				_tcpClient = null;
				_result = null;
				IsConnected = false;
			}
		}

		public bool SendCommands(params Command[] commands)
		{
			return SendCommands("", commands);
		}

		/// <summary>
		/// Needs a successful connect first, because it uses _tcpClient and its stream directly.
		/// </summary>
		public bool SendCommands(string serialNumber, params Command[] commands)
		{
			var data = CommandSerializer.SerializeCommands(commands);

			_tcpClient.Client.ReceiveTimeout = 5000;
			_tcpClient.Client.SendTimeout = 5000;

			//send data
			if (!Send(data))
			{
				return false;
			}

			//get response
			var response = CommandSerializer.DeserializeResponse(Receiv());
			// A null response returns false before any command is updated.
			if (response == null)
			{
				return false;
			}

			//set status and callback message to UI
			for (int i = 0; i < response.responses.Count; i++)
			{
				// Responses pair with commands by position, so the second response becomes the
				// Response of the second command.
				var responseType = response.responses[i];
				commands[i].Response = responseType;

				// Joins the fields one per line for the trace; when there are no fields this is an
				// empty string.
				string fieldsMessage = responseType.fields != null ? string.Join(Environment.NewLine, responseType.fields) : "";
				if (responseType.status != null)
				{
					Trace.WriteLine($"{Environment.NewLine}Ip: {Ip}{Environment.NewLine}Type: {commands[i].type}{Environment.NewLine}Status: {(ResponseStatus)responseType.status}{Environment.NewLine}{fieldsMessage}{Environment.NewLine}");
				}

				if (_messageCallback != null)
				{
					// Each response triggers one callback carrying the caller's serial number.
					// That number is empty when the overload without a serial number was used.
					var update = new PrinterStatusUpdate() { SerialNumber = serialNumber, Status = (int?)commands[i].Status };
					_messageCallback(Melvidor.Wifi.Enums.MessageCallbackType.PrinterStatusUpdate.ToCustomString(), JsonConvert.SerializeObject(update));
				}
			}

			// The link closes after every batch that returns true. The early false returns leave
			// it open.
			Disconnect();
			return true;
		}

		private bool Send(byte[] toSend)
		{
			// Tries the write up to three times and ignores each exception; false means all three
			// attempts failed.
			var attempts = 3;
			while (attempts-- > 0)
			{
				try
				{
					_tcpStream.Write(toSend, 0, toSend.Length);
					return true;
				}
				catch
				{
				}
			}

			return false;
		}

		/// <summary>
		/// Reads chunks of up to RawPayload.GetMaxChunkSize bytes until the stream has been idle
		/// for about 100 ms. The first Read blocks until data arrives or the 5000 ms receive
		/// timeout passes. Any exception ends the loop and returns the chunks collected so far.
		/// </summary>
		private List<RawPayload> Receiv()
		{
			var packets = new List<RawPayload>();
			try
			{
				int timer = 0;
				do
				{
					// After the first chunk, each idle wait adds 10 ms, and continue re-checks the
					// loop condition, so ten idle waits (100 ms) end the read.
					if (packets.Count > 0 && !_tcpStream.DataAvailable)
					{
						System.Threading.Thread.Sleep(10);
						timer += 10;
						continue;
					}

					var buffer = new byte[RawPayload.GetMaxChunkSize()];
					var bytes = _tcpStream.Read(buffer, 0, buffer.Length);
					// Keeps only the bytes actually read, so a 300-byte read yields a 300-byte
					// payload whatever the buffer size.
					var receivedBuffer = new byte[bytes];
					Buffer.BlockCopy(buffer, 0, receivedBuffer, 0, bytes);
					packets.Add(new RawPayload(receivedBuffer));

					System.Threading.Thread.Sleep(10);
					timer += 10;
					if (_tcpStream.DataAvailable)
					{
						// Pending data restarts the idle count from zero.
						timer = 0;
					}
				}
				while (_tcpStream.DataAvailable || timer < 100);
			}
			catch
			{
			}

			return packets;
		}

		public static void DiscoverPrinters(object obj, DoWorkEventArgs e)
		{
			// The worker argument must be an object array whose first element is the result
			// collection; any other argument returns without searching.
			object[] args = e.Argument as object[];
			if (args == null)
			{
				return;
			}
			var addresses = args[0] as Collection<Tuple<IPAddress, byte[]>>;
			// The setting MELVIDOR_PRINTER_ADDRESS (an environment variable) names the one address
			// that is greeted in place of every adapter's broadcast address: a printer stand-in on
			// this machine, for tests and runs.
			string printerAddress = Environment.GetEnvironmentVariable("MELVIDOR_PRINTER_ADDRESS");
			if (!string.IsNullOrEmpty(printerAddress))
			{
				// Passes no interface properties, so the probe socket is not tied to any adapter.
				GetPrinterList(new IPEndPoint(IPAddress.Parse(printerAddress), 8001), null, ref addresses);
				return;
			}
			// Retrieve the network interface cards
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up).ToArray())
			{
				// Only wireless and Ethernet adapters are used
				if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Wireless80211 && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
				{
					continue;
				}

				GetPrinterList(networkInterface, ref addresses);
			}
		}

		private static void GetPrinterList(NetworkInterface communicationNetworkInterface, ref Collection<Tuple<IPAddress, byte[]>> addresses)
		{
			// This is the IP address to client/server to
			IPEndPoint broadcastIpEndPoint = null;
			// Uses the first IPv4 address that has a mask. An adapter without one leaves the
			// endpoint null, and the later method then returns before sending.
			foreach (UnicastIPAddressInformation information in communicationNetworkInterface.GetIPProperties().UnicastAddresses)
            {
				if (information.Address.AddressFamily == AddressFamily.InterNetwork && information.IPv4Mask != null && information.Address != null)
				{
					// Using subnet mask to identify the broadcast address
					byte[] broadcastBytes = new byte[4];
					for (int i = 0; i < 4; i++)
					{
						broadcastBytes[i] = (byte)(information.Address.GetAddressBytes()[i] | (information.IPv4Mask.GetAddressBytes()[i] ^ 255));
					}
					broadcastIpEndPoint = new IPEndPoint(new IPAddress(broadcastBytes), 8001);
					break;
				}
			}
			var idx = communicationNetworkInterface.GetIPProperties()?.GetIPv4Properties();
			if (idx == null)
			{
				return;
			}
			GetPrinterList(broadcastIpEndPoint, idx, ref addresses);
		}

		private static void GetPrinterList(IPEndPoint broadcastIpEndPoint, IPv4InterfaceProperties idx, ref Collection<Tuple<IPAddress, byte[]>> addresses)
		{
			// Instantiate a DatagramSocket to send/receive broadcast messages and responses
			Socket udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

			// Ties outgoing multicast traffic to this adapter through its interface index, given
			// in network byte order.
			if (idx != null)
			udpSocket.SetSocketOption(
				SocketOptionLevel.IP,
				SocketOptionName.MulticastInterface,
				System.Net.IPAddress.HostToNetworkOrder(idx.Index)
			);

			udpSocket.EnableBroadcast = true;
			udpSocket.ReceiveTimeout = 5000;

			string requestData = "DISCOVER_VERSION";
			byte[] send_buffer_hello = Encoding.UTF8.GetBytes(requestData);
			if (broadcastIpEndPoint == null)
			{
				return;
			}
			udpSocket.SendTo(send_buffer_hello, broadcastIpEndPoint);

			// Collects replies until ReceiveFrom throws, typically when no reply arrives within
			// the 5000 ms timeout. Each search therefore lasts about five seconds past the last
			// reply.
			while (true)
			{
				try
				{
					// This is where the response stores
					EndPoint receiveEP = new IPEndPoint(IPAddress.Any, 0);

					// This is the data received from client/server
					var responseData = new byte[33];

					// The whole 33-byte buffer is stored whatever receivedSize is, so a shorter
					// reply is followed by zero bytes.
					int receivedSize = udpSocket.ReceiveFrom(responseData, SocketFlags.None, ref receiveEP);

					bool knownId = false;
					// A reply counts only when its first byte equals one of the HardwareVersion
					// values.
					foreach (byte id in Enum.GetValues(typeof(HardwareVersion)))
					{
						if (responseData[0] == id)
						{
							knownId = true;
							break;
						}
					}

					// Filter devices
					if (knownId)
					{
						addresses.Add(new Tuple<IPAddress, byte[]>(((IPEndPoint)receiveEP).Address, responseData));
					}
				}
				catch (KeyNotFoundException)
				{
				}
				catch
				{
					// Any exception other than KeyNotFoundException, including the receive
					// timeout, stops listening, and the socket is then closed.
					break;
				}
			}

			udpSocket.Close();
		}

		/// <summary>
		/// Releases the client and the stream but leaves IsConnected, _result and the fields
		/// themselves unchanged.
		/// </summary>
		public void Dispose()
		{
			_tcpClient?.Dispose();
			_tcpStream?.Dispose();
		}
	}
}
