/*
 * Checks three static helpers: which strings count as numbers, which stored language codes are
 * kept, and how dotted versions compare.
 */
using Xunit;

namespace SingleChannelECG.Tests
{
    public class GeneralTests
    {
        [Theory]
        [InlineData("12", true)]
        [InlineData("-1.5", true)]
        [InlineData("1.2.3", false)]
        [InlineData("abc", false)]
        [InlineData("  ", false)]
        public void IsNumericAcceptsSignedDecimalsOnly(string value, bool expected)
        {
            Assert.Equal(expected, general.IsNumeric(value));
        }

        [Fact]
        public void StoredLanguageIsHonouredOnlyForTheChineseCodes()
        {
            LanguageSet.SetLang("zh-Hant");
            Assert.Equal("zh-Hant", LanguageSet.GetLang());
            // Codes other than the Chinese ones are expected to fall back to "en", and the test
            // leaves that shared language setting in place.
            Assert.Equal("zh-TW", general.get_current_language_code_for_db());
            LanguageSet.SetLang("fr");
            Assert.Equal("en", LanguageSet.GetLang());
        }

        /// <summary>
        /// Parts compare as integers, so 10 beats 9, and the version with an extra part ranks above
        /// the shorter one.
        /// </summary>
        [Theory]
        [InlineData("1.2.10", "1.2.9", 1)]
        [InlineData("1.2", "1.10", -1)]
        [InlineData("1.2", "1.2.0", -1)]
        [InlineData("2.0", "2.0", 0)]
        public void CheckVersionComparesPartsNumerically(string server, string tool, int expected)
        {
            Assert.Equal(expected, Utils.CheckVersion(server, tool));
        }
    }
}
