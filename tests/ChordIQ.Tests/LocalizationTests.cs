using System.Globalization;
using ChordGame;
using Xunit;

namespace ChordIQ.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void AppResourcesCultureSwitchesTheText()
        {
            try
            {
                AppResources.Culture = new CultureInfo("en");
                Assert.Equal("Settings", AppResources.SettingsLabel);
                AppResources.Culture = new CultureInfo("ru");
                Assert.Equal("Настройки", AppResources.SettingsLabel);
                Assert.Equal(AppResources_ru.SettingsLabel, AppResources.SettingsLabel);
            }
            finally
            {
                AppResources.Culture = null;
            }
        }
    }
}
