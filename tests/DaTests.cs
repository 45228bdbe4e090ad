/*
 * Tests for the DA tab open the in-process server on an items file and click the form's buttons in
 * the order a user would. Results are read from the DA result list box by index or by pattern.
 * Connect goes through browse, connect, add group and add item, and most tests start from that
 * state. Subscription tests end with AssertStopped, which checks that the list has stopped
 * growing.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace OPC_Sample.Tests
{
    public class DaTests : FormTest
    {
        /// <summary>
        /// Heartbeat's line differs from M1's, so the two items do not both keep only a fixed
        /// starting value.
        /// </summary>
        const string Items = "M1.SpiralMixer_SpeedVal = 5\n_System/Heartbeat = 0 +1\n";
        const string List = "li_DA_result";

        /// <summary>
        /// The order matters: connect needs a browsed server, and add item needs the group.
        /// </summary>
        void Connect(string items)
        {
            Open(items);
            Click("bt_DA_broews_server");
            Click("bt_DA_Connect");
            Click("bt_DA_ADD_Group");
            Click("bt_DA_ADD_Item");
        }

        [Fact]
        public void ServerBrowsListsEveryNameAndShowsTheLast()
        {
            Open(Items, "DA.One", "DA.Two");
            Click("bt_DA_broews_server");
            ComboBox combo = Find<ComboBox>("com_DA_server_list");
            // Browsing leaves one entry ahead of the server names in the DA combo, so Skip(1)
            // compares only the names.
            Assert.Equal(new[] { "DA.One", "DA.Two" }, combo.Items.Cast<string>().Skip(1));
            // The last browsed name becomes the combo text, and connect uses that text.
            Assert.Equal("DA.Two", combo.Text);
        }

        [Fact]
        public void ConnectAndDisconnectAreLogged()
        {
            Open(Items, "DA.One");
            Click("bt_DA_broews_server");
            Click("bt_DA_Connect");
            Click("bt_DA_disconect");
            Assert.EndsWith(" Connect to DA.One", Log(List)[0]);
            // The text "Disconect" is matched as the form logs it.
            Assert.EndsWith(" Disconect OPC Server", Log(List)[1]);
        }

        [Fact]
        public void SecondAddGroupLogsTheErrorAndRemoveGroupFreesTheName()
        {
            Open(Items);
            Click("bt_DA_broews_server");
            Click("bt_DA_Connect");
            Click("bt_DA_ADD_Group");
            // The second add reuses the name of the group already there, so log 2 holds " Add
            // Group Error " and a message. After the remove, the third add succeeds again at log
            // 3. Log 0 is the connect line.
            Click("bt_DA_ADD_Group");
            Click("bt_DA_REMOVE_Group");
            Click("bt_DA_ADD_Group");
            string[] log = Log(List);
            Assert.EndsWith(" Add Group to OPC Server Test", log[1]);
            Assert.Matches(" Add Group Error \\S", log[2]);
            Assert.EndsWith(" Add Group to OPC Server Test", log[3]);
        }

        [Fact]
        public void AddItemsLogsEachItemAndTheErrorOfAnItemTheServerLacks()
        {
            Connect(Items);
            string[] log = Log(List);
            // T001.Tank_ID is not in Items, and the log reports it as an error at index 2. The
            // success for M1 follows at index 3, after the connect line at 0 and the group line at
            // 1.
            Assert.Matches("Add Items T001.Tank_ID - Error \\S", log[2]);
            Assert.EndsWith("Add Items M1.SpiralMixer_SpeedVal - to OPC Server ", log[3]);
        }

        [Fact]
        public void IsSubscribedBringsChangedValuesUntilOff()
        {
            // The value must change while subscribed, so at least two update lines for the item
            // are expected.
            Connect("M1.SpiralMixer_SpeedVal = 5 +1\n");
            Click("bt_DA_IsSubscribed_on");
            // The lines are joined with newlines so that a Multiline regex can anchor ^ and $ on
            // each line and count the matching ones.
            Assert.True(WaitFor(() => Regex.Matches(string.Join("\n", Log(List)), "^M1.SpiralMixer_SpeedVal-.*-192-\\d+$",
                                                    RegexOptions.Multiline).Count >= 2));
            Click("bt_DA_IsSubscribed_off");
            AssertStopped(List);
        }

        [Fact]
        public void WriteItemsWritesTwentyThatReadItemsThenShows()
        {
            Connect(Items);
            Click("bt_DA_Read");
            // The first read shows the starting value 5. After the write, the next read shows 20.
            Assert.EndsWith(" - 192 - 5", Last(List));
            Click("bt_DA_Write");
            Assert.EndsWith(" Write Items 1 to OPC Server ", Last(List));
            Click("bt_DA_Read");
            Assert.EndsWith(" - 192 - 20", Last(List));
        }

        [Fact]
        public void WriteItemsToAReadOnlyItemLogsTheError()
        {
            // With the ro suffix on this item line, the write is expected to log an error with a
            // message.
            Connect("M1.SpiralMixer_SpeedVal = 5 ro\n");
            Click("bt_DA_Write");
            Assert.Matches(" Error Write Item M1.SpiralMixer_SpeedVal - \\S", Last(List));
        }

        [Fact]
        public void ItemsBrowsListsEveryItem()
        {
            Open(Items);
            Click("bt_DA_broews_server");
            Click("bt_DA_Connect");
            Click("bt_DA_Items_Brows");
            // Skip(1) drops the connect line. Browsing lists the items in file order.
            Assert.Equal(new[] { "M1.SpiralMixer_SpeedVal", "_System/Heartbeat" }, Log(List).Skip(1));
        }

        [Fact]
        public void DeleteInTheLogClearsIt()
        {
            Open(Items);
            Click("bt_DA_broews_server");
            Click("bt_DA_Connect");
            ListBox list = Find<ListBox>(List);
            // OnKeyDown is protected on Control, so reflection delivers a Delete key event to the
            // list box without a real keyboard.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic |
                                      System.Reflection.BindingFlags.Instance)
                           .Invoke(list, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.Empty(list.Items);
        }
    }
}
