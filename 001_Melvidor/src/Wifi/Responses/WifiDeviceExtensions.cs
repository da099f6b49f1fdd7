/*
 * Copies a device response onto a saved device. It marks the device as responding, writes each
 * response field to the device under its name, then stores the response status under a key looked
 * up from the string table.
 */
using Melvidor;
using Melvidor.Support;
using Melvidor.Settings.Implementations;
using Melvidor.Wifi.Implementations.JsonClasses;
using Melvidor.Wifi.Implementations;
using StringResources;

namespace Wifi.Responses
{
    public static class WifiDeviceExtensions
    {
        public static void ApplyResponse(this SavedWifiDevice device, ResponseType response)
        {
            device.IsResponding = true;
            foreach (KeyValueMap keyValueMap in response.fields)
            {
                device[keyValueMap.name] = keyValueMap.value;
            }
            // When Data already holds the status key, the value is written through the indexer;
            // otherwise it is added with Data.Add.
            if (device.Data.ContainsKey(StringTable.GetMessage(48244)))
            {
                device[StringTable.GetMessage(48244)] = response.status;
                return;
            }
            device.Data.Add(StringTable.GetMessage(48244), response.status);
        }
    }
}
