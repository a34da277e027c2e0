/*
 * Encrypts and decrypts byte arrays with Rijndael. Both methods turn the Key and Vector strings
 * into 32- and 16-byte arrays the same way, so only the same two strings decrypt what was
 * encrypted. A failure inside the cryptographic work returns null instead of throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MediII.Common
{
    public class Aes
    {
        /// <summary>
        /// AES 加密
        /// </summary>
        /// <param name="Data">被加密的原始数据</param>
        /// <param name="Key">密钥,要求为32位</param>
        /// <param name="Vector">向量,要求为16位</param>
        /// <returns>加密后的数据</returns>
        public static byte[] AESEncrypt(byte[] Data, string Key, string Vector)
        {
            Byte[] bKey = new Byte[32];
            // Pads the key with spaces to at least 32 characters, UTF-8 encodes it and keeps the
            // first 32 bytes, giving a 256-bit key: "abc" gives 'a','b','c' and 29 space bytes,
            // and any bytes past the 32nd are dropped. A null Key throws here, outside the try.
            Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(bKey.Length)), bKey, bKey.Length);

            Byte[] bVector = new Byte[16];
            // Same rule for the 16-byte vector: "v1" gives 'v','1' and 14 space bytes.
            Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(bVector.Length)), bVector, bVector.Length);

            Byte[] Cryptograph = null; // 加密后的密文

            // Defaults are a 128-bit block, CBC mode and PKCS7 padding, and AESDecrypt depends on
            // the same defaults.
            Rijndael rijndael = Rijndael.Create();
            try
            {
                // 开辟一块内存流
                using (MemoryStream Memory = new MemoryStream())
                {
                    // 把内存流对象包装成加密流对象
                    using (CryptoStream Encryptor = new CryptoStream(Memory,
                    rijndael.CreateEncryptor(bKey, bVector),
                    CryptoStreamMode.Write))
                    {
                        // 明文数据写入加密流
                        Encryptor.Write(Data, 0, Data.Length);
                        // Emits the final padded block, without which the tail would stay
                        // buffered. 20 plaintext bytes become 32 ciphertext bytes, and 16 bytes
                        // also become 32.
                        Encryptor.FlushFinalBlock();

                        Cryptograph = Memory.ToArray();
                    }
                }
            }
            catch
            {
                // Any exception inside the try, including one from a null Data, makes the method
                // return null.
                Cryptograph = null;
            }

            return Cryptograph;
        }

        /// <summary>
        /// AES 解密
        /// </summary>
        /// <param name="Data">被解密的密文数据</param>
        /// <param name="Key">密钥,要求为32位</param>
        /// <param name="Vector">向量,要求为16位</param>
        /// <returns>明文</returns>
        public static byte[] AESDecrypt(byte[] Data, string Key, string Vector)
        {
            Byte[] bKey = new Byte[32];
            // Key and vector bytes must be derived exactly as in AESEncrypt; a change to one
            // method must be made in both.
            Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(bKey.Length)), bKey, bKey.Length);

            Byte[] bVector = new Byte[16];
            Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(bVector.Length)), bVector, bVector.Length);

            Byte[] original = null; // 解密后的明文

            Rijndael rijndael = Rijndael.Create();
            try
            {
                // 开辟一块内存流，存储密文
                using (MemoryStream Memory = new MemoryStream(Data))
                {
                    // 把内存流对象包装成加密流对象
                    using (CryptoStream Decryptor = new CryptoStream(Memory, 
                        rijndael.CreateDecryptor(bKey, bVector),
                    CryptoStreamMode.Read))
                    {
                        // 明文存储区
                        using (MemoryStream originalMemory = new MemoryStream())
                        {
                            Byte[] Buffer = new Byte[1024];
                            Int32 readBytes = 0;
                            // Reads plaintext in chunks of up to 1024 bytes until Read returns 0.
                            // Padding is stripped, so the 32-byte ciphertext of 20 plaintext bytes
                            // comes back as 20 bytes.
                            while ((readBytes = Decryptor.Read(Buffer, 0, Buffer.Length)) > 0)
                            {
                                originalMemory.Write(Buffer, 0, readBytes);
                            }
                            original = originalMemory.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // A wrong key, wrong vector or damaged input usually surfaces as a
                // CryptographicException during Read, and it is returned as null.
                original = null;
            }

            return original;
        }
    }
}
