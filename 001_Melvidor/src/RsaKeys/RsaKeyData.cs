/*
 * Builds RSA public-key parameters, modulus and exponent only, by Base64-decoding two StringTable
 * messages afresh on every call.
 */
using System;
using System.Security.Cryptography;
using StringResources;

namespace RsaKeys
{
    internal class RsaKeyData
    {
        public static RSAParameters GetParameters()
        {
            return new RSAParameters() { Modulus = GetModulus(), Exponent = GetExponent() };
        }

        public static byte[] GetModulus()
        {
            // Convert.FromBase64String throws FormatException if the stored text is not valid
            // Base64.
            return Convert.FromBase64String(StringTable.GetMessage(84352));
        }

        public static byte[] GetExponent()
        {
            return Convert.FromBase64String(StringTable.GetMessage(85044));
        }
    }
}
