/*
 * xUnit tests that pin DES and MD5 output: a fixed ciphertext for "abc", encrypt-then-decrypt
 * round trips, a lowercase hex digest, and the handling of empty or non-Base64 input.
 */
using System;
using Xunit;

namespace Software.Security.Cryptography.Tests
{
    /// <summary>
    /// 测试DES和MD5类的加密、解密与散列。
    /// </summary>
    public class CryptographyTests
    {
        [Fact]
        public void DESEncryptGivesKnownCiphertext()
        {
            Assert.Equal("PmzmtvCMTubnP2O2gPVHUQ==", DES.Encrypt("abc"));
        }

        [Fact]
        public void DESDecryptGivesOriginalText()
        {
            Assert.Equal("abc", DES.Decrypt("PmzmtvCMTubnP2O2gPVHUQ=="));
            // Mixing Chinese characters with ASCII and spanning several blocks checks multibyte
            // encoding and multi-block handling.
            string text = "对称加密解密的字符串, longer than one block";
            Assert.Equal(text, DES.Decrypt(DES.Encrypt(text)));
        }

        [Fact]
        public void MD5EncryptGivesLowercaseHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5.Encrypt("abc"));
        }

        [Fact]
        public void EmptyAndMalformedInput()
        {
            // Empty input yields an empty string rather than an exception.
            Assert.Equal(string.Empty, DES.Encrypt(string.Empty));
            Assert.Equal(string.Empty, DES.Decrypt(string.Empty));
            // Decrypt must let the Base64 parse failure surface as FormatException.
            Assert.Throws<FormatException>(() => DES.Decrypt("not base64!"));
        }
    }
}
