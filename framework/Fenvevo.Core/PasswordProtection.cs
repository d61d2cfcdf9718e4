using System;
using System.Security.Cryptography;
using System.Text;
using Fenvevo.Core.Security.Protection.Encrypter;

namespace Fenvevo.Core.Security.Protection
{
    /// <summary>
    /// The protections of secrets that the program keeps in its files.
    /// </summary>
    public class ProtectionService
    {
        public static readonly ProtectionService Instance = new ProtectionService();

        /// <summary>Protects the passwords kept in the settings XML files.</summary>
        public PasswordProtector PasswordProtector { get; } = new PasswordProtector();
    }
}

namespace Fenvevo.Core.Security.Protection.Encrypter
{
    /// <summary>
    /// Turns a password into text that a file can keep, and back: AES with a key of this program and a fresh IV,
    /// written as Base64 (IV first).
    /// </summary>
    public class PasswordProtector
    {
        private static readonly byte[] Key = new Rfc2898DeriveBytes("Fenvevo.PasswordProtector", Encoding.ASCII.GetBytes("Fenvevo.Core"), 1000).GetBytes(32);

        public string Protect(string password)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(password);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                byte[] result = new byte[16 + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, 16);
                return Convert.ToBase64String(result);
            }
        }

        public string Unprotect(string protectedPassword)
        {
            byte[] data = Convert.FromBase64String(protectedPassword);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }
    }
}
