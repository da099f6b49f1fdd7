/*
 * Makes a new GUID token, encrypts it with a key read through the file locator, and stores the
 * encrypted text for GetUserName to read back and decrypt. Reset deletes only the stored token
 * entry and leaves the key alone.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Account.Tokens
{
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
			string key = _fileLocator.Locate(StringResources.StringTable.GetMessage(554), null, null);
			string value = Encryption.AesCipher.Encrypt(text, key);
			_fileLocator.SetString(StringResources.StringTable.GetMessage(55646), value, null);
			return text;
		}

		public string GetUserName()
		{
			string key = _fileLocator.Locate(StringResources.StringTable.GetMessage(554), null, null);
			string encryptedToken = _fileLocator.Locate(StringResources.StringTable.GetMessage(55646), null, null);
			// Returns null instead of decrypting when either the key or the stored token is null
			// or empty.
			if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(encryptedToken))
			{
				return null;
			}
			return Encryption.AesCipher.Decrypt(encryptedToken, key);
		}

		public void Reset()
		{
			_fileLocator.DeleteFile(StringResources.StringTable.GetMessage(55646));
		}
	}
}
