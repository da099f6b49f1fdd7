// Stand-in for a printer on the network (a device): it answers the printer protocol on one address
// of this machine. UDP 8001: "DISCOVER_VERSION" → 33 bytes (hardware version, then the serial number,
// NUL-padded). TCP 8002: a 2-byte big-endian length and UTF-8 JSON {"commands":[{type, fields}]} →
// {"responses":[{status, fields:[{name, value}]}]}: "setSetting" stores each {name, value} it
// carries, every other type answers the field names it asks for from what is stored. FTP 8003: the
// printer's storage, a folder of this machine (FtpStandIn).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Stubs.Printer
{
    public sealed class PrinterStandIn : IDisposable
    {
        public const int DiscoveryPort = 8001, CommandPort = 8002, StoragePort = 8003;

        /// <summary>What the printer reports: field name → value; setSetting writes here.</summary>
        public readonly ConcurrentDictionary<string, object> State = new ConcurrentDictionary<string, object>();
        public readonly byte HardwareVersion;
        public readonly string SerialNumber;
        public readonly FtpStandIn Storage;
        private readonly UdpClient _udp;
        private readonly TcpListener _tcp;

        public PrinterStandIn(IPAddress address, byte hardwareVersion, string serialNumber, string storageRoot)
        {
            HardwareVersion = hardwareVersion;
            SerialNumber = serialNumber;
            State["serialNumber"] = serialNumber;
            _udp = new UdpClient(new IPEndPoint(address, DiscoveryPort));
            _tcp = new TcpListener(address, CommandPort);
            _tcp.Start();
            Storage = new FtpStandIn(address, StoragePort, storageRoot);
            new Thread(AnswerDiscovery) { IsBackground = true }.Start();
            new Thread(AnswerCommands) { IsBackground = true }.Start();
        }

        private void AnswerDiscovery()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] request;
                try { request = _udp.Receive(ref from); }
                catch (Exception) { return; }
                if (Encoding.UTF8.GetString(request) != "DISCOVER_VERSION")
                    continue;
                var reply = new byte[33];
                reply[0] = HardwareVersion;
                var serial = Encoding.ASCII.GetBytes(SerialNumber);
                Array.Copy(serial, 0, reply, 1, Math.Min(32, serial.Length));
                _udp.Send(reply, reply.Length, from);
            }
        }

        private void AnswerCommands()
        {
            while (true)
            {
                TcpClient client;
                try { client = _tcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (client)
                using (var stream = client.GetStream())
                {
                    try
                    {
                        var header = ReadExactly(stream, 2);
                        var body = ReadExactly(stream, header[0] << 8 | header[1]);
                        var reply = Encoding.UTF8.GetBytes(Answer(Encoding.UTF8.GetString(body)));
                        stream.Write(reply, 0, reply.Length);
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>Answers a request's commands, one response each, in order.</summary>
        public string Answer(string requestJson)
        {
            var responses = new JArray();
            foreach (var command in (JArray)JObject.Parse(requestJson)["commands"])
            {
                var fields = new JArray();
                var asked = command["fields"] as JArray ?? new JArray();
                if ((string)command["type"] == "setSetting")
                {
                    foreach (var field in asked)
                        State[(string)field["name"]] = ((JValue)field["value"]).Value;
                }
                else
                {
                    foreach (var name in asked.Select(x => (string)x))
                        if (State.TryGetValue(name, out var value))
                            fields.Add(new JObject { ["name"] = name, ["value"] = JToken.FromObject(value) });
                }
                responses.Add(new JObject { ["status"] = 1, ["fields"] = fields });
            }
            return new JObject { ["responses"] = responses }.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    throw new EndOfStreamException();
            return buffer;
        }

        public void Dispose()
        {
            _udp.Dispose();
            _tcp.Stop();
            Storage.Dispose();
        }
    }
}
