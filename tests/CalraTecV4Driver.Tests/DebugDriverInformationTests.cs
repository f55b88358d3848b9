/*
 * Checks the debug-mode path that loads driver information and user settings from files under a
 * per-test folder. Every test first runs StartDebug, which prepares that folder and installs a new
 * DebugManager on SwitchManager. Failure cases then rename or delete files under the folder's
 * Debug subfolder before reading. The user-bag and favorite tests write through the property bag
 * and favorite managers, then read the values back to compare them.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.ReleaseDebug;
using Xunit;

namespace CalraTec.V4Driver.Tests
{
    /// <summary>
    /// DEBUG mode's driver information: the capabilities, ticket and property bags the
    /// configuration names, read through DebugManager and its parsers.
    /// </summary>
    public class DebugDriverInformationTests
    {
        /// <summary>
        /// Shared setup that each test calls before anything else. The manager resets and the new
        /// DebugManager come after ReadSettings, so each test reads through fresh instances.
        /// Returns the folder so a test can change its Debug files before the read.
        /// </summary>
        private static async Task<string> StartDebug()
        {
            string folder = TestFolder.Create();
            await StartTests.ReadSettings(folder);
            TestFolder.Restart<CapabilitiesManager>();
            TestFolder.Restart<TicketsManager>();
            ApplicationManager.Instance.SetDriverType("Prin");
            SwitchManager.ReleaseDebugManager = new DebugManager();
            return folder;
        }

        [Fact]
        public async Task ShippedDataGiveTheDriverInformation()
        {
            await StartDebug();

            // GetDriverInformation only reports success as a bool. The asserts below check what it
            // stored in the capabilities, tickets, application and copy-protect singletons.
            Assert.True(await SwitchManager.ReleaseDebugManager.GetDriverInformation());

            Assert.Contains(CapabilitiesManager.Instance.PrintCapabilitiesNode.Features, feature => feature.SchemaName == "PageMediaSize");
            Assert.Equal("ISOA4", TicketsManager.Instance.PrintTicketsNode.GetFeatureNode("PageMediaSize").SelectedOption.SchemaName);
            Assert.Equal("Example V4 Printer Driver", ApplicationManager.Instance.DriverName);
            Assert.Equal(DriverType.SU06, ApplicationManager.Instance.DriverType);
            Assert.Equal("0123456789ABCDEF0123456789ABCDEF", CopyProtectManager.SEED);
            Assert.Contains("ISOA4", ApplicationManager.Instance.MediaSizeOrder);
        }

        [Fact]
        public async Task DriverBagWithoutKeyOrMissingTicketFails()
        {
            string folder = await StartDebug();
            string driverBag = Path.Combine(folder, "Debug", "DriverPropertyBag.xml");
            // Renaming the property called Key leaves the driver bag without that entry, and the
            // read must then fail.
            File.WriteAllText(driverBag, File.ReadAllText(driverBag).Replace("name=\"Key\"", "name=\"NoKey\""));
            Assert.False(await SwitchManager.ReleaseDebugManager.GetDriverInformation());

            // Setting up again gives the second case an unchanged driver bag, so only the missing
            // ticket file can cause the failure.
            folder = await StartDebug();
            File.Delete(Path.Combine(folder, "Debug", "Tickets.xml"));
            Assert.False(await SwitchManager.ReleaseDebugManager.GetDriverInformation());
        }

        [Fact]
        public async Task UserBagAndFavoriteTicketsWriteAndReadBack()
        {
            string folder = await StartDebug();
            PropertyBagManagerUser userBag = PropertyBagManagerUser.Instance;
            // The last favorite slot (31), under the names the favorite manager builds.
            string favoriteKey = PropertyBagSN.FAVORITES_KEY.CreateSchemaName(31);
            string favoriteValue = PropertyBagSN.FAVORITES_VALUE.CreateSchemaName(31);

            // The call still returns true although one key is not in the bag. That key is skipped,
            // as the parse check below confirms.
            Assert.True(userBag.SetString(new Dictionary<string, string>
            {
                { "JobNameString", "Report" },
                { favoriteKey, "Last" },
                { "NotInTheBag", "x" },
            }));
            // The ticket is loaded from a Debug path relative to the working directory, not from
            // the test folder.
            Assert.True(userBag.SetXElement(favoriteValue, XElement.Load(Path.Combine("Debug", "Tickets.xml"))));

            string value;
            Assert.True(userBag.GetString("JobNameString", out value));
            Assert.Equal("Report", value);
            Assert.True(userBag.GetString(favoriteKey, out value));
            Assert.Equal("Last", value);
            XElement ticket;
            Assert.True(userBag.GetXElement(favoriteValue, out ticket));
            Assert.Equal("PrintTicket", ticket.Name.LocalName);

            // Only keys the bag already holds are written.
            PropertyBagNode bag;
            // Parses the user bag file from disk again, so the assert checks what was written
            // rather than what is held in memory.
            Assert.True(((DebugManager)SwitchManager.ReleaseDebugManager).ParsePropertyBagUser(out bag));
            Assert.Null(bag.SearchPropertyNodeDictionary("NotInTheBag"));

            // Without the bag file nothing is written, and the write reports it.
            File.Delete(Path.Combine(folder, "Debug", "UserPropertyBag.xml"));
            // The same key that succeeded above now returns false, because the bag file it writes
            // into is gone.
            Assert.False(userBag.SetString(new Dictionary<string, string> { { "JobNameString", "Report" } }));
        }

        [Fact]
        public async Task FavoriteNamedUntitledIsKeptWhenAnotherIsDeleted()
        {
            await StartDebug();
            // The resources must be loaded before the untitled favorite name can be read at the
            // Add call below.
            Assert.True(ResourcesManager.Instance.Init("PrinIXDARO"));
            TestFolder.Restart<FavoriteManager>();
            FavoriteManager favorites = FavoriteManager.Instance;
            Assert.True(favorites.AddFactoryDefaults());
            XElement ticket = XElement.Load(Path.Combine("Debug", "Tickets.xml"));
            int count = 0;
            // IsAddEnable fills count through the ref, and the following Add takes that value.
            Assert.True(favorites.IsAddEnable(ref count));
            Assert.True(favorites.Add(ref count, ResourcesManager.Instance.GetString(ResourcesEnum.FAVORITES_UNTITLED), ticket));
            Assert.True(favorites.IsAddEnable(ref count));
            Assert.True(favorites.Add(ref count, "Report", ticket));

            // Deleting rewrites the stored list; the preset saved under the untitled name stays.
            Assert.True(favorites.Delete(2));
            // After the restart, the count comes from the list that Delete rewrote.
            TestFolder.Restart<FavoriteManager>();
            int saved = 0;
            Assert.True(FavoriteManager.Instance.IsExist(ref saved));
            Assert.Equal(1, saved);
        }
    }
}
