/*
 * Checks the security helpers through their public results only. Aes must round-trip bytes and
 * return null for a wrong key. SHA256Hash must give a fixed Base64 digest, and its password hashes
 * must vary per call yet still verify. GUIDHelper must give hex strings of fixed length that
 * differ, and the Base64 extensions must swap three characters both ways.
 */
using System.Text;
using Xunit;

namespace MediII.Common.Tests
{
    public class SecurityTests
    {
        const string Key = "0123456789abcdef0123456789abcdef";
        const string Vector = "fedcba9876543210";

        [Fact]
        public void AesDecryptGivesBackWhatEncryptGave()
        {
            byte[] data = Encoding.UTF8.GetBytes("患者 PID-12345");
            byte[] encrypted = Aes.AESEncrypt(data, Key, Vector);

            Assert.NotEqual(data, encrypted);
            Assert.Equal(data, Aes.AESDecrypt(encrypted, Key, Vector));
        }

        [Fact]
        public void AesDecryptWithAnotherKeyGivesNull()
        {
            byte[] encrypted = Aes.AESEncrypt(Encoding.UTF8.GetBytes("患者 PID-12345"), Key, Vector);

            // A wrong key makes AESDecrypt return null rather than throw.
            Assert.Null(Aes.AESDecrypt(encrypted, "another key", Vector));
        }

        [Fact]
        public void Sha256HashesAreBase64DigestsAndVerify()
        {
            // This is the expected Base64 digest of "abc"; both Get and Verify are checked against
            // it.
            const string abc = "ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=";

            Assert.Equal(abc, SHA256Hash.Get("abc"));
            Assert.True(SHA256Hash.Verify("abc", abc));
            Assert.False(SHA256Hash.Verify("abd", abc));
            Assert.True(SHA256Hash.VerifyPwdHash("abc", SHA256Hash.GetPwdHash("abc")));
            Assert.False(SHA256Hash.VerifyPwdHash("abd", SHA256Hash.GetPwdHash("abc")));
            // Two password hashes of the same text differ, yet VerifyPwdHash accepts each of them
            // and also accepts the plain Get digest.
            Assert.NotEqual(SHA256Hash.GetPwdHash("abc"), SHA256Hash.GetPwdHash("abc"));
            Assert.True(SHA256Hash.VerifyPwdHash("abc", abc));
            Assert.True(SHA256Hash.VerifyDecimalHash("12.50", SHA256Hash.GetDecimalHash("12.50")));
            // The decimal hash depends on the exact text, so "12.5" does not verify against the
            // hash of "12.50".
            Assert.False(SHA256Hash.VerifyDecimalHash("12.5", SHA256Hash.GetDecimalHash("12.50")));
        }

        [Fact]
        public void GuidsAreHexOfTheirLengthAndDiffer()
        {
            // NewGUID gives 32 lowercase hex digits, while GetRandomID gives 16 uppercase ones.
            Assert.Matches("^[0-9a-f]{32}$", GUIDHelper.NewGUID());
            Assert.NotEqual(GUIDHelper.NewGUID(), GUIDHelper.NewGUID());
            Assert.Matches("^[0-9A-F]{16}$", GUIDHelper.GetRandomID());
            Assert.NotEqual(GUIDHelper.GetRandomID(), GUIDHelper.GetRandomID());
        }

        [Fact]
        public void Base64ReplacesPlusSlashAndEqualsAndComesBack()
        {
            const string text = "???>>~~"; // Base64 "Pz8/Pj5+fg=="

            // In the output, '/' becomes '\', '+' becomes '-' and each '=' becomes '*'; FromBase64
            // reverses all three.
            Assert.Equal("Pz8\\Pj5-fg**", text.ToBase64());
            Assert.Equal(text, "Pz8\\Pj5-fg**".FromBase64());
        }
    }
}
