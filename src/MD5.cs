/*
 * Computes an MD5 hash of a string's ASCII bytes and returns it as lowercase hexadecimal text.
 */
using System.Security.Cryptography;
using System.Text;

namespace Software.Security.Cryptography
{
    /// <summary>
    /// 实现MD5散列的类。
    /// </summary>
    public class MD5
    {
        /// <summary>
        /// 使用MD5散列算法计算字符串信息的散列值。
        /// </summary>
        /// <param name="password">需要计算散列值的字符串密码。</param>
        /// <returns>返回十六进制小写形式的散列值。</returns>
        public static string Encrypt(string password)
        {
            string strResult = string.Empty;
            MD5CryptoServiceProvider provider = null;
            StringBuilder builder = null;
            try
            {
                provider = new MD5CryptoServiceProvider();
                // Characters outside ASCII become '?' bytes before hashing, and a null input
                // throws here.
                byte[] bytes = new ASCIIEncoding().GetBytes(password);
                byte[] byteHash = provider.ComputeHash(bytes);
                builder = new StringBuilder();
                // Each of the 16 hash bytes becomes two hex digits, so 0x0A gives "0a" and the
                // result has 32 characters.
                for (int index = 0; index < byteHash.Length; index++)
                    builder.Append(byteHash[index].ToString("x2"));
                strResult = builder.ToString();
            }
            finally
            {
                // Disposes the provider even when hashing throws.
                if (provider != null) provider.Dispose();
            }
            return strResult;
        }
    }
}
