namespace App.Files.Contracts
{
	/// <summary>
	/// Maps a name to a file path. Both optional arguments default to null.
	/// </summary>
	public interface IFileLocator
	{
		string Locate(string name, string directory = null, string extension = null);

		void Register(string name, string path, string directory = null);

		/// <summary>
		/// Takes a full path, unlike Locate and Register, which take a name.
		/// </summary>
		void DeleteFile(string path);
	}
}
