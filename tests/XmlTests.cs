/*
 * Tests for the XML DA tab connect to the in-process server's web service URL and click browse,
 * read, write, subscribe and properties. Results come from the XML result list. LastValue parses
 * the number at the end of the last line so that the test can check the heartbeat after a write.
 */
using System.Linq;
using Xunit;

namespace OPC_Sample.Tests
{
    public class XmlTests : FormTest
    {
        /// <summary>
        /// The heartbeat starts at 1000 and keeps changing, while Seconds and M1 hold fixed values.
        /// </summary>
        const string Items = "_System/Heartbeat = 1000 +1\n_System/Clock/Seconds = 1\nM1.SpiralMixer_SpeedVal = 5\n";
        const string List = "li_XML_result";

        void Connect()
        {
            Open(Items);
            Click("bt_XML_Connect");
        }

        int LastValue()
        {
            // The value is the text after the last '-'. For example, a line ending "- 192 - 1003"
            // gives 1003.
            return int.Parse(Last(List).Split('-').Last().Trim());
        }

        [Fact]
        public void ConnectReachesTheServerAtTheComboUrl()
        {
            Connect();
            Assert.EndsWith(" Connect to http://localhost:1945/Service2.asmx", Last(List));
        }

        [Fact]
        public void ItemsBrowsListsTheSubtreeAndTheSecondOnlyTheChildren()
        {
            Connect();
            Click("bt_XML_Items_Brows");
            Click("bt_XML_Children_Brows");
            // Skip(1) drops the connect line. The first browse lists the leaves under _System. The
            // children browse lists only direct children, so _System/Clock appears instead of
            // _System/Clock/Seconds.
            Assert.Equal(new[] { "_System/Heartbeat", "_System/Clock/Seconds", "_System/Heartbeat", "_System/Clock" },
                         Log(List).Skip(1));
        }

        [Fact]
        public void ReadItemsLogsTheHeartbeat()
        {
            Connect();
            Click("bt_XML_Read");
            // 100\d accepts 1000 to 1009, since the heartbeat may have moved on since the server
            // started.
            Assert.Matches("^_System/Heartbeat - .+ - 192 - 100\\d$", Last(List));
        }

        [Fact]
        public void WriteItemsRestartsTheHeartbeatFromZero()
        {
            Connect();
            Click("bt_XML_Write");
            Click("bt_XML_Read");
            // The write restarts the heartbeat, so a read soon after gives a value from 0 to 3.
            Assert.InRange(LastValue(), 0, 3);
        }

        [Fact]
        public void SubscribedBringsChangedValuesUntilOff()
        {
            Connect();
            Click("bt_XML_IsSubscribed_on");
            Assert.True(WaitFor(() => Log(List).Count(line => line.StartsWith("_System/Heartbeat - ")) >= 2));
            Click("bt_XML_IsSubscribed_off");
            AssertStopped(List);
        }

        [Fact]
        public void GetpropertysReturnsWithoutShowingAnything()
        {
            Connect();
            Click("bt_XML_GetProperties");
            // Only the connect line remains, since the properties call adds nothing to the list.
            Assert.Single(Log(List));
        }
    }
}
