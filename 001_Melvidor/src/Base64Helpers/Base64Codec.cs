/*
 * Converts text to and from Base64 through UTF-8 bytes, so Decode(Encode(s)) returns s; Decode
 * throws a FormatException from Convert.FromBase64String on input that is not valid Base64.
 */
using System;
using System.Text;
using System.Text.Json;

namespace Base64Helpers{
    public class Base64Codec{
        public static string Encode(string plainText) {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Decode(string base64EncodedData) {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
    
    }
