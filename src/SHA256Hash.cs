/*
 * Hashes strings for later comparison. Get and GetDecimalHash return the Base64 SHA-256 of the
 * UTF-8 bytes, and the Verify methods recompute a hash from the input and compare it ordinally
 * with a stored one. Password hashes carry their salt in their own leading bytes, so VerifyPwdHash
 * can rebuild the same salt and still accept the unsalted form.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MediII.Common
{
    public class SHA256Hash
    {
        public static string Get(string input)
        {
            SHA256 sha256Hash = new SHA256Managed();
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            byte[] outputBytes = sha256Hash.ComputeHash(inputBytes);
            sha256Hash.Clear();
            // A 32-byte digest encodes to 44 Base64 characters, which is what tells these hashes
            // apart from the 64-character salted form.
            return System.Convert.ToBase64String(outputBytes);
        }

        public static bool Verify(string input, string hash)
        {
            string outputHash = Get(input);
            StringComparer comparer = StringComparer.Ordinal;
            // Ordinal comparison matches the exact characters, so case and padding must agree, and
            // a null hash simply fails to match.
            if (0 == comparer.Compare(outputHash, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        static byte[] pwdRandomSalt;

        public static byte[] PwdRandomSalt
        {
            get { return pwdRandomSalt; }
            set { pwdRandomSalt = value; }
        }

        /// <summary>
        /// 密码哈希：每次取 16 字节随机盐，PBKDF2-SHA256 迭代 100000 次，返回 Base64(盐 + 32 字节哈希)
        /// </summary>
        public static string GetPwdHash(string input)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            return GetPwdHash(input, salt);
        }

        static string GetPwdHash(string input, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(input, salt, 100000, HashAlgorithmName.SHA256))
            {
                // With a 16-byte salt the buffer is 48 bytes, which Base64 encodes to exactly 64
                // characters.
                byte[] outputBytes = new byte[salt.Length + 32];
                salt.CopyTo(outputBytes, 0);
                pbkdf2.GetBytes(32).CopyTo(outputBytes, salt.Length);
                return System.Convert.ToBase64String(outputBytes);
            }
        }

        /// <summary>
        /// 核对密码哈希：64 位的为加盐哈希，取其盐重算；其余按旧的不加盐 SHA-256 核对
        /// </summary>
        public static bool VerifyPwdHash(string input, string hash)
        {
            // The salt is the first 16 decoded bytes, and recomputing with it reproduces the whole
            // stored string, salt included, only for the matching input.
            string outputHash = hash != null && hash.Length == 64
                ? GetPwdHash(input, System.Convert.FromBase64String(hash).Take(16).ToArray()) : Get(input);
            StringComparer comparer = StringComparer.Ordinal;
            if (0 == comparer.Compare(outputHash, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        static byte[] decimalRandomSalt;

        public static byte[] DecimalRandomSalt
        {
            get { return decimalRandomSalt; }
            set { decimalRandomSalt = value; }
        }


        public static string GetDecimalHash(string input)
        {
            SHA256 sha256Hash = new SHA256Managed();
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);

            byte[] outputBytes = sha256Hash.ComputeHash(inputBytes);
            sha256Hash.Clear();
            return System.Convert.ToBase64String(outputBytes);
        }

        public static bool VerifyDecimalHash(string input, string hash)
        {
            string outputHash = GetDecimalHash(input);
            StringComparer comparer = StringComparer.Ordinal;
            if (0 == comparer.Compare(outputHash, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
