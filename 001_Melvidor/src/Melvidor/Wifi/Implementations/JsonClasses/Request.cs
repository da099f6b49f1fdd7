/*
 * Defines JSON data classes: Request holds the command list that ToJson serializes with Json.NET's
 * default settings, and PrinterStatusUpdate holds a serial number and an optional status.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Melvidor.Wifi.Commands;

namespace Melvidor.Wifi.Implementations.JsonClasses
{
    public class Request
    {
        public List<Command> commands;

        public Request(List<Command> cmds)
        {
            commands = cmds;
        }

        public Request()
        {
        }
        
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
    
    public class PrinterStatusUpdate
    {
        public string SerialNumber;
        public int? Status;
    }
}
