/*
 * Tests for the AE tab drive the form by clicking its buttons against the in-process server that
 * FormTest starts, then read the AE result list box back. Each test calls Open first, then
 * Connect, which browses before connecting. The subscription test also connects the DA and XML
 * tabs and writes through both, and expects each write to show up in the AE list. The shutdown
 * test stops the server on another thread while the test thread pumps messages in WaitFor.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OPC_Sample.Tests
{
    public class AeTests : FormTest
    {
        /// <summary>
        /// Items file text, one item per line with its starting value.
        /// </summary>
        const string Items = "M1.SpiralMixer_SpeedVal = 5\n_System/Heartbeat = 7\n";
        const string List = "li_AE_result";

        void Connect()
        {
            Click("bt_AE_broews_server");
            Click("bt_AE_Connect");
        }

        [Fact]
        public void ServerBrowsConnectAndDisconnect()
        {
            Open(Items, "AE.One", "AE.Two");
            Connect();
            Click("bt_AE_disconect");
            // The AE combo holds exactly the given names, with no extra entry ahead of them.
            Assert.Equal(new[] { "AE.One", "AE.Two" }, Find<ComboBox>("com_AE_server_list").Items.Cast<string>());
            Assert.EndsWith(" Connect to AE.Two", Log(List)[0]);
            Assert.EndsWith(" OPC Server Disconnect ", Log(List)[1]);
        }

        [Fact]
        public void IsSubscribedLogsEachWriteAsAnEvent()
        {
            Open(Items);
            Connect();
            Click("bt_AE_IsSubscribed");
            Assert.EndsWith(" OPC Alarme Events Subscription to OPC Server ", Last(List));
            Click("bt_DA_broews_server");
            Click("bt_DA_Connect");
            Click("bt_DA_ADD_Group");
            Click("bt_DA_ADD_Item");
            Click("bt_XML_Connect");
            Click("bt_DA_Write");
            Click("bt_XML_Write");
            Assert.True(WaitFor(() => Log(List).Length == 4));
            Assert.Matches("M1.SpiralMixer_SpeedVal.*20 - \\d+$", Log(List)[2]);
            Assert.Matches("_System/Heartbeat.*0 - \\d+$", Log(List)[3]);
        }

        [Fact]
        public void ServerShutdownIsLoggedAndDisconnects()
        {
            Open(Items);
            Connect();
            // Stop runs on its own thread so the test thread stays free to pump the window's
            // messages in WaitFor during the shutdown.
            Thread stop = new Thread(() => Server.Stop("stopped by the test", 3000));
            stop.Start();
            Assert.True(WaitFor(() => Log(List).Length == 3));
            Assert.EndsWith(" OPC Server ShutDownRequest ", Log(List)[1]);
            Assert.EndsWith(" OPC Server Disconnect ", Log(List)[2]);
            stop.Join();
            // A null Server keeps Dispose from stopping the server a second time.
            Server = null;
        }
    }
}
