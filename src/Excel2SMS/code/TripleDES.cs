using System;
using System.Security.Cryptography;
using System.Text;

namespace Excel2SMS.code
{
    /// <summary>
    /// Encrypts the saved account (data\u) with TripleDES under the class's own key and IV.
    /// </summary>
    public class TripleDES
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("Excel2SMS2010-data-u-key");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("E2S2010u");

        /// <summary>
        /// Gives the text encrypted, as Base64.
        /// </summary>
        public String Encrypt(String text)
        {
            using (System.Security.Cryptography.TripleDES des = System.Security.Cryptography.TripleDES.Create())
            using (ICryptoTransform encryptor = des.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Gives back the text that Encrypt was given.
        /// </summary>
        public String Decrypt(String text)
        {
            using (System.Security.Cryptography.TripleDES des = System.Security.Cryptography.TripleDES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(key, iv))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
