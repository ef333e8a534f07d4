using System;
using System.Security.Cryptography;
using System.Text;

namespace RT_Cryptography
{
    /// <summary>
    /// AES (CBC, PKCS7) over UTF-8 text with base64 cipher text. The key is the SHA-256 of the
    /// private key string and the IV the first 16 bytes of the SHA-256 of the public key string,
    /// so any two strings can serve as the key pair.
    /// </summary>
    public static class AesOperation
    {
        public static string EncryptString(string publicKey, string privateKey, string plainText)
        {
            using (var aes = Create(publicKey, privateKey))
            using (var encryptor = aes.CreateEncryptor())
            {
                var bytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string DecryptString(string publicKey, string privateKey, string cipherText)
        {
            using (var aes = Create(publicKey, privateKey))
            using (var decryptor = aes.CreateDecryptor())
            {
                var bytes = Convert.FromBase64String(cipherText ?? string.Empty);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static Aes Create(string publicKey, string privateKey)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(privateKey));
                var iv = new byte[16];
                Array.Copy(sha.ComputeHash(Encoding.UTF8.GetBytes(publicKey)), iv, iv.Length);
                aes.IV = iv;
            }
            return aes;
        }
    }
}
