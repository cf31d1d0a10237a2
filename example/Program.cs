/*
 * Takes the first command-line argument, prints its MD5 digest, then DES-encrypts it and prints
 * both the ciphertext and the text recovered from that ciphertext.
 */
using System;

namespace Software.Security.Cryptography.Example
{
    /// <summary>
    /// 演示散列、加密与解密的示例程序。
    /// </summary>
    public class Program
    {
        /// <summary>
        /// 输出第一个参数的MD5散列值、加密结果和解密结果。
        /// </summary>
        /// <param name="args">命令行参数，第一个为需要处理的字符串。</param>
        public static void Main(string[] args)
        {
            // With no arguments this throws IndexOutOfRangeException.
            string text = args[0];
            string cipher = DES.Encrypt(text);
            Console.WriteLine("MD5:     " + MD5.Encrypt(text));
            Console.WriteLine("Encrypt: " + cipher);
            // Decrypting the printed ciphertext makes the round trip visible.
            Console.WriteLine("Decrypt: " + DES.Decrypt(cipher));
        }
    }
}
