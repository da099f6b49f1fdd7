using Melvidor.State.Implementations;

namespace Settings.Storage
{
    /// <summary>
    /// Deserialize and Serialize both work on the AppSettings type, which CurrentSettings also
    /// returns.
    /// </summary>
    public interface ISettingsStore
    {
        bool IsConfigured { get; }
        AppSettings Deserialize();
        void Serialize(AppSettings appSettings);
        AppSettings CurrentSettings();
    }
}
