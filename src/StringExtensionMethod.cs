/*
 * Encodes strings as UTF-8 Base64 with '=', '+' and '/' replaced by '*', '-' and '\', and
 * FromBase64 reverses the swap before decoding. Standard Base64 never contains the substitutes, so
 * FromBase64 also decodes it.
 */
using System;
using System.Text;

namespace MediII.Common
{
    /// <summary>
    /// Example: "hi?" encodes to "aGk/", which becomes aGk\; "a" gives "YQ==", which becomes
    /// "YQ**". Input that is not valid Base64 throws FormatException.
    /// </summary>
    public static class StringExtensionMethod
    {
        /// <summary>  
        /// 转化为Base64编码。  
        /// </summary>  
        /// <param name="source">需要编码的字符串</param>  
        /// <returns>Base64编码的字符串</returns>  
        public static string ToBase64(this string source)
        {
            //注意：编码转化，将=->*  将+-> -  将/->\  
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source))
                .Replace('=', '*').Replace('+', '-').Replace('/', '\\');
        }

        /// <summary>  
        /// 把Base64码解码为文本。  
        /// </summary>  
        /// <param name="base64Str">Base64编码字符串</param>  
        /// <returns>文本</returns>  
        public static string FromBase64(this string base64Str)
        {
            //注意：还原编码， *->=  -> +  \->/   
            return Encoding.UTF8.GetString(Convert.FromBase64String(
                base64Str.Replace('*', '=').Replace('-', '+').Replace('\\', '/')));
        }
    }
}
