/*
 * Reads the start-up settings from the shipped files and checks them. ReadSettings, which the
 * other test classes reuse, initialises each configuration singleton with the "Prin" prefix, a
 * file name and a folder, then opens its read stream and parses it. The order is main
 * configuration, layout, localize, queue property bag, version. The later file names come from the
 * Configuration parsed first, so that file must be read before the others. The tests check shipped
 * values, failures on missing or malformed files, and the localize suffixes chosen by culture and
 * job locale.
 */
using System.IO;
using System.Threading.Tasks;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.ConfigurationManagers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using Xunit;

namespace CalraTec.V4Driver.Tests
{
    /// <summary>
    /// The settings App.ReadConfiguration reads at start, in its order, from the shipped files.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Some managers return their stream from an awaited call and others synchronously, but
        /// each stream is disposed right after parsing. Any failed parse fails the calling test.
        /// </summary>
        internal static async Task<Configuration> ReadSettings(string folder)
        {
            ConfigurationManager configurationManager = ConfigurationManager.Instance;
            configurationManager.Init("Prin", "CFG", folder);
            using (Stream stream = await configurationManager.GetReadSream())
            {
                Assert.True(configurationManager.Parse(stream));
            }
            // The parsed values live in the Configuration singleton, read only after Parse
            // succeeds.
            Configuration configuration = SingletonModelBase<Configuration>.Instance;

            ConfigurationLayoutManager layoutManager = ConfigurationLayoutManager.Instance;
            // From here on, each file name comes from the configuration parsed above.
            layoutManager.Init("Prin", configuration.LayoutConfig.FileName, folder);
            using (Stream stream = await layoutManager.GetReadSream())
            {
                Assert.True(layoutManager.Parse(stream));
            }

            ConfigurationLocalizeManager localizeManager = ConfigurationLocalizeManager.Instance;
            localizeManager.Init("Prin", configuration.LocalizeConfig.FileName, folder);
            using (Stream stream = localizeManager.GetReadSream())
            {
                Assert.True(localizeManager.Parse(stream));
            }

            LocalizeQueuePropertyBagManager queueManager = LocalizeQueuePropertyBagManager.Instance;
            queueManager.Init("Prin", configuration.LocalizeQueuePropertyBagConfig.FileName, folder);
            using (Stream stream = await queueManager.GetReadSream())
            {
                Assert.True(queueManager.Parse(stream));
            }

            VersionInfomationManager versionManager = VersionInfomationManager.Instance;
            versionManager.Init("Prin", configuration.VesionInfomationConfig.FileName, folder);
            using (Stream stream = versionManager.GetReadSream())
            {
                Assert.True(versionManager.Parse(stream));
            }
            return configuration;
        }

        [Fact]
        public async Task ShippedSettingsGiveDebugModeVersionAndLayout()
        {
            Configuration configuration = await ReadSettings(TestFolder.Create());

            // The Mode string from the shipped file converts to DEBUG.
            Assert.Equal(ModeEnum.DEBUG, ModeEnumExt.GetEnum(configuration.Mode));
            Assert.Equal("Capabilities.xml", configuration.Capabilities.FileName);
            // The layout holds its width as the string "816", not as a number.
            Assert.Equal("816", SingletonModelBase<ConfigurationLayout>.Instance.MainWindow.Width);

            ApplicationManager applicationManager = ApplicationManager.Instance;
            // Set runs before Version is checked, and the result carries the "Version : " prefix.
            applicationManager.Set();
            Assert.Equal("Version : 1.0.0.0", applicationManager.Version);
            // "Prin" maps to DriverType.PRIN and returns true.
            Assert.True(applicationManager.SetDriverType("Prin"));
            Assert.Equal(DriverType.PRIN, applicationManager.DriverType);
        }

        [Fact]
        public async Task MissingOrMalformedSettingsFileFails()
        {
            string folder = TestFolder.Create();
            ConfigurationManager configurationManager = ConfigurationManager.Instance;
            configurationManager.Init("Prin", "Missing", folder);
            // With no such file the stream is null, and using accepts null. Parse then returns
            // false instead of throwing.
            using (Stream stream = await configurationManager.GetReadSream())
            {
                Assert.Null(stream);
                Assert.False(configurationManager.Parse(stream));
            }

            // This deletes PrinVersion.xml, the file Init("Prin", "Version") names, so that parse
            // fails by returning false.
            File.Delete(Path.Combine(folder, "PrinVersion.xml"));
            VersionInfomationManager versionManager = VersionInfomationManager.Instance;
            versionManager.Init("Prin", "Version", folder);
            Assert.False(versionManager.Parse(versionManager.GetReadSream()));

            // A malformed file is not caught by the manager; the start's caller sees the exception.
            File.WriteAllText(Path.Combine(folder, "PrinLocalize.xml"), "<ConfigulationLocalize>");
            ConfigurationLocalizeManager localizeManager = ConfigurationLocalizeManager.Instance;
            localizeManager.Init("Prin", "Localize", folder);
            // The root element is never closed, so Parse throws InvalidOperationException instead
            // of returning false.
            using (Stream stream = localizeManager.GetReadSream())
            {
                Assert.Throws<System.InvalidOperationException>(() => localizeManager.Parse(stream));
            }
        }

        [Fact]
        public async Task UiSuffixFollowsTheCultureAndQueueSuffixTheJobLocale()
        {
            await ReadSettings(TestFolder.Create());
            // Each call gives an ApplicationManager set up for the named culture.
            ApplicationManager applicationManager = TestFolder.StartApplicationManager("ja-JP");
            Assert.True(applicationManager.SetSuffixLocalize());
            // The culture "ja-JP" yields the suffix "ja".
            Assert.Equal("ja", applicationManager.SuffixLocalize);

            // A culture the settings do not list is refused and the suffix stays empty.
            applicationManager = TestFolder.StartApplicationManager("fr-FR");
            Assert.False(applicationManager.SetSuffixLocalize());
            Assert.Equal("", applicationManager.SuffixLocalize);

            // The job locale works differently: an empty or unknown locale still returns true, and
            // the queue suffix stays empty.
            Assert.True(applicationManager.SetSuffixLocalizeQueue(""));
            Assert.Equal("", applicationManager.SuffixLocalizeQueue);
            Assert.True(applicationManager.SetSuffixLocalizeQueue("Unknown_Locale"));
            Assert.Equal("", applicationManager.SuffixLocalizeQueue);
        }
    }
}
