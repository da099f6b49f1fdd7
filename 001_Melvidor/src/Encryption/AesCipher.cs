/*
 * Encrypts and decrypts strings with a key derived from a passphrase, producing and accepting
 * Base64 text. Both directions build the same key and IV in CBC mode. The IV and salt are fixed
 * string table entries, and the 32-byte key comes from Rfc2898DeriveBytes with two iterations and
 * SHA-1. Encrypt and Decrypt use AesManaged. The generic forms accept any SymmetricAlgorithm with
 * a public parameterless constructor that takes this key and IV size.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using StringResources;

namespace Encryption
{
    public static class AesCipher
    {
        public static string Encrypt(string plainText, string passPhrase)
        {
            return EncryptWith<AesManaged>(plainText, passPhrase);
        }

        public static string EncryptWith<T>(string plainText, string passPhrase) where T : SymmetricAlgorithm, new()
        {
            // Because the IV and salt are fixed, the same plaintext and passphrase always give the
            // same Base64 output.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(StringTable.GetMessage(55716));
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(StringTable.GetMessage(55752));
            byte[] plainTextBytes = Encoding.ASCII.GetBytes(plainText);
            byte[] cipherTextBytes;
            using (T symmetricKey = new T())
            {
                byte[] keyBytes = new Rfc2898DeriveBytes(passPhrase, saltValueBytes, 2, HashAlgorithmName.SHA1).GetBytes(32);

                symmetricKey.Mode = CipherMode.CBC;
                using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                            cryptoStream.FlushFinalBlock();
                            // ToArray is read after FlushFinalBlock has written the padded last
                            // block; reading it earlier would drop that block.
                            cipherTextBytes = memStream.ToArray();
                        }
                        symmetricKey.Clear();
                    }
                }
            }
            return Convert.ToBase64String(cipherTextBytes);
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            return DecryptWith<AesManaged>(cipherText, passPhrase);
        }
        
        public static string DecryptWith<T>(string cipherText, string passPhrase) where T : SymmetricAlgorithm, new()
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(StringTable.GetMessage(55716));
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(StringTable.GetMessage(55752));
            // Base64 decoding happens outside the try, so malformed input throws FormatException
            // instead of returning an empty string.
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            byte[] plainTextBytes;
            int decryptedByteCount = 0;
            using (T symmetricKey = new T())
            {
                // With no hash name given, the constructor uses SHA-1, which matches the key that
                // Encrypt derives.
                byte[] keyBytes = new Rfc2898DeriveBytes(passPhrase, saltValueBytes, 2).GetBytes(32);
                symmetricKey.Mode = CipherMode.CBC;

                try
                {
                    using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
                    {
                        using (MemoryStream memStream = new MemoryStream(cipherTextBytes))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read))
                            {
                                // The ciphertext length is an upper bound, because decrypting
                                // never yields more bytes than the ciphertext holds.
                                plainTextBytes = new byte[cipherTextBytes.Length];

                                int back = 0;
                                int readByte = 0;

                                // Reads one byte at a time until ReadByte returns -1. For a 5-byte
                                // text in one 16-byte block, indexes 0 to 4 receive the text and
                                // index 5 receives -1, stored as 255. The loop then ends with
                                // readByte at 6, so the count is 5.
                                for (readByte = 0; readByte < cipherTextBytes.Length && back != -1; readByte++)
                                {
                                    back = cryptoStream.ReadByte();
                                    plainTextBytes[readByte] = (byte)back;
                                }
                                decryptedByteCount = readByte - 1;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while decrypting, such as a wrong passphrase, returns an empty
                    // string instead of an exception.
                    return string.Empty;
                }
                symmetricKey.Clear();
            }
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }
    }
}
