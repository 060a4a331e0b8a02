using System;
using System.Security.Cryptography;
using System.Text;

namespace ARAS.Utility.Helper
{
    public static class Cryptography
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text, as lower-case hex.
        /// </summary>
        public static string Hash(string text)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }

        public static bool IsValidated(string text, string hash)
        {
            return Hash(text) == hash;
        }
    }
}
