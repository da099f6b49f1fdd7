/*
 * Turns commands into a length-prefixed JSON frame and rebuilds a response from received chunks.
 * SerializeCommands wraps the commands in a Request, encodes its JSON as UTF-8 and puts a two-byte
 * big-endian byte count in front. DeserializeResponse joins the payloads' data in list order and
 * parses the text as a Response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Melvidor.Wifi.Implementations.JsonClasses;
using Melvidor.Wifi.Commands;

public static class CommandSerializer
{
    public static byte[] SerializeCommands(params Command[] wcb)
    {
        string json = new Request
        {
            commands = wcb.ToList()
        }.ToJson();

        List<byte> result = new List<byte>();
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);

        byte[] lenBuff = BitConverter.GetBytes((ushort)bytes.Length);
        if (BitConverter.IsLittleEndian)
            Array.Reverse(lenBuff);

        result.AddRange(lenBuff);
        result.AddRange(bytes);

        return result.ToArray();
    }

    public static Response DeserializeResponse(
        List<RawPayload> payloads)
    {
        return JsonConvert.DeserializeObject<Response>(
            ConcatenatePayloads(payloads)
        );
    }

    private static string ConcatenatePayloads(List<RawPayload> payloads)
    {
        // The bytes are joined before decoding, so a multi-byte UTF-8 character that is split
        // across two chunks is still decoded intact.
        var responseBytes = new byte[payloads.Sum(x => x.Data.Length)];
        var copied = 0;
        for (var i = 0; i < payloads.Count; i++)
        {
            Buffer.BlockCopy(payloads[i].Data, 0, responseBytes, copied, payloads[i].Data.Length);
            
            copied += payloads[i].Data.Length;
        }

        return System.Text.Encoding.UTF8.GetString(responseBytes);
    }
}
