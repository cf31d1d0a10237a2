/*
 * Encrypts a string to Base64 text with Rijndael, and decrypts that text back, using a key held in
 * a shared static field. Both methods must keep the same key, ECB mode, zero padding and UTF-16
 * encoding for a value to round-trip.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Software.Security.Cryptography
{
    /// <summary>
    /// 实现对称加密解密的类。
    /// </summary>
    public class DES
    {
        /// <summary>
        /// 使用Rijndael加密算法加密字符串信息。
        /// </summary>
        /// <param name="password">需要加密的字符串密码。</param>
        /// <returns>返回加密以后的字符串密码。</returns>
        public static string Encrypt(string password)
        {
            string strResult = string.Empty;
            // Declared outside the using block so its bytes can still be read after the algorithm
            // is disposed.
            MemoryStream ms = null;
            try
            {
                // Rijndael.Create uses a 16-byte block, and ECB encrypts each block on its own, so
                // no IV is set.
                using (SymmetricAlgorithm algorithm = Rijndael.Create())
                {
                    algorithm.Key = DESKey;
                    algorithm.Mode = CipherMode.ECB;
                    algorithm.Padding = PaddingMode.Zeros;
                    ms = new MemoryStream();
                    CryptoStream stream = new CryptoStream(ms, algorithm.CreateEncryptor(), CryptoStreamMode.Write);
                    // UTF-16 gives two bytes per character: "abc" is 6 bytes, zero-padded to one
                    // 16-byte block, which gives 24 Base64 characters.
                    byte[] plBytes = System.Text.Encoding.Unicode.GetBytes(password);
                    stream.Write(plBytes, 0, plBytes.Length);
                    // Writes the last, padded block; without this the output would lack its final
                    // block.
                    stream.FlushFinalBlock();
                }
                strResult = Convert.ToBase64String(ms.ToArray());
            }
            finally
            {
                // Closes the buffer even when encryption throws.
                if (ms != null) ms.Close();
            }
            return strResult;
        }

        /// <summary>
        /// 使用Rijndael解密算法解密字符串信息。
        /// </summary>
        /// <param name="password">需要解密的字符串密码。</param>
        /// <returns>返回解密以后的字符串密码。</returns>
        public static string Decrypt(string password)
        {
            string strResult = string.Empty;
            using (SymmetricAlgorithm algorithm = Rijndael.Create())
            {
                algorithm.Key = DESKey;
                algorithm.Mode = CipherMode.ECB;
                algorithm.Padding = PaddingMode.Zeros;
                // Throws if the input is null or is not valid Base64.
                byte[] ciBytes = Convert.FromBase64String(password);
                using (MemoryStream ms = new MemoryStream(ciBytes))
                {
                    CryptoStream stream = new CryptoStream(ms, algorithm.CreateDecryptor(), CryptoStreamMode.Read);
                    StreamReader sr = new StreamReader(stream, System.Text.Encoding.Unicode);
                    // The padding bytes come in pairs and decode to '\0' characters, which are
                    // trimmed here; any trailing '\0' in the original text is removed as well.
                    strResult = sr.ReadToEnd().TrimEnd('\0');
                }
            }
            return strResult;
        }

        /// <summary>
        /// 32 bytes, so the algorithm runs with a 256-bit key; both methods read this same array.
        /// </summary>
        private static byte[] DESKey = new byte[]{
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        };
    }
}
