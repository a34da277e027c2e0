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
            System.IO.StreamReader StreamReader = new System.IO.StreamReader(strm, Encoding.GetEncoding("GB2312"));
            string tmp;

            

            while((tmp = StreamReader.ReadLine())!=null)
            {
                char[] cs = tmp.ToCharArray();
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
            StreamReader = new System.IO.StreamReader(strm, Encoding.GetEncoding("GB2312"));            

            while ((tmp = StreamReader.ReadLine()) != null)
            {
                char[] cs = tmp.ToCharArray();
                ushort charIndex = cs[0];

                if (charIndex <= 0)
                    continue;

                if (words[charIndex] == null)
                    words[charIndex] = new WordItem();

                words[charIndex].Word = cs[0];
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
                int chIndex = ch;
                if (words[chIndex]!=null)                
                    res.Append(words[chIndex].Code1);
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
                int chIndex = ch;
                if (words[chIndex] != null)
                    res.Append(words[chIndex].Code2);
                else if (char.IsLetter(ch) || char.IsNumber(ch))
                {
                    res.Append(ch);
                }
            }

            return res.ToString(); 
        }
    }
}
