/*
 * Encrypts strings to Base64 DES ciphertext and decrypts them back. Both directions use one fixed
 * key and IV, which must stay paired for stored ciphertext to read back.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Solmeren.TaxHelper.App_Code
{
    /// <summary>
    /// 用户列表（config/userlist.xml）中角色、密码的 DES 加密与解密
    /// </summary>
    public class DESString
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("TaxHelpr");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("Solmeren");

        public static string DESEncrypt(string text)
        {
            // Empty text still gives one 8-byte padded block, which is a 12-character Base64
            // string. Null text throws from GetBytes.
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (DES des = DES.Create())
                return Convert.ToBase64String(des.CreateEncryptor(Key, IV).TransformFinalBlock(data, 0, data.Length));
        }

        public static string DESDecrypt(string text)
        {
            // Input that is not Base64 throws FormatException here, before any decryption.
            byte[] data = Convert.FromBase64String(text);
            using (DES des = DES.Create())
                return Encoding.UTF8.GetString(des.CreateDecryptor(Key, IV).TransformFinalBlock(data, 0, data.Length));
        }
    }
}
