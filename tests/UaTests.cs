/*
 * Tests for the UA tab open the in-process server, browse for the endpoint and connect. Results
 * are read from the UA result list, where lines are matched by position for read and subscription
 * output. Subscription tests check that updates stop after either the off button or a disconnect.
 */
using Xunit;

namespace OPC_Sample.Tests
{
    public class UaTests : FormTest
    {
        /// <summary>
        /// Step holds a fixed 5. The Ramp line carries an extra suffix, and the subscription test
        /// expects only Ramp to keep changing.
        /// </summary>
        const string Items = "SimulatedData.Step = 5\nSimulatedData.Ramp = 0 +5\n";
        const string List = "li_ua_result";

        /// <summary>
        /// Browsing fills the endpoint combo that connect then uses.
        /// </summary>
        void Connect(string items)
        {
            Open(items);
            Click("bt_UA_Brows");
            Click("bt_UA_Connect");
        }

        [Fact]
        public void ServerBrowsShowsTheEndpointUrl()
        {
            Open(Items);
            Click("bt_UA_Brows");
            // Browsing puts this endpoint URL in the combo text.
            Assert.Equal("http://localhost:1945/UA", Find<System.Windows.Forms.ComboBox>("com_UA_server_list").Text);
        }

        [Fact]
        public void DisconnectEndsTheSessionAndItsSubscription()
        {
            Connect(Items);
            Click("bt_UA_IsSubscribed_on");
            // Two lines show that the subscription is delivering before the disconnect.
            Assert.True(WaitFor(() => Log(List).Length >= 2));
            Click("bt_UA_disconect");
            // Disconnecting alone, without the off button, must stop the updates.
            AssertStopped(List);
        }

        [Fact]
        public void ItemsBrowsListsEveryItem()
        {
            Connect(Items);
            Click("bt_UA_Items_Brows");
            Assert.Equal(new[] { "SimulatedData.Step", "SimulatedData.Ramp" }, Log(List));
        }

        [Fact]
        public void ReadItemsLogsStepAndRamp()
        {
            Connect(Items);
            Click("bt_UA_Read");
            // A read logs one line per item, Step first, then Ramp.
            Assert.EndsWith(" - Good - 5", Log(List)[0]);
            Assert.Matches(" - Good - \\d+$", Log(List)[1]);
        }

        [Fact]
        public void ReadItemsLogsTheQualityOfAnItemTheServerLacks()
        {
            Connect("SimulatedData.Step = 5\n");
            Click("bt_UA_Read");
            // Ramp is absent from this file, yet the read still logs a line for it, ending in a
            // quality name that starts with Bad.
            Assert.Matches(" Error Read Item SimulatedData.Ramp - Bad\\w+$", Log(List)[1]);
        }

        [Fact]
        public void WriteItemsWritesTwentyThatReadItemsThenShows()
        {
            Connect(Items);
            Click("bt_UA_Write");
            Click("bt_UA_Read");
            Assert.EndsWith(" - Good - 20", Log(List)[0]);
        }

        [Fact]
        public void SubscribedBringsALinePerChangedItemUntilOff()
        {
            Connect(Items);
            Click("bt_UA_IsSubscribed_on");
            Assert.True(WaitFor(() => Log(List).Length >= 3));
            Assert.StartsWith("SimulatedData.Step - ", Log(List)[0]);
            Assert.StartsWith("SimulatedData.Ramp - ", Log(List)[1]);
            Assert.StartsWith("SimulatedData.Ramp - ", Log(List)[2]);
            Click("bt_UA_IsSubscribed_off");
            AssertStopped(List);
        }
    }
}
