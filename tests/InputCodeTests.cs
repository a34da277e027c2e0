/*
 * Checks both InputCodeHelper codes: GetCode1 gives one lowercase letter per Chinese character and
 * GetCode2 one uppercase letter, while ASCII letters and digits pass through and the space and
 * full-width comma drop.
 */
using Xunit;

namespace MediII.Common.Tests
{
    public class InputCodeTests
    {
        [Fact]
        public void ChineseWordsGetTheirPinyinAndWubiCodes()
        {
            Assert.Equal("zhrmghg", InputCodeHelper.GetCode1("中华人民共和国"));
            Assert.Equal("KWWNATL", InputCodeHelper.GetCode2("中华人民共和国"));
        }

        [Fact]
        public void LettersAndDigitsPassThroughAndTheRestDrops()
        {
            Assert.Equal("wssC100mg", InputCodeHelper.GetCode1("维生素C 100mg，"));
            Assert.Equal("XTGC100mg", InputCodeHelper.GetCode2("维生素C 100mg，"));
        }
    }
}
