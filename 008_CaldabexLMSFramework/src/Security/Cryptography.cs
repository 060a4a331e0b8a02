using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Caldabex.LMS.Framework.Security
{
    /// <summary>
    /// Text encryption for CDN links: AES with a key hashed from the given key text. Every call
    /// takes a new random IV, written before the cipher text, so one text never encrypts twice
    /// to the same token. The token is Base64.
    /// </summary>
    public static class Cryptography
    {
        public static string Encrypt(string text, string key)
        {
            using (var aes = CreateAes(key))
            {
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(text);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws (FormatException, CryptographicException) for a token that isn't one, or that
        /// was made with another key.
        /// </summary>
        public static string Decrypt(string encryptedText, string key)
        {
            var bytes = Convert.FromBase64String(encryptedText);
            using (var aes = CreateAes(key))
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(bytes, iv, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(bytes, iv.Length, bytes.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string key)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
