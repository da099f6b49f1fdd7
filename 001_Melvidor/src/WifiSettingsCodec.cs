/*
 * Builds a bitmask from Wi-Fi settings and reads setting values from a byte buffer. ComputeFlags
 * adds each setting's power-of-two bit. ReadSetting picks a per-setting reader, which decodes a
 * value at the offset and advances the offset past it, so consecutive settings can be read with
 * one offset variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Wifi.Enums;

public static class WifiSettingsCodec
{
    public static uint ComputeFlags(params WifiSettings[] pars)
    {
        // Bits are added, not OR-ed: no arguments give 0, buzzer and sleep give 1 + 4 = 5, and a
        // repeated setting is added again, so buzzer twice gives 2.
        return pars.Aggregate((uint)0, (current, item) => current + flags[item]);
    }

    public static object ReadSetting(ushort setting, byte[] data, ref int offset)
    {
        return ReadSettingValue((WifiSettings)setting, data, ref offset);
    }

    private delegate SettingValue SettingReader<in TInput,
    TPosition, out SettingValue>(TInput input,
    ref TPosition position);

    public static object ReadSettingValue(WifiSettings setting, byte[] data, ref int offset)
    {
        // A setting with no entry in the dictionary throws KeyNotFoundException.
        return readers[setting](data, ref offset);
    }

    private static readonly Dictionary<WifiSettings, SettingReader<byte[], int, object>> readers =
        new Dictionary<WifiSettings, SettingReader<byte[], int, object>>
        {
            {
                WifiSettings.buzzer, (byte[] arr, ref int start) =>
                {
                    // The value is read in the host's byte order without a swap, and the offset
                    // then moves on by four bytes.
                    int val = BitConverter.ToInt32(arr, start);
                    start += 0x4;
                    return val;
                }
            },

            {
                WifiSettings.lights, (byte[] arr, ref int start) =>
                {
                    int val = BitConverter.ToInt32(arr, start);
                    start += 0x4;
                    return val;
                }
            },

            {
                WifiSettings.sleep, (byte[] arr, ref int start) =>
                {
                    int val = BitConverter.ToInt32(arr, start);
                    start += 0x4;
                    return val;
                }
            }
        };

    private static readonly Dictionary<WifiSettings, uint> flags = new Dictionary<WifiSettings, uint>
    {
        { WifiSettings.buzzer, (uint)Math.Pow(2, 0x0) },
        { WifiSettings.lights, (uint)Math.Pow(2, 0x1) },
        { WifiSettings.sleep, (uint)Math.Pow(2, 0x2) }
    };
}
