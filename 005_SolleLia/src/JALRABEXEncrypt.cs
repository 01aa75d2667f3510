/*
 * Encrypts and decrypts strings with Rijndael, turning the text into UTF-16 bytes and the result
 * into Base64. The key and IV come from the password through PasswordDeriveBytes. The one-argument
 * overloads use a built-in password and return "" on any exception. The two-argument overloads let
 * exceptions through. Decrypt must use the same password as Encrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SolleLia
{
    public class JALRABEXEncrypt
    {
        private static readonly byte[] Salt = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        #region GenerateKey

        private const string KeyChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// Random 10-character alphanumeric key: callers cut it with Substring(0, 10) and split
        /// around it on '|', so it holds no '|'.
        /// </summary>
        public static string GenerateKey()
        {
            // Each random byte picks one character: byte 200 gives 200 % 62 = 14, which is 'O'.
            byte[] data = new byte[10];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(data);

            StringBuilder sb = new StringBuilder(data.Length);
            foreach (byte b in data)
                sb.Append(KeyChars[b % KeyChars.Length]);
            return sb.ToString();
        }

        #endregion

        #region Encrypt

        public static string Encrypt(string clearText)
        {
            try
            {
                // A null clearText makes Encoding.GetBytes throw; this catch then returns "".
                return Encrypt(clearText, "ENCRYPTION_PASSWORD");
            }
            catch
            {
                return "";
            }
        }

        public static string Encrypt(string clearText, string Password)
        {
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            // The 32-byte key and the 16-byte IV are drawn one after the other from one derivation
            // stream, so they differ. Decrypt must draw them in the same order.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, Salt);
            byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            return Convert.ToBase64String(encryptedData);
        }

        private static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            // Closing the stream writes the final padded block; without this the ciphertext would
            // be cut short. ToArray still works on the closed MemoryStream.
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        #endregion

        #region Decrypt

        public static string Decrypt(string cipherText)
        {
            try
            {
                // Invalid Base64 or a padding failure, which is typical with a wrong password,
                // yields "" here.
                return Decrypt(cipherText, "ENCRYPTION_PASSWORD");
            }
            catch
            {
                return "";
            }
        }

        public static string Decrypt(string cipherText, string Password)
        {
            // Throws FormatException on text that isn't Base64.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, Salt);
            byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }
        private static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            // Closing the stream flushes the final block and strips the padding.
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }

        #endregion
    }
}
