/*
 * Lists cipher spec names as string constants. Each value equals its own identifier in upper case,
 * so a spec can be passed wherever a cipher spec name string is expected.
 */
namespace MediII.Common
{
    /// <summary>
    /// Holds only constants; the empty public constructor gives instances no state.
    /// </summary>
    public class SSLCipherSpec
    {
        public const string DES_SHA_EXPORT = "DES_SHA_EXPORT";
        public const string DES_SHA_EXPORT1024 = "DES_SHA_EXPORT1024";
        public const string FIPS_WITH_3DES_EDE_CBC_SHA = "FIPS_WITH_3DES_EDE_CBC_SHA";
        public const string FIPS_WITH_DES_CBC_SHA = "FIPS_WITH_DES_CBC_SHA";
        public const string NULL_MD5 = "NULL_MD5";
        public const string NULL_SHA = "NULL_SHA";
        public const string RC2_MD5_EXPORT = "RC2_MD5_EXPORT";
        public const string RC4_56_SHA_EXPORT1024 = "RC4_56_SHA_EXPORT1024";
        public const string RC4_MD5_EXPORT = "RC4_MD5_EXPORT";
        public const string RC4_MD5_US = "RC4_MD5_US";
        public const string RC4_SHA_US = "RC4_SHA_US";
        /// <summary>
        /// The TLS_RSA names follow TLS cipher suite naming: RSA key exchange, then cipher and
        /// mode, then SHA for message authentication.
        /// </summary>
        public const string TLS_RSA_WITH_3DES_EDE_CBC_SHA = "TLS_RSA_WITH_3DES_EDE_CBC_SHA";
        public const string TLS_RSA_WITH_AES_128_CBC_SHA = "TLS_RSA_WITH_AES_128_CBC_SHA";
        public const string TLS_RSA_WITH_AES_256_CBC_SHA = "TLS_RSA_WITH_AES_256_CBC_SHA";
        public const string TLS_RSA_WITH_DES_CBC_SHA = "TLS_RSA_WITH_DES_CBC_SHA";
        public const string TRIPLE_DES_SHA_US = "TRIPLE_DES_SHA_US";

        /// <summary>
        /// create a new object
        /// </summary>
        public SSLCipherSpec()
        {
        }
    }
}
