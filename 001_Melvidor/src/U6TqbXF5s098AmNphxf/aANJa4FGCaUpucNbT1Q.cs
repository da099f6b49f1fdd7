using System;
using System.Security.Cryptography;
using ByteTransforms2;
using StringResources;

namespace U6TqbXF5s098AmNphxf
{
    /// <summary>
    /// The RSA public key that seals the signature block. It is the one public key the program
    /// holds (its hidden strings, as EncryptedConfigurationStore reads them), returned in the stored
    /// form that ActivationRequest.ConvertKey turns back with the same transform.
    /// </summary>
    internal static class aANJa4FGCaUpucNbT1Q
    {
        internal static RSAParameters t6JKonFj9fa()
        {
            BigEndianConverter converter = new BigEndianConverter();
            return new RSAParameters
            {
                Exponent = converter.Transform(Convert.FromBase64String(StringTable.GetMessage(85154))),
                Modulus = converter.Transform(Convert.FromBase64String(StringTable.GetMessage(85166)))
            };
        }
    }
}
