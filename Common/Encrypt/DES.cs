/*
 * Encrypts a UTF-8 string with DES, using the provider's default mode and padding and the key and
 * IV held in the two static fields. The ciphertext is returned as uppercase hex with two
 * characters per byte.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace _torneVik.GameBox.Common.Encrypt
{
    /// <summary>
    /// DES加密
    /// </summary>
    public class DES
    {
        /// <summary>
        /// 程序自己的密钥和向量
        /// </summary>
        private static readonly byte[] key = Encoding.ASCII.GetBytes("GbxK3y08");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("GbxIv208");

        /// <summary>
        /// 加密字符串,返回十六进制文本
        /// </summary>
        public static string EncryptString(string str)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(str);
                    cs.Write(data, 0, data.Length);
                }
                // Closing the CryptoStream at the end of the inner using flushes the final padded
                // block into ms, so ms is read only after that block; reading it earlier would
                // lose the last block.
                StringBuilder ret = new StringBuilder();
                foreach (byte b in ms.ToArray())
                    ret.Append(b.ToString("X2"));
                return ret.ToString();
            }
        }
    }
}
