// Stand-in for a printer's storage as its FTP server serves it: a folder of this machine served on
// one address and port, any user name and password accepted. It answers the commands an FTP client
// sends to store, fetch, list, delete and make folders (passive data connections only).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Printer
{
    public sealed class FtpStandIn : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly IPAddress _address;
        public readonly string Root;

        public FtpStandIn(IPAddress address, int port, string root)
        {
            _address = address;
            Root = Path.GetFullPath(root);
            Directory.CreateDirectory(Root);
            _listener = new TcpListener(address, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, new UTF8Encoding(false)))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                string cwd = "/";
                TcpListener passive = null;
                writer.WriteLine("220 printer storage ready");
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int space = line.IndexOf(' ');
                        string verb = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                        string arg = space < 0 ? "" : line.Substring(space + 1).Trim('"');
                        string path = Resolve(cwd, arg);
                        string local = Local(path);
                        switch (verb)
                        {
                            case "USER": writer.WriteLine("331 password please"); break;
                            case "PASS": writer.WriteLine("230 logged in"); break;
                            case "SYST": writer.WriteLine("215 UNIX Type: L8"); break;
                            case "FEAT": writer.Write("211-Features:\r\n MLSD\r\n SIZE\r\n UTF8\r\n211 End\r\n"); break;
                            // TYPE is acknowledged and then ignored, so every transfer goes byte
                            // for byte. FTP's ASCII type (TYPE A) would convert line endings to
                            // CRLF on the wire.
                            case "TYPE": case "OPTS": case "NOOP": case "CLNT": writer.WriteLine("200 ok"); break;
                            case "PWD": writer.WriteLine($"257 \"{cwd}\""); break;
                            case "CWD":
                                if (Directory.Exists(local)) { cwd = path; writer.WriteLine("250 ok"); }
                                else writer.WriteLine("550 no such folder");
                                break;
                            case "SIZE":
                                if (File.Exists(local)) writer.WriteLine("213 " + new FileInfo(local).Length);
                                else writer.WriteLine("550 no such file");
                                break;
                            case "MDTM":
                                if (File.Exists(local)) writer.WriteLine("213 " + File.GetLastWriteTimeUtc(local).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                                else writer.WriteLine("550 no such file");
                                break;
                            case "EPSV":
                            case "PASV":
                                passive?.Stop();
                                passive = new TcpListener(_address, 0);
                                passive.Start();
                                int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                                writer.WriteLine(verb == "EPSV"
                                    ? $"229 Entering Extended Passive Mode (|||{port}|)"
                                    : $"227 Entering Passive Mode ({_address.ToString().Replace('.', ',')},{port >> 8},{port & 255})");
                                break;
                            case "STOR":
                                Transfer(writer, ref passive, data => { using (var file = File.Create(local)) data.CopyTo(file); });
                                break;
                            case "RETR":
                                if (!File.Exists(local)) { writer.WriteLine("550 no such file"); break; }
                                Transfer(writer, ref passive, data => { using (var file = File.OpenRead(local)) file.CopyTo(data); });
                                break;
                            case "MLSD":
                            case "LIST":
                            case "NLST":
                                if (arg.StartsWith("-")) local = Local(cwd);
                                if (!Directory.Exists(local)) { writer.WriteLine("550 no such folder"); break; }
                                string listing = string.Concat(new DirectoryInfo(local).EnumerateFileSystemInfos().Select(x => Entry(verb, x) + "\r\n"));
                                Transfer(writer, ref passive, data => { var bytes = Encoding.UTF8.GetBytes(listing); data.Write(bytes, 0, bytes.Length); });
                                break;
                            case "DELE":
                                if (File.Exists(local)) { File.Delete(local); writer.WriteLine("250 deleted"); }
                                else writer.WriteLine("550 no such file");
                                break;
                            case "MKD":
                                Directory.CreateDirectory(local);
                                writer.WriteLine($"257 \"{path}\" created");
                                break;
                            case "RMD":
                                if (Directory.Exists(local) && !Directory.EnumerateFileSystemEntries(local).Any()) { Directory.Delete(local); writer.WriteLine("250 removed"); }
                                else writer.WriteLine("550 no such empty folder");
                                break;
                            case "QUIT": writer.WriteLine("221 bye"); return;
                            default: writer.WriteLine("502 not implemented"); break;
                        }
                    }
                }
                catch (IOException) { }
                finally { passive?.Stop(); }
            }
        }

        private static void Transfer(StreamWriter writer, ref TcpListener passive, Action<Stream> work)
        {
            if (passive == null) { writer.WriteLine("425 use EPSV or PASV first"); return; }
            writer.WriteLine("150 opening data connection");
            using (var data = passive.AcceptTcpClient())
            using (var stream = data.GetStream())
                work(stream);
            passive.Stop();
            passive = null;
            writer.WriteLine("226 transfer complete");
        }

        private static string Entry(string verb, FileSystemInfo info)
        {
            bool folder = info is DirectoryInfo;
            long size = folder ? 0 : ((FileInfo)info).Length;
            if (verb == "NLST")
                return info.Name;
            if (verb == "MLSD")
                return $"type={(folder ? "dir" : "file")};size={size};modify={info.LastWriteTimeUtc:yyyyMMddHHmmss}; {info.Name}";
            return $"{(folder ? "drwxr-xr-x" : "-rw-r--r--")} 1 owner group {size} {info.LastWriteTimeUtc.ToString("MMM dd HH:mm", CultureInfo.InvariantCulture)} {info.Name}";
        }

        private static string Resolve(string cwd, string arg)
        {
            string path = arg.StartsWith("/") ? arg : cwd.TrimEnd('/') + "/" + arg;
            var parts = new System.Collections.Generic.List<string>();
            foreach (var part in path.Split('/'))
            {
                if (part == "" || part == ".") continue;
                if (part == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); }
                else parts.Add(part);
            }
            return "/" + string.Join("/", parts);
        }

        private string Local(string path) => Path.Combine(Root, path.TrimStart('/'));

        public void Dispose() => _listener.Stop();
    }
}
