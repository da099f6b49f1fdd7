using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Melvidor.Wifi.Enums;
using Melvidor.Wifi.Implementations.JsonClasses;

namespace Melvidor.Wifi.Commands
{
    /// <summary>
    /// One entry of a request's "commands" list: the command's type and the fields it asks for or
    /// sets. The printer's answer to it is kept in Response.
    /// </summary>
    public abstract class Command
    {
        /// <summary>
        /// Field names are the JSON property names sent.
        /// </summary>
        public string type;
        public List<object> fields;

        /// <summary>
        /// Not serialized; filled from the printer's answer. Status is null until then.
        /// </summary>
        [JsonIgnore]
        public ResponseType Response;

        [JsonIgnore]
        public ResponseStatus? Status => (ResponseStatus?)Response?.status;

        protected Command(string type, IEnumerable<object> fields)
        {
            this.type = type;
            // Null fields stay null and are written as null.
            this.fields = fields?.ToList();
        }

        public ResponseStatus? GetStatus() => Status;

        /// <summary>
        /// Sends the enum member names, not their numbers.
        /// </summary>
        protected static IEnumerable<object> Names<T>(IEnumerable<T> values) where T : Enum
        {
            return values.Select(x => (object)x.ToString());
        }

        protected static IEnumerable<object> AllNames<T>() where T : Enum
        {
            // Enum.GetValues orders members by value, not by declaration.
            return Names(Enum.GetValues(typeof(T)).Cast<T>());
        }
    }

    public class StatusCommand : Command
    {
        /// <summary>
        /// Called with no arguments, this gives an empty list.
        /// </summary>
        public StatusCommand(params Melvidor.Wifi.Enums.Status[] fields) : base(nameof(WifiCommandCode.status), Names(fields)) { }
    }

    public class VersionCommand : Command
    {
        public VersionCommand() : base(nameof(WifiCommandCode.version), AllNames<VersionType>()) { }
    }

    public class DeviceStatusCommand : Command
    {
        public DeviceStatusCommand() : base("deviceStatus", AllNames<DeviceStatus>()) { }
    }

    public class PrintStatusCommand : Command
    {
        public PrintStatusCommand() : base(nameof(WifiCommandCode.printStatus), AllNames<PrintStatus>()) { }
    }

    public class PauseStatusCommand : Command
    {
        public PauseStatusCommand(params PauseStatus[] fields) : base(nameof(WifiCommandCode.pauseStatus), Names(fields)) { }
    }

    public class SmoothingStatusCommand : Command
    {
        public SmoothingStatusCommand() : base(nameof(WifiCommandCode.smoothingStatus), AllNames<SmoothingStatus>()) { }
    }

    public class SetSettingCommand : Command
    {
        /// <summary>
        /// Each pair becomes one {name, value} object in fields.
        /// </summary>
        public SetSettingCommand(params KeyValuePair<string, object>[] settings)
            : base(nameof(WifiCommandCode.setSetting), settings.Select(x => (object)new KeyValueMap { name = x.Key, value = x.Value })) { }
    }

    public static class SerialNumberExtensions
    {
        /// <summary>
        /// A serial number as the printer reports it, without the padding (blanks, NUL) of its
        /// fixed-size field.
        /// </summary>
        public static string ToSerialNumber(this string value)
        {
            // Removes all whitespace, including inside the value. Example: " AB 12\0\0" gives
            // "AB12".
            return value == null ? null : new string(value.Where(c => !char.IsWhiteSpace(c) && c != '\0').ToArray());
        }
    }
}
