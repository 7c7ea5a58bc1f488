using System;
using System.Security.Cryptography;
using System.Text;

namespace Genesis.Crypto
{
    public enum HashType
    {
        SHA1
    }

    /// <summary>
    /// Hex hashes of a chosen length, used as salts.
    /// </summary>
    public static class Rav7
    {
        /// <summary>
        /// A hex string of the given length, chained hashes of the value; with random set, random
        /// bytes are added to the value first, so each call gives a new string.
        /// </summary>
        public static string GenerateHash(string value, int length, bool random, HashType type)
        {
            if (random)
            {
                byte[] bytes = new byte[32];

                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(bytes);
                }

                value += Convert.ToBase64String(bytes);
            }

            StringBuilder hash = new StringBuilder();

            using (HashAlgorithm algorithm = HashAlgorithm.Create(type.ToString()))
            {
                byte[] block = Encoding.UTF8.GetBytes(value);

                while (hash.Length < length)
                {
                    block = algorithm.ComputeHash(block);
                    hash.Append(BitConverter.ToString(block).Replace("-", ""));
                }
            }

            return hash.ToString(0, length);
        }
    }

    /// <summary>
    /// Encrypts text with a passphrase and salt (AES, key from PBKDF2), as Base64.
    /// </summary>
    public static class CryptoExtentions
    {
        public static string Encrypt(this string text, string salt, string passphrase)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm(salt, passphrase))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(this string text, string salt, string passphrase)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm(salt, passphrase))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm(string salt, string passphrase)
        {
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passphrase, Encoding.UTF8.GetBytes(salt), 1000))
            {
                SymmetricAlgorithm aes = Aes.Create();
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
                return aes;
            }
        }
    }
}
