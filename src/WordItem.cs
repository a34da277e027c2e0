/*
 * Holds one character together with its two lookup codes; InputCodeHelper fills Code1 and Code2
 * from separate resources, so either may be null.
 */
namespace MediII.Common
{
    public class WordItem
    {       
        private char word;

        public char Word
        {
            get { return word; }
            set { word = value; }
        }

        private string code1;

        public string Code1
        {
            get { return code1; }
            set { code1 = value; }
        }

        private string code2;

        public string Code2
        {
            get { return code2; }
            set { code2 = value; }
        }
        
    }
}
