using System;
using System.Linq;
using System.Security.Cryptography;
using SignedConfig;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// The settings chunk of an output file. Writing seals it with the program's public key, a hidden
    /// string that the stand-in table cannot give, so only reading can run here.
    /// </summary>
    public class SignedConfigurationTests
    {
        [Fact]
        public void ADamagedSettingsRecordKeepsTheCurrentConfiguration()
        {
            var current = new Melvidor.Configuration.Configuration();
            var chunk = new SignedConfiguration(current, RSA.Create(2048).ExportParameters(true));
            // Record of 12 bytes whose key block claims 1 GB.
            var record = BitConverter.GetBytes(12).Concat(BitConverter.GetBytes(1 << 30)).Concat(new byte[8]).ToArray();

            chunk.FromBytes(record);
            chunk.FromBytes(record.Take(6).ToArray());

            Assert.Same(current, chunk.GetConfiguration());
        }
    }
}
