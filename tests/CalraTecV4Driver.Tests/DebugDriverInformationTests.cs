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
            File.WriteAllText(driverBag, File.ReadAllText(driverBag).Replace("name=\"Key\"", "name=\"NoKey\""));
            Assert.False(await SwitchManager.ReleaseDebugManager.GetDriverInformation());

            folder = await StartDebug();
            File.Delete(Path.Combine(folder, "Debug", "Tickets.xml"));
            Assert.False(await SwitchManager.ReleaseDebugManager.GetDriverInformation());
        }

        [Fact]
        public async Task UserBagWritesReadBack()
        {
            await StartDebug();
            DebugManager debugManager = (DebugManager)SwitchManager.ReleaseDebugManager;

            Assert.True(debugManager.SetStringUser(new Dictionary<string, string>
            {
                { "JobNameString", "Report" },
                { "NotInTheBag", "x" },
            }));

            Dictionary<string, string> values;
            Assert.True(debugManager.GetStringUser(new List<string> { "JobNameString" }, out values));
            Assert.Equal("Report", values["JobNameString"]);

            // Only keys the bag already holds are written.
            PropertyBagNode bag;
            Assert.True(debugManager.ParsePropertyBagUser(out bag));
            Assert.Null(bag.SearchPropertyNodeDictionary("NotInTheBag"));
        }

        [Fact]
        public async Task FavoritesAndWatermarksKeepTheirLastSlotsInTheUserBag()
        {
            await StartDebug();
            PropertyBagManagerUser userBag = PropertyBagManagerUser.Instance;
            // The highest slots the favorite (31) and watermark (PageWatermarkIndex maximum 100)
            // managers write, under the names they build.
            string favoriteKey = PropertyBagSN.FAVORITES_KEY.CreateSchemaName(31);
            string favoriteValue = PropertyBagSN.FAVORITES_VALUE.CreateSchemaName(31);
            string watermarkTitle = PropertyBagSN.WATERMARK_DATA_TITLE.CreateSchemaName(100);

            Assert.True(userBag.SetString(new Dictionary<string, string>
            {
                { PropertyBagSN.FAVORITES_COUNT.GetString(), "31" },
                { favoriteKey, "Last" },
                { watermarkTitle, "Sample" },
            }));
            Assert.True(userBag.SetXElement(favoriteValue, XElement.Load(Path.Combine("Debug", "Tickets.xml"))));

            string value;
            Assert.True(userBag.GetString(PropertyBagSN.FAVORITES_COUNT.GetString(), out value));
            Assert.Equal("31", value);
            Assert.True(userBag.GetString(favoriteKey, out value));
            Assert.Equal("Last", value);
            Assert.True(userBag.GetString(watermarkTitle, out value));
            Assert.Equal("Sample", value);
            XElement ticket;
            Assert.True(userBag.GetXElement(favoriteValue, out ticket));
            Assert.Equal("PrintTicket", ticket.Name.LocalName);
        }
    }
}
