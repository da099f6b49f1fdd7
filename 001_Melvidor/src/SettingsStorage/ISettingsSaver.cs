/*
 * Single-method contract that takes an application report object to save.
 */
namespace SettingsStorage
{
    public interface ISettingsSaver
    {
		void Save(App.Telemetry.Commands.AApplicationReport settings);
	}
}
