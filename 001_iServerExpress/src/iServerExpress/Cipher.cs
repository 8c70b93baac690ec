/*
 * Turns strings into Base64 AES ciphertext and back. Both directions build the algorithm through
 * CreateAlgorithm, whose inputs are constant, so text encrypted in one process decrypts in another
 * with no shared state.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace iServerExpress
{
    /// <summary>
    /// The passwords kept in iServerExpress.xml: the setting program encrypts them, the service decrypts them.
    /// </summary>
    internal static class Cipher
    {
        private static SymmetricAlgorithm CreateAlgorithm()
        {
            // Taking 32 bytes and then 16 more from one derivation stream gives a 256-bit key and
            // an IV that differs from it, the same pair on every call.
            Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes("iServerExpress", Encoding.ASCII.GetBytes("PrinoTor iServerExpressSetting"));
            Aes aes = Aes.Create();
            aes.Key = keyBytes.GetBytes(32);
            aes.IV = keyBytes.GetBytes(16);
            return aes;
        }

        public static string Encrypt(string text)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                // With the default padding, a 5-byte password fills one 16-byte block, which is
                // stored as 24 Base64 characters.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string text)
        {
            if (String.IsNullOrEmpty(text))
                return "";

            using (SymmetricAlgorithm aes = CreateAlgorithm())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                // Text that is not Base64 throws FormatException here; ciphertext made with
                // another key fails on padding in TransformFinalBlock.
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
