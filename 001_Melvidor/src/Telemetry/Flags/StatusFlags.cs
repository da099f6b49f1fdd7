namespace Telemetry.Flags
{
    /// <summary>
    /// Eight flags packed into one byte, bit 0 first. The binary records use it both as a presence
    /// mask (which optional values follow) and as axis flags (X, Y, Z, E in bits 0 to 3).
    /// </summary>
    public struct StatusFlags
    {
        public bool IsEnabled;
        public bool IsVisible;
        public bool IsLocked;
        public bool IsCharging;
        public bool IsStale;
        public bool IsSilent;
        public bool IsInverted;
        public bool IsPriority;

        public StatusFlags(byte value)
            : this((value & 1) != 0, (value & 2) != 0, (value & 4) != 0, (value & 8) != 0, (value & 16) != 0, (value & 32) != 0, (value & 64) != 0, (value & 128) != 0)
        {
        }

        public StatusFlags(bool isEnabled, bool isVisible, bool isLocked, bool isCharging, bool isStale, bool isSilent, bool isInverted, bool isPriority)
        {
            IsEnabled = isEnabled;
            IsVisible = isVisible;
            IsLocked = isLocked;
            IsCharging = isCharging;
            IsStale = isStale;
            IsSilent = isSilent;
            IsInverted = isInverted;
            IsPriority = isPriority;
        }

        public bool ResetX => IsEnabled;

        public bool ResetY => IsVisible;

        public bool ResetZ => IsLocked;

        /// <summary>
        /// The extruder bit; a record whose E flag is set resets (or starts) the extruder.
        /// </summary>
        public bool ResetE => IsCharging;

        public bool IsOn => IsCharging;

        public static explicit operator byte(StatusFlags flags)
        {
            return (byte)((flags.IsEnabled ? 1 : 0) | (flags.IsVisible ? 2 : 0) | (flags.IsLocked ? 4 : 0) | (flags.IsCharging ? 8 : 0)
                | (flags.IsStale ? 16 : 0) | (flags.IsSilent ? 32 : 0) | (flags.IsInverted ? 64 : 0) | (flags.IsPriority ? 128 : 0));
        }
    }
}
