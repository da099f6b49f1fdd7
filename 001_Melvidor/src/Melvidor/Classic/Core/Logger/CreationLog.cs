namespace Melvidor.Classic.Core.Logger
{
    /// <summary>
    /// Level of a Classic log entry.
    /// </summary>
    public enum LogLevel
    {
        Debug
    }

    /// <summary>
    /// Kinds of entries the Classic catalog records.
    /// </summary>
    public static class Logger
    {
        public enum LogType
        {
            Creation
        }
    }

    /// <summary>
    /// Records each catalog node as it is created; hands on to NLog.
    /// </summary>
    public static class CreateLog
    {
        private static readonly NLog.Logger Log_ = NLog.LogManager.GetLogger(nameof(CreateLog));

        public static void Log(Logger.LogType type, string id) => Log_.Trace("{0} {1}", type, id);
    }

    /// <summary>
    /// Records a message with the member that asked for it; hands on to NLog.
    /// </summary>
    public static class StaticLog
    {
        private static readonly NLog.Logger Log_ = NLog.LogManager.GetLogger(nameof(StaticLog));

        public static void Log(LogLevel level, string message, string caller) => Log_.Debug("{0} ({1})", message, caller);
    }
}
