namespace SettingsStorage
{
    public interface ISettingsSaver
    {
		/// <summary>
		/// Stores the given settings data.
		/// </summary>
		void Save(X2k7n9j5O3OsIgEBnjI.AApplicationReport settings);
	}
}
