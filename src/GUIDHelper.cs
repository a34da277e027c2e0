/*
 * Produces random identifier strings: a 32-digit hex GUID without hyphens, and a 16-character
 * uppercase hex ID taken from eight bytes of an MD5 hash of a new GUID.
 */
using System;
using System.Security.Cryptography;

namespace MediII.Common
{
    public static class GUIDHelper
    {
        public static string NewGUID()
        {
            return Guid.NewGuid().ToString("N");
        }


        public static string GetRandomID()
        {
            //取随机的16位串
            byte[] guidBuff = Guid.NewGuid().ToByteArray();
            MD5 md5 = MD5.Create();
            byte[] md5Buff = md5.ComputeHash(guidBuff);

            //将md5Buff的第4位到第11位共八位，做为序列号。可认为是唯一的。
            string randomID = BitConverter.ToString(md5Buff, 4, 8);
            randomID = randomID.Replace("-", "");

            return randomID;
        }
    }
}
