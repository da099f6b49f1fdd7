using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace ConfigurationPersistence
{
    /// <summary>
    /// Writes the configuration as AES-encrypted JSON whose key and IV are each sealed with an RSA
    /// public key, and reads it back with the matching private key.
    /// </summary>
    public class EncryptedConfigurationStore
    {
        private readonly Melvidor.Configuration.Configuration configuration;

        public EncryptedConfigurationStore()
        {
        }

        public EncryptedConfigurationStore(Melvidor.Configuration.Configuration configuration)
        {
            this.configuration = configuration;
        }


        /// <summary>
        /// Does nothing when the stream or configuration is null. The output is a 4-byte total
        /// length followed by three length-prefixed blocks: key, IV, ciphertext.
        /// </summary>
        public void WriteEncrypted(Stream stream)
        {
            if (stream == null || configuration == null)
                return;

            // Only the public half is loaded here, so this object can encrypt but not decrypt.
            RSAParameters publicKey = new RSAParameters
            {
                Exponent = Convert.FromBase64String(StringResources.StringTable.GetMessage(85154)),
                Modulus =
                    Convert.FromBase64String(StringResources.StringTable.GetMessage(85166))
            };

            var rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.ImportParameters(publicKey);
            string config = JsonConvert.SerializeObject(configuration);



            byte[] encryptedKey, encryptedIV, encryptedSBuffer;
            // A new RijndaelManaged instance generates a fresh random key and IV, so every write
            // uses its own key.
            using (RijndaelManaged aesProvider = new RijndaelManaged())
            {
                encryptedSBuffer = EncryptString(config, aesProvider.Key, aesProvider.IV);
                // Passing true selects OAEP padding, and Read must decrypt with the same setting.
                encryptedKey = rsaProvider.Encrypt(aesProvider.Key, true);
                encryptedIV = rsaProvider.Encrypt(aesProvider.IV, true);
            }

            List<byte> data = new List<byte>();
            // BitConverter uses the machine's byte order, and Read decodes with BitConverter too,
            // so both sides must share that order.
            byte[] encryptedKeyLength = BitConverter.GetBytes(encryptedKey.Length);
            byte[] encryptedIVLength = BitConverter.GetBytes(encryptedIV.Length);
            byte[] encryptedbufferLength = BitConverter.GetBytes(encryptedSBuffer.Length);
            data.AddRange(encryptedKeyLength);
            data.AddRange(encryptedKey);
            data.AddRange(encryptedIVLength);
            data.AddRange(encryptedIV);
            data.AddRange(encryptedbufferLength);
            data.AddRange(encryptedSBuffer);


            // The outer length prefix lets Read take exactly this record from a stream that may
            // contain more data.
            byte[] dataLength = BitConverter.GetBytes(data.Count);
            stream.Write(dataLength, 0, dataLength.Length);
            stream.Write(data.ToArray(), 0, data.Count);
        }


        /// <summary>
        /// Returns an empty string for truncated or malformed input. RSA or AES failures surface as
        /// exceptions.
        /// </summary>
        public string Read(Stream stream, RSAParameters privateKey)
        {
            byte[] dataLengthBuffer = new byte[4];
            // A read returning 0 means the stream ended before any prefix was found.
            if (stream.Read(dataLengthBuffer, 0, 4) <= 0)
                return string.Empty;


            int dataLength = BitConverter.ToInt32(dataLengthBuffer, 0);
            // A negative length can only come from corrupt data, so it is rejected before any
            // buffer is allocated.
            if (dataLength < 0)
                return string.Empty;

            // This can return fewer than dataLength bytes when the stream ends early. The field
            // checks below catch a short record.
            byte[] encryptedMessageDataBuffer = ReadUpTo(stream, dataLength);


            if (encryptedMessageDataBuffer.Length <= 0)
                return string.Empty;

            using (MemoryStream dataStream = new MemoryStream(encryptedMessageDataBuffer))
            {
                // encryptedKey
                byte[] encryptedKeyLengthBuffer = new byte[4];
                if (dataStream.Read(encryptedKeyLengthBuffer, 0, 4) <= 0)
                    return string.Empty;

                int encryptedKeyLength = BitConverter.ToInt32(encryptedKeyLengthBuffer, 0);
                // Rejects negative or oversized lengths before allocating, so a corrupt prefix
                // cannot request a huge array.
                if (!FitsInRemaining(dataStream, encryptedKeyLength))
                    return string.Empty;

                byte[] encryptedKeyBuffer = new byte[encryptedKeyLength];
                if (dataStream.Read(encryptedKeyBuffer, 0, encryptedKeyBuffer.Length) <= 0)
                    return string.Empty;


                // encryptedIV
                byte[] encryptedIVLengthBuffer = new byte[4];
                if (dataStream.Read(encryptedIVLengthBuffer, 0, 4) <= 0)
                    return string.Empty;

                int encryptedIVLength = BitConverter.ToInt32(encryptedIVLengthBuffer, 0);
                if (!FitsInRemaining(dataStream, encryptedIVLength))
                    return string.Empty;

                byte[] encryptedIVBuffer = new byte[encryptedIVLength];
                if (dataStream.Read(encryptedIVBuffer, 0, encryptedIVBuffer.Length) <= 0)
                    return string.Empty;


                // encryptedbuffer
                byte[] encryptedSBufferLengthBuffer = new byte[4];
                if (dataStream.Read(encryptedSBufferLengthBuffer, 0, 4) <= 0)
                    return string.Empty;

                int encryptedSBufferLength = BitConverter.ToInt32(encryptedSBufferLengthBuffer, 0);
                if (!FitsInRemaining(dataStream, encryptedSBufferLength))
                    return string.Empty;

                byte[] encryptedSBufferBuffer = new byte[encryptedSBufferLength];
                if (dataStream.Read(encryptedSBufferBuffer, 0, encryptedSBufferBuffer.Length) <= 0)
                    return string.Empty;

                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                rsaProvider.ImportParameters(privateKey);


                encryptedKeyBuffer = rsaProvider.Decrypt(encryptedKeyBuffer, true);
                encryptedIVBuffer = rsaProvider.Decrypt(encryptedIVBuffer, true);

                return DecryptString(encryptedSBufferBuffer, encryptedKeyBuffer, encryptedIVBuffer);
            }
        }


        /// <summary>
        /// The length is checked against the remaining bytes only. For example, with Length 100 and
        /// Position 40, at most 60 is accepted.
        /// </summary>
        private static bool FitsInRemaining(Stream source, int length)
        {
            return length >= 0 && length <= source.Length - source.Position;
        }

        /// <summary>
        /// Reads in 80 KB chunks until count bytes are read or the stream ends, whichever comes
        /// first.
        /// </summary>
        private static byte[] ReadUpTo(Stream source, int count)
        {
            using (var buffer = new MemoryStream())
            {
                byte[] chunk = new byte[81920];
                int remaining = count;
                while (remaining > 0)
                {
                    int read = source.Read(chunk, 0, Math.Min(chunk.Length, remaining));
                    if (read <= 0)
                        break;
                    buffer.Write(chunk, 0, read);
                    remaining -= read;
                }

                return buffer.ToArray();
            }
        }

        private static byte[] EncryptString(string plainText, byte[] passwordBytes, byte[] passwordIV)
        {
            byte[] encrypted;
            using (var rijndaelManaged = new RijndaelManaged())
            {
                rijndaelManaged.Key = passwordBytes;
                rijndaelManaged.IV = passwordIV;

                var encryptor = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);

                using (var result = new MemoryStream())
                {
                    // The writer and CryptoStream must be disposed before ToArray, because
                    // disposal flushes the final padded block.
                    using (var stream = new CryptoStream(result, encryptor, CryptoStreamMode.Write))
                    {
                        using (var sw = new StreamWriter(stream))
                        {
                            sw.Write(plainText);
                        }
                    }

                    encrypted = result.ToArray();
                }
            }

            return encrypted;
        }

        private static string DecryptString(byte[] cipherText, byte[] passwordBytes, byte[] passwordIV)
        {
            string plaintext;
            using (var rijndaelManaged = new RijndaelManaged())
            {
                rijndaelManaged.Key = passwordBytes;
                rijndaelManaged.IV = passwordIV;
                var decryptor = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);

                using (var msDecrypt = new MemoryStream(cipherText))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        // StreamReader detects the encoding, and the UTF-8 that StreamWriter wrote
                        // by default reads back correctly.
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }
    }
}
