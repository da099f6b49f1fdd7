/*
 * Stores a Configuration as an encrypted chunk named "config.json". ToBytes has
 * EncryptedConfigurationStore write the encrypted form into a memory stream, and that stream's
 * contents become the chunk. FromBytes goes the other way: it passes the held RSA parameters to
 * the store's Read and deserializes the returned text as JSON. Reading therefore needs parameters
 * set beforehand, through the two-argument constructor or SetRsaParameters, while ToBytes never
 * uses them.
 */
using Newtonsoft.Json;
using System.IO;
using ConfigurationPersistence;
using System.Security.Cryptography;
using Melvidor.Configuration;
using Chunks;

namespace SignedConfig
{
    public class SignedConfiguration : IChunk
    {
        public string Name => $"config.json";

        /// <summary>
        /// Holds the constructor's configuration until a FromBytes call with non-blank decrypted
        /// text replaces it.
        /// </summary>
        private Melvidor.Configuration.Configuration config;
        private RSAParameters parameters;

        public Melvidor.Configuration.Configuration GetConfiguration()
        {
            return this.config;
        }

        public void SetConfiguration(Melvidor.Configuration.Configuration config)
        {
            this.config = config;
        }

        public RSAParameters GetRsaParameters()
        {
            return this.parameters;
        }

        public void SetRsaParameters(RSAParameters parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// For writing only: ToBytes seals with the built-in public key and needs no RSA parameters.
        /// </summary>
        public SignedConfiguration(Melvidor.Configuration.Configuration Config)
        {
            SetConfiguration(Config);
        }

        public SignedConfiguration(Melvidor.Configuration.Configuration Config, RSAParameters Parameters)
        {
            SetConfiguration(Config);
            SetRsaParameters(Parameters);
        }

        public byte[] ToBytes()
        {
            MemoryStream ms = new MemoryStream();
            EncryptedConfigurationStore writer = new EncryptedConfigurationStore(GetConfiguration());

            writer.WriteEncrypted(ms);

            return ms.ToArray();
        }

        public void FromBytes(byte[] bytes)
        {
            MemoryStream ms = new MemoryStream(bytes);
            EncryptedConfigurationStore reader = new EncryptedConfigurationStore();

            string data = reader.Read(ms, GetRsaParameters());

            // Empty or whitespace text from Read leaves the current configuration untouched.
            if(!string.IsNullOrWhiteSpace(data)) SetConfiguration(JsonConvert.DeserializeObject<Melvidor.Configuration.Configuration>(data));
        }
    }
}
