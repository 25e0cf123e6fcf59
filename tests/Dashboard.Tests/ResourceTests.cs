using Charting;
using WelmeBex.Resources;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The string tables of part 010 and the attributes that read them.
    /// </summary>
    public class ResourceTests
    {
        [Fact]
        public void EnumDescriptionComesFromTheGeneralTableByKeyNumber()
        {
            // TransferMode.Asynchronous carries the key (StringsKeys)867.
            string key = ((WelmeBex.Resources.General.StringsKeys)867).ToString();
            string expected = WelmeBex.Resources.General.Strings.ResourceManager.GetString(key);

            Assert.NotNull(expected);
            Assert.Equal(expected, ResourceUtilities.GetDescription(TransferMode.Asynchronous));
        }

        [Fact]
        public void DescriptionFallsBackToTheName()
        {
            Assert.Equal("Continuous", ResourceUtilities.GetDescription(CaptureMode.Continuous));
            Assert.Equal("Continuous", ResourceUtilities.GetShortDescription(CaptureMode.Continuous));
        }

        [Fact]
        public void EnglishIsAlwaysTheFirstLanguage()
        {
            Assert.Equal("en-US", Localization.CultureSettings[0].CultureInfo.Name);
        }
    }
}
