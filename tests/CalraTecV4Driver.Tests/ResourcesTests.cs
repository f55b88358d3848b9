using System.IO;
using System.Threading.Tasks;
using CalraTec.V4Driver.Common.Managers;
using Xunit;

namespace CalraTec.V4Driver.Tests
{
    /// <summary>
    /// The resource strings as the start loads them: PrinIXDARO.dll through ResourcesManager, with
    /// the UI suffix the localize settings give for the culture.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public async Task StringsComeInTheLanguageOfTheCulture()
        {
            await StartTests.ReadSettings(TestFolder.Create());
            ResourcesManager resourcesManager = ResourcesManager.Instance;
            Assert.True(resourcesManager.Init("PrinIXDARO"));

            TestFolder.StartApplicationManager("en-US").SetSuffixLocalize();
            Assert.Equal("OK", resourcesManager.GetString(ResourcesEnum.OK_BUTTON_CONTEXT));
            Assert.Equal("{0} x {1} ({2})", resourcesManager.GetString("StrResMediaSizeWH"));

            TestFolder.StartApplicationManager("ja-JP").SetSuffixLocalize();
            Assert.Equal("キャンセル", resourcesManager.GetString(ResourcesEnum.CANCEL_BUTTON_CONTEXT));
            // A name the library does not hold gives null.
            Assert.Null(resourcesManager.GetString("StrResNoSuchName"));
        }

        [Fact]
        public async Task FontSizesComeFromTheLibrary()
        {
            await StartTests.ReadSettings(TestFolder.Create());
            Assert.True(ResourcesManager.Instance.Init("PrinIXDARO"));
            ApplicationManager applicationManager = TestFolder.StartApplicationManager("ja-JP");
            applicationManager.SetSuffixLocalize();

            // The sizes have no "_ja" entry: the library falls back to the plain name.
            Assert.True(applicationManager.SetFontSize());
            Assert.Equal(12, applicationManager.FontSizeWindow);
            Assert.Equal(12, applicationManager.FontSizeTab);
            Assert.Equal(12, applicationManager.FontSizeDialog);
        }

        [Fact]
        public void MissingLibraryFailsTheInit()
        {
            TestFolder.Create();
            File.Delete("PrinIXDARO.dll");
            Assert.False(ResourcesManager.Instance.Init("PrinIXDARO"));
        }
    }
}
