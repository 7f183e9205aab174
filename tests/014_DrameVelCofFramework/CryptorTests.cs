/*
 * Checks the Cryptor round trip. Text encrypted under one password decrypts back only under the
 * same password. Empty text encrypts to empty text, and a malformed cipher decrypts to empty text
 * rather than throwing.
 */
using DrameVel.Cof.Framework.Cryptography;
using Xunit;

namespace Program.Tests.Framework
{
    public class CryptorTests
    {
        [Fact]
        public void EncryptedTextDecryptsToTheClearTextWithTheSamePasswordOnly()
        {
            using (var cryptor = new Cryptor("first password"))
            using (var other = new Cryptor("second password"))
            {
                var cipher = cryptor.Encrypt("user=alice;pw=s3cret");

                Assert.NotEqual("user=alice;pw=s3cret", cipher);
                Assert.Equal("user=alice;pw=s3cret", cryptor.Decrypt(cipher));
                // With the wrong password, Decrypt returns some text other than the clear text; if
                // it threw instead, this line would fail.
                Assert.NotEqual("user=alice;pw=s3cret", other.Decrypt(cipher));
            }
        }

        [Fact]
        public void EmptyTextAndMalformedCipherGiveEmptyText()
        {
            using (var cryptor = new Cryptor("password"))
            {
                Assert.Equal(string.Empty, cryptor.Encrypt(string.Empty));
                Assert.Equal(string.Empty, cryptor.Decrypt("abc"));
            }
        }
    }
}
