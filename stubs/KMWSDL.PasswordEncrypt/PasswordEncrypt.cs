/*
 * Stands in for the device maker's password-encoding library that the account controller's SOAP
 * login calls. It is not the device's algorithm: the password goes out as Base64 of its UTF-8
 * bytes, and the printer stand-in reads it back with Decode.
 */
using System;
using System.Text;

namespace KMWSDL.PasswordEncrypt
{
    public class PasswordEncrypt
    {
        /// <summary>The password as the login request carries it.</summary>
        public string getPasswordString(string user, string password)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(password ?? string.Empty));
        }

        /// <summary>The password from what getPasswordString made; null if it is not such a text.</summary>
        public static string Decode(string user, string encoded)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(encoded ?? string.Empty));
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
