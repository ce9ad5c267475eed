using System.Globalization;
using System.Threading;
using ElroTia.Config;
using Xunit;

namespace ElroTia.Tests
{
    public class StartTests
    {
        [Fact]
        public void SavedLanguageIsReadBack()
        {
            string strOld = SESettings.Default.Lang;
            SESettings.Default.Lang = "en-US";
            SESettings.Default.Lang = "zh-Hans";
            SESettings.Default.Save();
            Assert.Equal("zh-Hans", SESettings.Default.Lang);
            SESettings.Default.Lang = strOld;
            SESettings.Default.Save();
        }
    }
}
