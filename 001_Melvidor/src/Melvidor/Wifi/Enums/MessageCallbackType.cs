namespace Melvidor.Wifi.Enums
{
    /// <summary>
    /// Kinds of message that a printer connection hands to its callback.
    /// </summary>
    public enum MessageCallbackType
    {
        PrinterStatusUpdate,
    }

    public static class MessageCallbackTypeExtensions
    {
        public static string ToCustomString(this MessageCallbackType type)
        {
            switch (type)
            {
                case MessageCallbackType.PrinterStatusUpdate:
                    return "DeviceStatusUpdate";
                default:
                    return type.ToString();
            }
        }
    }
}
