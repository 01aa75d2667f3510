/*
 * Encrypts and decrypts strings with Rijndael under a password, and makes random alphanumeric
 * keys. Encrypt and Decrypt each take a 32-byte key and then a 16-byte IV from one
 * PasswordDeriveBytes instance, and both pass them to Transform, which runs the bytes through a
 * CryptoStream. Both directions must take these two reads in the same order to get the same pair.
 * The one-argument overloads use a built-in password and turn any exception into an empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TorreDex
{
    /// <summary>
    /// Same algorithm as JALRABEX.Utility.JALRABEXEncrypt (Rijndael, key and IV from
    /// PasswordDeriveBytes with a 13-byte zero salt, UTF-16 text, Base64), so jalrabex.exe can
    /// decrypt what the Updater encrypts.
    /// </summary>
    public class NorsaVexSecurity
    {
        private static readonly byte[] Salt = new byte[13];
        private const string KeyChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// Random alphanumeric key of the given length; it never holds '|', on which callers split.
        /// </summary>
        public static string GenerateKey(int length)
        {
            // A length of zero gives an empty string; a negative length throws when the array is
            // allocated.
            byte[] data = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(data);

            StringBuilder sb = new StringBuilder(length);
            foreach (byte b in data)
                sb.Append(KeyChars[b % KeyChars.Length]);
            return sb.ToString();
        }

        public static string Encrypt(string clearText)
        {
            try
            {
                return Encrypt(clearText, "ENCRYPTION_PASSWORD");
            }
            catch
            {
                return "";
            }
        }

        public static string Encrypt(string clearText, string password)
        {
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Salt);
            // The key is the first 32 derived bytes and the IV is the next 16; swapping the two
            // reads would give a different key and IV.
            return Convert.ToBase64String(Transform(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16), true));
        }

        public static string Decrypt(string cipherText)
        {
            try
            {
                return Decrypt(cipherText, "ENCRYPTION_PASSWORD");
            }
            catch
            {
                return "";
            }
        }

        public static string Decrypt(string cipherText, string password)
        {
            // Text that is not valid Base64 throws here, and the one-argument overload returns ""
            // for it.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Salt);
            return Encoding.Unicode.GetString(Transform(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16), false));
        }

        private static byte[] Transform(byte[] data, byte[] key, byte[] iv, bool encrypt)
        {
            using (MemoryStream ms = new MemoryStream())
            using (Rijndael alg = Rijndael.Create())
            {
                alg.Key = key;
                alg.IV = iv;
                using (CryptoStream cs = new CryptoStream(ms, encrypt ? alg.CreateEncryptor() : alg.CreateDecryptor(), CryptoStreamMode.Write))
                    cs.Write(data, 0, data.Length);
                // The CryptoStream is disposed before ToArray so that it writes its final padded
                // block into ms first; reading ms earlier would lose that block.
                return ms.ToArray();
            }
        }
    }
}
