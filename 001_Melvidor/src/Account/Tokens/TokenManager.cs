using Microsoft.Extensions.DependencyInjection;

namespace Account.Tokens
{
	/// <summary>
	/// Each GetToken call writes a new random token, so a value returned earlier no longer matches
	/// what is stored once GetToken runs again.
	/// </summary>
	public class TokenManager : Account.Sessions.ISession
	{
		private readonly App.Files.Contracts.IFileLocator _fileLocator;

		public TokenManager(App.Files.Contracts.IFileLocator fileLocator)
		{
			_fileLocator = fileLocator;
		}

		public string GetToken()
		{
			string text = System.Guid.NewGuid().ToString();
			// The stored key is read before encrypting; GetUserName reads the same entry, so both
			// must use the same message id.
			string key = _fileLocator.Locate(StringResources.StringTable.GetMessage(554), null, null);
			string value = Encryption.AesCipher.Encrypt(text, key);
			_fileLocator.SetString(StringResources.StringTable.GetMessage(55646), value, null);
			return text;
		}

		public string GetUserName()
		{
			string text = _fileLocator.Locate(StringResources.StringTable.GetMessage(554), null, null);
			string text2 = _fileLocator.Locate(StringResources.StringTable.GetMessage(55646), null, null);
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text2))
			{
				return null;
			}
			// Returns the decrypted token that GetToken produced, and null when either the key or
			// the stored token is missing or empty.
			return Encryption.AesCipher.Decrypt(text2, text);
		}

		public void Reset()
		{
			// Only the encrypted token is removed; the key stays, so a later GetToken reuses it.
			_fileLocator.DeleteFile(StringResources.StringTable.GetMessage(55646));
		}
	}
}
