namespace App.Files.Contracts
{
	/// <summary>
	/// Maps a name to a file path. Both optional arguments default to null.
	/// </summary>
	public interface IFileLocator
	{
		string Locate(string name, string directory = null, string extension = null);

		void SetString(string name, string val, string section = null);

		/// <summary>
		/// Takes a full path, unlike Locate and SetString, which take a name.
		/// </summary>
		void DeleteFile(string path);
	}
}
