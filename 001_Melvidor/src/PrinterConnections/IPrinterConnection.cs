/*
 * Printer connection contract: connect by address string, with a key that defaults to empty, or by
 * IPAddress; send commands to a target; disconnect.
 */
using System.Net;
using Melvidor.Wifi.Commands;

namespace PrinterConnections
{
    public interface IPrinterConnection
    {
        IPAddress Ip { get; }

        void Disconnect();

        bool Connect(string address, string key = "");

        bool Connect(IPAddress address);

        bool SendCommands(string target, params Command[] cmd);
    }
}
