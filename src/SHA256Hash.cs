using System;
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
            return System.Convert.ToBase64String(outputBytes);
        }

        public static bool Verify(string input, string hash)
        {
            string outputHash = Get(input);
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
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

        public static string GetPwdHash(string input)
        {
            SHA256 sha256Hash = new SHA256Managed();
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);

            byte[] outputBytes = sha256Hash.ComputeHash(inputBytes);
            sha256Hash.Clear();
            return System.Convert.ToBase64String(outputBytes);
        }

        public static bool VerifyPwdHash(string input, string hash)
        {
            string outputHash = GetPwdHash(input);
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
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
            string outputHash = GetPwdHash(input);
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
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
