/*
 * Drives four OPC client objects, one per tab: DA, AE, XML DA and UA. Each is created once in the
 * constructor and used by every click on its tab. Each button handler calls one operation on its
 * tab's client with fixed group names, item IDs or values, then appends a timestamped line to that
 * tab's list box; many of them catch exceptions and show the message in a box. Data-change and
 * alarm callbacks check InvokeRequired and re-post themselves with BeginInvoke before touching a
 * list box. On the DA tab, Read and Write pick their item from MY_OPC_DA.OPCItems, so the item
 * must already be held by the client, as after Add Items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OPC_DA_API;
using OPC_AE_API;
using OPC_UA_API;
using OPC_XML_DA_API;

namespace OPC_Conector_Sample
{
    public partial class frm_opc_sample : Form
    {
        /// <summary>
        /// The four client fields are assigned only in the constructor, so every handler works on
        /// the same instance, and whatever a client holds after one click is what the next click
        /// sees.
        /// </summary>
        OPC_DA MY_OPC_DA;
        OPC_AE MY_OPC_AE;
        OPC_UA MY_OPC_UA;
        OPC_XML_DA MY_OPC_XML_DA;

        public frm_opc_sample()
        {
            InitializeComponent();
            // InitializeComponent runs first; the clients are built after the controls exist but
            // never touch them here.
            MY_OPC_DA = new OPC_DA();
            MY_OPC_AE = new OPC_AE();
            MY_OPC_UA = new OPC_UA();
            MY_OPC_XML_DA = new OPC_XML_DA();
        }

        private void frm_opc_sample_Load(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Appends each local DA server to the combo box and sets it as the combo text, so the last
        /// server listed is the one Connect will use. The list is not cleared first, so a second
        /// click adds the same names again. An empty result leaves the text as it was; a null
        /// result makes the foreach throw, which the catch shows as a message.
        /// </summary>
        private void bt_DA_broews_server_Click(object sender, EventArgs e)
        {
            try
            {
                string[] Server_list = OPC_DA.GetDAServers("localhost");
                foreach (string Server in Server_list)
                {
                    com_DA_server_list.Items.Add(Server);
                    com_DA_server_list.Text = Server;
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// Connects to whatever the combo text holds, which may be a listed server or text typed by
        /// hand.
        /// </summary>
        private void bt_DA_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                MY_OPC_DA.Licence = "Licence";
                // Connect runs before the handlers are attached, so a failed connect leaves no
                // subscriptions behind.
                MY_OPC_DA.Connect(com_DA_server_list.Text);

                // Any handlers of an earlier connect are detached first, so that each event
                // reaches a handler once.
                MY_OPC_DA.ShutdownRequested -= new
                                        OPC_DA.Event_ShutdownRequest(EV_Shutdown_ShutdownRequested);
                MY_OPC_DA.DataChanged -= new
                                       OPC_DA.Event_DataChange(EV_DataCallback_DataChanged);
                // The new delegate removes one attached earlier because delegates with the same
                // target and method compare equal. On the first connect nothing is attached yet,
                // and removing an unattached delegate from a plain .NET event does nothing.
                MY_OPC_DA.ShutdownRequested += new
                                        OPC_DA.Event_ShutdownRequest(EV_Shutdown_ShutdownRequested);
                MY_OPC_DA.DataChanged += new
                                       OPC_DA.Event_DataChange(EV_DataCallback_DataChanged);

                // Only reached when Connect did not throw, so the log shows successful connects
                // only.
                DateTime now = System.DateTime.Now;
                li_DA_result.Items.Add(now + " Connect to " + com_DA_server_list.Text);

            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// The DA event handlers stay attached after Disconnect; the next Connect detaches them
        /// before attaching again.
        /// </summary>
        private void bt_DA_disconect_Click(object sender, EventArgs e)
        {
            try
            {
                MY_OPC_DA.Disconnect();
                DateTime now = System.DateTime.Now;
                li_DA_result.Items.Add(now + " Disconect OPC Server");
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// The group name "Test" is also used by Subscribe ON/OFF and Remove Group, so a change
        /// here must be made there too.
        /// </summary>
        private void bt_DA_ADD_Group_Click(object sender, EventArgs e)
        {
            try
            {
                string Group_name = "Test";
                MY_OPC_DA.AddGroup(Group_name, 1, 500);
                DateTime now = System.DateTime.Now;
                li_DA_result.Items.Add(now + " Add Group to OPC Server " +
                                       Group_name);

            }
            catch (System.Runtime.InteropServices.COMException Ex)
            {
                // Only COMException is caught in this handler; its ErrorCode is turned into text
                // by GetErrorString. Any other exception type leaves the click handler.
                DateTime now = System.DateTime.Now;
                li_DA_result.Items.Add(now + " Add Group Error " +
                                      MY_OPC_DA.GetErrorString(Ex.ErrorCode));
            }
        }

        private void bt_DA_ADD_Item_Click(object sender, EventArgs e)
        {
            try
            {

                int i;

                // Both item IDs go to the server in one Add_ItemRange call; the loop afterwards
                // reads each item's Error, where 0 counts as success.
                OPC_DA.OPCItemList item_list = new OPC_DA.OPCItemList();
                item_list.Add(new OPC_DA.OPCItem("T001.Tank_ID"));
                item_list.Add(new OPC_DA.OPCItem("M1.SpiralMixer_SpeedVal"));

                //Add ItemList to OPC server
                MY_OPC_DA.Add_ItemRange(item_list);


                // One timestamp is taken for all lines. For example, if the server knows the first
                // ID but not the second, the log gets one "to OPC Server" line and one "Error"
                // line, both with the same time.
                DateTime now = System.DateTime.Now;
                for (i = 0; i < item_list.Count; i++)
                {
                    if (item_list[i].Error == 0)
                        li_DA_result.Items.Add(now + " Add Items " + item_list[i].ItemID +
                                " - " + "to OPC Server ");
                    else
                        li_DA_result.Items.Add(now + " Add Items " + item_list[i].ItemID +
                                " - " + "Error " + MY_OPC_DA.GetErrorString(item_list[i].Error));
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_DA_IsSubscribed_on_Click(object sender, EventArgs e)
        {
            try
            {
                // The group name must match the one given to AddGroup; the changes then arrive
                // through EV_DataCallback_DataChanged, which Connect attached.
                MY_OPC_DA.IsSubscribed("Test", true);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_DA_IsSubscribed_off_Click(object sender, EventArgs e)
        {
            try
            {
                MY_OPC_DA.IsSubscribed("Test", false);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_DA_Read_Click(object sender, EventArgs e)
        {
            int i;
            string Item;

            OPC_DA.OPCItemList i_item_list = new OPC_DA.OPCItemList();

            try
            {

                Item = "M1.SpiralMixer_SpeedVal";
                // The match is an exact, case-sensitive string comparison on ItemID. If no held
                // item matches, Read is still called with an empty list and the loop logs nothing.
                foreach (OPC_DA.OPCItem i_Item in MY_OPC_DA.OPCItems)
                {
                    if (i_Item.ItemID == Item)
                        i_item_list.Add(i_Item);
                }

                // Read takes the list by ref, so the loop below reads whatever list Read leaves in
                // i_item_list.
                MY_OPC_DA.Read(ref i_item_list);

                for (i = 0; i < i_item_list.Count; i++)
                {

                    // Timestamp is read as a Windows file time and converted to local time. A
                    // success line shows this item time, while an error line uses the current
                    // time.
                    DateTime Dtime = DateTime.FromFileTime(i_item_list[i].Timestamp);
                    if (i_item_list[i].Error == 0)
                    {
                        li_DA_result.Items.Add(Convert.ToString(Dtime) + " - "
                                               + i_item_list[i].Quality.ToString() + " - " + (i_item_list[i].DataValue).ToString());
                    }
                    else
                    {
                        DateTime now = System.DateTime.Now;
                        li_DA_result.Items.Add(Convert.ToString(now) + " Error Read Item " +
                               i_item_list[i].ItemID
                               + " - " + MY_OPC_DA.GetErrorString(i_item_list[i].Error));
                    }
                }


            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_DA_Write_Click(object sender, EventArgs e)
        {
            string Item;

            OPC_DA.OPCItemList i_item_list = new OPC_DA.OPCItemList();
            try
            {
                List<object> i_item_value = new List<object>();
                Item = "M1.SpiralMixer_SpeedVal";
                // The value list holds one entry, 20, boxed as an int, for the single item ID
                // looked up below. If the ID is not found, the item list is empty and Write is
                // still called.
                i_item_value.Add(20);

                foreach (OPC_DA.OPCItem i_Item in MY_OPC_DA.OPCItems)
                {
                    if (i_Item.ItemID == Item)
                        i_item_list.Add(i_Item);
                }

                MY_OPC_DA.Write(i_item_list, i_item_value);

                for (int i = 0; i < i_item_list.Count; i++)
                {
                    // The success line is added once per item without error and reports the count
                    // of the whole list; for example, one matched item gives one line ending
                    // "Write Items 1 to OPC Server".
                    if (i_item_list[i].Error == 0)
                    {
                        DateTime now = System.DateTime.Now;
                        li_DA_result.Items.Add(now + " Write Items " +
                                                Convert.ToString(i_item_list.Count) + " to OPC Server ");
                    }
                    else
                    {
                        DateTime now = System.DateTime.Now;
                        li_DA_result.Items.Add(Convert.ToString(now) + " Error Write Item " +
                               i_item_list[i].ItemID
                               + " - " + MY_OPC_DA.GetErrorString(i_item_list[i].Error));
                    }
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// The DA data-change handler shares its name with the XML one below; each delegate type
        /// picks the overload whose parameters match.
        /// </summary>
        void EV_DataCallback_DataChanged(object sender, OPC_DA.EventArgs_DataChange ev)
        {
            if (this.InvokeRequired == true)
            {
                OPC_DA.Event_DataChange d = new OPC_DA.Event_DataChange(EV_DataCallback_DataChanged);
                // BeginInvoke queues the same sender and arguments onto the UI thread and returns
                // at once, so the calling thread does not wait for the list box update.
                this.BeginInvoke(d, new object[] { sender, ev });
                return;
            }

            // Each changed item gives one line: item ID, local time from the file-time stamp,
            // quality and value, joined by dashes.
            for (int i = 0; i < ev.Items.Count; i++)
            {
                OPC_DA.OPCItem item = ev.Items[i];
                DateTime Item_dateTime = DateTime.FromFileTime(item.Timestamp);
                li_DA_result.Items.Add(ev.Items[i].ItemID + "-" +
                                        Convert.ToString(Item_dateTime) + "-" +
                                        Convert.ToString(item.Quality) + "-" +
                                        Convert.ToString(item.DataValue));
            }
        }

        private void EV_Shutdown_ShutdownRequested(object sender, OPC_DA.EventArgs_ShutdownRequest e)
        {
        }

        private void bt_DA_Items_Brows_Click(object sender, EventArgs e)
        {
            List<string> BrowseList = new List<string>();

            try
            {
                // The "*" filter is passed to the browse call; the results are appended without
                // clearing the list, and pressing Delete in the list clears it.
                MY_OPC_DA.BrowseOPCItemIDs("*", ref BrowseList);
                for (int i = 0; i < BrowseList.Count; i++)
                {
                    li_DA_result.Items.Add(BrowseList[i]);
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_AE_broews_server_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the DA server list, but the AE enumeration takes no host
                // argument.
                string[] Server_list = OPC_AE.ServerEnum.GetLocalAeServers();
                foreach (string Server in Server_list)
                {
                    com_AE_server_list.Items.Add(Server);
                    com_AE_server_list.Text = Server;
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_AE_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                MY_OPC_AE.Licence = "Licence";
                // The log line and the shutdown handler come after Connect, so a failing connect
                // logs nothing and attaches nothing.
                MY_OPC_AE.Connect(com_AE_server_list.Text);
                DateTime now = System.DateTime.Now;
                li_AE_result.Items.Add(now + " Connect to " + com_AE_server_list.Text);
                OPC_AE.ServerShutdownEventHandler ServerShutdown =
                    new OPC_AE.ServerShutdownEventHandler(EV_ShutDownRequest);
                // The same delegate instance is used to detach and attach; because delegates
                // compare by target and method, this also removes one attached by an earlier
                // click.
                MY_OPC_AE.ServerShutdown -= ServerShutdown;
                MY_OPC_AE.ServerShutdown += ServerShutdown;

            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_AE_disconect_Click(object sender, EventArgs e)
        {
            try
            {
                MY_OPC_AE.Disconnect();
                DateTime now = System.DateTime.Now;
                li_AE_result.Items.Add(now + " OPC Server Disconnect ");
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// Called by the AE client on a server shutdown. It disconnects first, then logs two lines
        /// with the same timestamp; the reason text passed in is not logged.
        /// </summary>
        private void EV_ShutDownRequest(string reason)
        {
            try
            {
                MY_OPC_AE.Disconnect();
                DateTime now = System.DateTime.Now;
                li_AE_result.Items.Add(now + " OPC Server ShutDownRequest ");
                li_AE_result.Items.Add(now + " OPC Server Disconnect ");
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }
        /// <summary>
        /// Handler for alarm and event notifications. Off the UI thread the three arguments are
        /// re-posted unchanged through BeginInvoke. Each notification is logged on a line of its own.
        /// </summary>
        private void EV_AE_Changed(
            OPC_AE.EventNotification[] notifications,
            bool refresh,
            bool lastRefresh)
        {
            if (this.InvokeRequired == true)
            {
                OPC_AE.EventChangedEventHandler d = new OPC_AE.EventChangedEventHandler(EV_AE_Changed);
                this.BeginInvoke(d, new object[] { notifications, refresh, lastRefresh });
                return;
            }
            // refresh and lastRefresh only travel through the re-post above and do not appear in
            // the log. A notification array of length zero logs nothing.
            for (int i = 0; i < notifications.Length; i++)
            {
                li_AE_result.Items.Add(Convert.ToString(notifications[i].Time) + " - " +
                                       notifications[i].Message + " - " +
                                       notifications[i].Severity);
            }



        }

        /// <summary>
        /// Has no try/catch, so an exception from CreateSubscription leaves the click handler.
        /// </summary>
        private void bt_AE_IsSubscribed_Click(object sender, EventArgs e)
        {

            // Set up a Event Notification for alarms
            OPC_AE.SubscriptionState state = new OPC_AE.SubscriptionState();

            state.BufferTime = 100;

            // The library takes the state when the subscription is created, so Active is set
            // before.
            state.Active = true;
            // The subscription is held only in a local variable; each click creates another
            // subscription with its own handler, all passing client handle 0.
            OPC_AE.Subscription subscription = MY_OPC_AE.CreateSubscription(
               state,                          // state
               0);                             // hClientSubscription   


            OPC_AE.EventChangedEventHandler handler = new OPC_AE.EventChangedEventHandler(EV_AE_Changed);
            subscription.EventChanged += handler;

            DateTime now = System.DateTime.Now;
            li_AE_result.Items.Add(now + " OPC Alarme Events Subscription to OPC Server ");

        }

        /// <summary>
        /// Has no try/catch, so a failing connect leaves the click handler and no log line is
        /// written.
        /// </summary>
        private void bt_XML_Connect_Click(object sender, EventArgs e)
        {
            MY_OPC_XML_DA.Connect(com_XML_server_list.Text, 10000);
            DateTime now = System.DateTime.Now;
            li_XML_result.Items.Add(now + " Connect to " + com_XML_server_list.Text);


        }

        private void bt_XML_Items_Brows_Click(object sender, EventArgs e)
        {
            int i;

            List<string> BrowseList = new List<string>();
            // The last argument is true here and false in bt_XML_Children_Brows_Click. That is the
            // only difference between the two browse buttons on the XML tab.
            MY_OPC_XML_DA.BrowseOPCItemIDs("_System",
                                            ref BrowseList, true);
            // Results are appended below earlier output; this list has no Delete-key handler, so
            // it only grows.
            for (i = 0; i < BrowseList.Count; i++)
            {
                li_XML_result.Items.Add(BrowseList[i]);
            }
        }

        private void bt_XML_Read_Click(object sender, EventArgs e)
        {
            int i;
            List<OPC_XML_DA.OPCItemDef> RItems = new List<OPC_XML_DA.OPCItemDef>();
            OPC_XML_DA.OPCItemDef ITEM = new OPC_XML_DA.OPCItemDef();
            ITEM.ItemName = "_System/Heartbeat";

            RItems.Add(ITEM);

            // Read gets the list without ref, and the loop then reads the Ret_ fields of the same
            // entries, so the results come back through the OPCItemDef objects in RItems.
            MY_OPC_XML_DA.Read(RItems);
            for (i = 0; i < RItems.Count; i++)
            {
                li_XML_result.Items.Add(RItems[i].ItemName + " - "
                                         + RItems[i].Ret_Timestamp + " - "
                                        + RItems[i].Ret_Quality.ToString() + " - "
                                        + (RItems[i].Ret_DataValue).ToString());
            }

        }

        private void bt_XML_Write_Click(object sender, EventArgs e)
        {
            try
            {
                List<OPC_XML_DA.OPCItemDef> WItems = new List<OPC_XML_DA.OPCItemDef>();
                OPC_XML_DA.OPCItemDef ITEM = new OPC_XML_DA.OPCItemDef();
                ITEM.ItemName = "_System/Heartbeat";
                // The value to write is carried in Ret_DataValue, the same field that Read fills
                // with the value read. Nothing is logged after a successful write.
                ITEM.Ret_DataValue = 0;

                WItems.Add(ITEM);
                MY_OPC_XML_DA.Write(WItems);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_XML_IsSubscribed_on_Click(object sender, EventArgs e)
        {
            List<OPC_XML_DA.OPCItemDef> WItems = new List<OPC_XML_DA.OPCItemDef>();
            OPC_XML_DA.OPCItemDef ITEM = new OPC_XML_DA.OPCItemDef();
            ITEM.ItemName = "_System/Heartbeat";


            WItems.Add(ITEM);
            // The subscription name "Sub1" must match the name passed by the Subscribed off
            // button.
            MY_OPC_XML_DA.IsSubscribed(WItems, 500, "Sub1", true);
            // The handler is attached after IsSubscribed. One attached by an earlier click is
            // detached first, so a single callback appears once.
            MY_OPC_XML_DA.EV_DataCallback -= new OPC_XML_DA.DataCallBack(EV_DataCallback_DataChanged);
            MY_OPC_XML_DA.EV_DataCallback += new OPC_XML_DA.DataCallBack(EV_DataCallback_DataChanged);

        }
        /// <summary>
        /// Called by the XML client with a list of changed items; the DataCallBack delegate type
        /// selects this overload rather than the DA one.
        /// </summary>
        void EV_DataCallback_DataChanged(List<OPC_XML_DA.OPCItemDef> ITEMS)
        {
            if (this.InvokeRequired == true)
            {
                OPC_XML_DA.DataCallBack d = new OPC_XML_DA.DataCallBack(EV_DataCallback_DataChanged);
                this.BeginInvoke(d, new object[] { ITEMS });
                return;
            }
            // Each entry gives one line in the same layout as Read Items on this tab: name,
            // timestamp, quality and value.
            for (int i = 0; i < ITEMS.Count; i++)
            {
                li_XML_result.Items.Add(ITEMS[i].ItemName + " - "
                                         + ITEMS[i].Ret_Timestamp + " - "
                                        + ITEMS[i].Ret_Quality.ToString() + " - "
                                        + (ITEMS[i].Ret_DataValue).ToString());
            }
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        private void bt_XML_IsSubscribed_off_Click(object sender, EventArgs e)
        {

            // Switches the subscription off by its name only, then detaches the callback;
            // detaching when nothing is attached does nothing.
            MY_OPC_XML_DA.IsSubscribed("Sub1", false);
            MY_OPC_XML_DA.EV_DataCallback -= new OPC_XML_DA.DataCallBack(EV_DataCallback_DataChanged);

        }

        private void bt_XML_Children_Brows_Click(object sender, EventArgs e)
        {
            int i;

            List<string> BrowseList = new List<string>();
            MY_OPC_XML_DA.BrowseOPCItemIDs("_System",
                                            ref BrowseList, false);
            for (i = 0; i < BrowseList.Count; i++)
            {
                li_XML_result.Items.Add(BrowseList[i]);
            }

        }

        private void bt_XML_GetProperties_Click(object sender, EventArgs e)
        {
            // GetProperties takes no arguments here, and nothing is added to li_XML_result.
            MY_OPC_XML_DA.GetProperties();
        }

        private void li_DA_result_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key clears the DA log; other keys are ignored. None of the other
            // result lists has a KeyDown handler.
            if (e.KeyCode == Keys.Delete)
            {
                li_DA_result.Items.Clear();
            }
        }

        private void bt_DA_REMOVE_Group_Click(object sender, EventArgs e)
        {
            // Uses the same group name as AddGroup. There is no try/catch, so an error from the
            // client leaves the click handler.
            MY_OPC_DA.RemoveGroup("Test");
        }

        private void bt_UA_Brows_Click(object sender, EventArgs e)
        {
            // Same pattern as the DA server list, without a try/catch: the last server listed
            // becomes the combo text, and repeated clicks append the names again.
            string[] Server_list = OPC_UA.GetUAServers("localhost");
            foreach (string Server in Server_list)
            {
                com_UA_server_list.Items.Add(Server);
                com_UA_server_list.Text = Server;
            }
        }

        private void bt_UA_Connect_Click(object sender, EventArgs e)
        {
            // Connects to the endpoint in the combo text plus a fixed second string. There is no
            // try/catch, so on failure the callback is not attached.
            MY_OPC_UA.Connect(com_UA_server_list.Text,
                              "http://vendor-namespace.example/UA/DA/");
            // A callback attached by an earlier connect click is detached first, so that each
            // item change is logged once.
            MY_OPC_UA.EV_DataCallback -= new DataCallBack(MY_OPC_UA_EV_DataCallback);
            // The unqualified DataCallBack comes from one of the imported namespaces. It is a
            // different type from the nested OPC_XML_DA.DataCallBack used on the XML tab.
            MY_OPC_UA.EV_DataCallback += new DataCallBack(MY_OPC_UA_EV_DataCallback);
        }

        private void bt_UA_Items_Brows_Click(object sender, EventArgs e)
        {
            List<string> BrowseList = new List<string>();

            try
            {
                MY_OPC_UA.BrowseOPCItemIDs("*", ref BrowseList);
                for (int i = 0; i < BrowseList.Count; i++)
                {
                    li_ua_result.Items.Add(BrowseList[i]);
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void bt_UA_Read_Click(object sender, EventArgs e)
        {
            try
            {
                // i is a short, so only the first 32767 entries can be reached.
                short i;
                // Two new OPCItem objects are built by ID for each click. Unlike the DA tab, the
                // client's existing item collection is not searched.
                OPC_UA.OPCItemList i_item_list = new OPC_UA.OPCItemList();

                OPC_UA.OPCItem I_Item = new OPC_UA.OPCItem();
                I_Item.ItemID = "SimulatedData.Step";
                i_item_list.Add(I_Item);
                I_Item = new OPC_UA.OPCItem();
                I_Item.ItemID = "SimulatedData.Ramp";
                i_item_list.Add(I_Item);

                MY_OPC_UA.Read(ref i_item_list);

                for (i = 0; i < i_item_list.Count; i++)
                {

                    if (i_item_list[i].Error == 0)
                    {
                        // Timestamp is printed as the client gives it, with no file-time
                        // conversion as on the DA tab. An error line shows the item's Quality
                        // rather than an error string. For example, if Step reads but Ramp fails,
                        // the log gets one value line and one "Error Read Item" line.
                        li_ua_result.Items.Add(Convert.ToString(i_item_list[i].Timestamp)
                                             + " - " + i_item_list[i].Quality
                                             + " - " + (i_item_list[i].DataValue).ToString());
                    }
                    else
                    {
                        DateTime now = System.DateTime.Now;
                        li_ua_result.Items.Add(Convert.ToString(now) + " Error Read Item " +
                               i_item_list[i].ItemID
                               + " - " + i_item_list[i].Quality);
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Read failed:\n\n" + ex.Message);
            }
        }

        private void bt_UA_Write_Click(object sender, EventArgs e)
        {
            try
            {
                OPC_UA.OPCItemList w_item_list = new OPC_UA.OPCItemList();

                OPC_UA.OPCItem W_Item = new OPC_UA.OPCItem();
                W_Item.ItemID = "SimulatedData.Step";
                // 20 is stored as a boxed int in DataValue. Nothing is logged on success; only an
                // exception shows a message.
                W_Item.DataValue = 20;

                w_item_list.Add(W_Item);

                MY_OPC_UA.Write(w_item_list);

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_UA_IsSubscribed_on_Click(object sender, EventArgs e)
        {
            try
            {
                OPC_UA.OPCItemList subItems = new OPC_UA.OPCItemList();

                OPC_UA.OPCItem item = new OPC_UA.OPCItem();
                item.ItemID = "SimulatedData.Step";
                subItems.Add(item);
                item = new OPC_UA.OPCItem();
                item.ItemID = "SimulatedData.Ramp";
                subItems.Add(item);


                // The two items are switched on together; each change then arrives, one item per
                // call, at MY_OPC_UA_EV_DataCallback, which the Connect click attached.
                MY_OPC_UA.IsSubscribed(subItems, true);


            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Receives one item per call. Off the UI thread it re-posts itself with BeginInvoke, then
        /// writes one line of ID, timestamp, quality and value.
        /// </summary>
        void MY_OPC_UA_EV_DataCallback(OPC_UA.OPCItem ITEM)
        {
            if (this.InvokeRequired == true)
            {
                DataCallBack d = new DataCallBack(MY_OPC_UA_EV_DataCallback);
                this.BeginInvoke(d, new object[] { ITEM });
                return;
            }



            li_ua_result.Items.Add(ITEM.ItemID + " - "
                                    + ITEM.Timestamp + " - "
                                    + ITEM.Quality + " - "
                                    + (ITEM.DataValue).ToString());



        }

        private void bt_UA_IsSubscribed_off_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty item list is passed with false to switch the subscription off.
                OPC_UA.OPCItemList subItems = new OPC_UA.OPCItemList();


                MY_OPC_UA.IsSubscribed(subItems, false);


            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_UA_disconect_Click(object sender, EventArgs e)
        {
            // There is no try/catch here, and the data callback stays attached; the next Connect
            // detaches it before attaching again.
            MY_OPC_UA.Disconnect();
        }
    }
}
