/*
 * Maps each character of a string to a code looked up in a table indexed by character value. The
 * static constructor fills that table once from two embedded GB2312 text resources, with the first
 * supplying Code1 and the second Code2 for the same WordItem. GetCode1 and GetCode2 then walk the
 * input, replacing table hits with their code and keeping other letters and digits.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace MediII.Common
{
    public static class InputCodeHelper
    {
        static WordItem[] words;
        
        static InputCodeHelper()
        {
            words = new WordItem[65535];

            Assembly asm = Assembly.GetExecutingAssembly();
            Stream strm = asm.GetManifestResourceStream("MediII.Common.hzpy1.txt");
            StreamReader reader = new StreamReader(strm, Encoding.GetEncoding("GB2312"));
            string tmp;

            

            while((tmp = reader.ReadLine())!=null)
            {
                char[] cs = tmp.ToCharArray();
                // The line's first character is the array index, and each line needs at least
                // three characters here or reading cs[2] throws.
                ushort charIndex = cs[0];

                if (charIndex <= 0)
                    continue;

                if (words[charIndex] == null)
                    words[charIndex] = new WordItem();

                words[charIndex].Word = cs[0];
                words[charIndex].Code1 = cs[2].ToString();                
            }
                           
            
            strm.Close();


            strm = asm.GetManifestResourceStream("MediII.Common.hzwb.txt");
            reader = new StreamReader(strm, Encoding.GetEncoding("GB2312"));            

            while ((tmp = reader.ReadLine()) != null)
            {
                char[] cs = tmp.ToCharArray();
                ushort charIndex = cs[0];

                if (charIndex <= 0)
                    continue;

                if (words[charIndex] == null)
                    words[charIndex] = new WordItem();

                words[charIndex].Word = cs[0];
                // Entries created by the first pass are reused, so a character listed in both
                // resources ends with both codes. One found in only one resource keeps null for
                // the other code, which Append adds as nothing.
                words[charIndex].Code2 = cs[1].ToString().ToUpper();
                
            }


            strm.Close();    
        }

        public static string GetCode1(string word)
        {
            
            StringBuilder res = new StringBuilder();
            char[] cs = word.ToCharArray();
            

            for (int index = 0; index < cs.Length; index++)
            {
                char ch = cs[index];
                // For "A1-x", if none of these characters has an entry, the letters and digit pass
                // through and the hyphen is dropped, giving "A1x".
                if (words[ch]!=null)                
                    res.Append(words[ch].Code1);
                else if(char.IsLetter(ch) || char.IsNumber(ch))
                {
                    res.Append(ch);
                }
            }
            
            return res.ToString();            
        }

        public static string GetCode2(string word)
        {
            StringBuilder res = new StringBuilder();
            
            char[] cs = word.ToCharArray();

            for (int index = 0; index < cs.Length; index++)
            {
                char ch = cs[index];
                if (words[ch] != null)
                    res.Append(words[ch].Code2);
                else if (char.IsLetter(ch) || char.IsNumber(ch))
                {
                    res.Append(ch);
                }
            }

            return res.ToString(); 
        }
    }
}
