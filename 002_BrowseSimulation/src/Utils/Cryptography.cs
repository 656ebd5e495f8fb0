/*
 * Symmetric AES encryption of text to Base64 and back. The key and IV are fixed, so the same text
 * always encrypts to the same result: stored passwords are compared in their encrypted form.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BrowseSimulation.Utils
{
    public class Cryptography
    {
        private static readonly byte[] Key = Encoding.UTF8.GetBytes("BrowseSimulation");

        private static readonly byte[] IV = Encoding.UTF8.GetBytes("BSContext.Crypto");

        public string Encrypt(string text)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, IV))
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public string Decrypt(string text)
        {
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, IV))
            {
                var bytes = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
