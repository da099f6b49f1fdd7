using System.Collections.Generic;

namespace Melvidor.Wifi.Implementations.JsonClasses
{
    /// <summary>
    /// A printer's reply: one entry per command of the request, in the same order.
    /// </summary>
    public class Response
    {
        public List<ResponseType> responses;
    }

    public class ResponseType
    {
        public int? status;
        public List<KeyValueMap> fields;
    }

    public class KeyValueMap
    {
        public string name;
        public object value;

        public override string ToString() => $"{name}: {value}";
    }
}
