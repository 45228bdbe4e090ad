// Stand-in: replaces the OPC DA client library that the form uses (OPC_DA_API.OPC_DA), with only
// the members that the form calls. It talks to the stand-in OPC server (stubs/OpcServer) through
// OpcProtocol; groups and their items live here, in the client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using OpcStubs;

namespace OPC_DA_API
{
    public class OPC_DA
    {
        public class OPCItem
        {
            public string ItemID;
            public object DataValue;
            public int Quality;
            public long Timestamp;
            public int Error;

            public OPCItem(string itemID)
            {
                ItemID = itemID;
            }
        }

        public class OPCItemList : List<OPCItem>
        {
        }

        public class EventArgs_DataChange : EventArgs
        {
            public OPCItemList Items;
        }

        public class EventArgs_ShutdownRequest : EventArgs
        {
        }

        public delegate void Event_DataChange(object sender, EventArgs_DataChange ev);
        public delegate void Event_ShutdownRequest(object sender, EventArgs_ShutdownRequest e);

        public event Event_DataChange DataChanged;
        public event Event_ShutdownRequest ShutdownRequested;

        class Group
        {
            public int UpdateRate;
            public OPCItemList Items = new OPCItemList();
            public Timer Subscription;
        }

        readonly Dictionary<string, Group> groups = new Dictionary<string, Group>();
        Group lastGroup;
        string url;
        Timer status;

        public string Licence { get; set; }

        public OPCItemList OPCItems
        {
            get
            {
                OPCItemList all = new OPCItemList();
                foreach (Group group in groups.Values)
                    all.AddRange(group.Items);
                return all;
            }
        }

        public static string[] GetDAServers(string host)
        {
            return OpcProtocol.Servers(host, "DA");
        }

        public void Connect(string serverName)
        {
            if (!GetDAServers("localhost").Contains(serverName))
                throw new COMException(GetErrorString(OpcProtocol.E_CLASSNOTREG), OpcProtocol.E_CLASSNOTREG);
            url = OpcProtocol.HostUrl("localhost");
            status = OpcProtocol.WatchStatus(url, delegate
            {
                if (ShutdownRequested != null)
                    ShutdownRequested(this, new EventArgs_ShutdownRequest());
            });
        }

        public void Disconnect()
        {
            foreach (string name in groups.Keys.ToList())
                RemoveGroup(name);
            if (status != null)
                status.Dispose();
            url = null;
        }

        public void AddGroup(string name, int active, int updateRate)
        {
            Connected();
            if (groups.ContainsKey(name))
                throw new COMException(GetErrorString(OpcProtocol.E_DUPLICATENAME), OpcProtocol.E_DUPLICATENAME);
            lastGroup = new Group { UpdateRate = updateRate };
            groups[name] = lastGroup;
        }

        public void RemoveGroup(string name)
        {
            IsSubscribed(name, false);
            groups.Remove(name);
            if (!groups.ContainsValue(lastGroup))
                lastGroup = null;
        }

        public string GetErrorString(int error)
        {
            return OpcProtocol.ErrorText(error);
        }

        /// <summary>
        /// Adds the items that the server knows to the group added last; each item's Error tells.
        /// </summary>
        public void Add_ItemRange(OPCItemList items)
        {
            if (lastGroup == null)
                throw new COMException(GetErrorString(OpcProtocol.E_INVALIDARG), OpcProtocol.E_INVALIDARG);
            Read(ref items);
            lastGroup.Items.AddRange(items.Where(item => item.Error == 0));
        }

        public void Read(ref OPCItemList items)
        {
            Fill(items, OpcProtocol.Call(Connected(), "read", items.Select(item => item.ItemID)));
        }

        public void Write(OPCItemList items, List<object> values)
        {
            List<string[]> answer = OpcProtocol.Call(Connected(), "write",
                items.Select((item, i) => item.ItemID + "\t" + OpcProtocol.Format(values[i])));
            for (int i = 0; i < items.Count; i++)
                items[i].Error = int.Parse(answer[i][1]);
        }

        public void BrowseOPCItemIDs(string filter, ref List<string> names)
        {
            names.AddRange(OpcProtocol.Call(Connected(), "browse\t" + filter).Select(line => line[0]));
        }

        /// <summary>
        /// Starts or stops the group's polling at its update rate; items whose value changed are
        /// raised through DataChanged, on the timer's thread.
        /// </summary>
        public void IsSubscribed(string name, bool subscribed)
        {
            Group group;
            if (!groups.TryGetValue(name, out group))
                throw new COMException(GetErrorString(OpcProtocol.E_INVALIDARG), OpcProtocol.E_INVALIDARG);
            if (group.Subscription != null)
                group.Subscription.Dispose();
            group.Subscription = null;
            if (subscribed)
            {
                group.Subscription = OpcProtocol.Watch(Connected(), group.UpdateRate,
                    () => group.Items.Select(item => item.ItemID), delegate(List<string[]> lines)
                {
                    OPCItemList changed = new OPCItemList();
                    changed.AddRange(group.Items.Where(item => lines.Any(line => line[0] == item.ItemID)));
                    Fill(changed, lines);
                    if (DataChanged != null)
                        DataChanged(this, new EventArgs_DataChange { Items = changed });
                });
            }
        }

        string Connected()
        {
            if (url == null)
                throw new COMException(GetErrorString(OpcProtocol.E_DISCONNECTED), OpcProtocol.E_DISCONNECTED);
            return url;
        }

        static void Fill(OPCItemList items, List<string[]> lines)
        {
            foreach (OPCItem item in items)
            {
                string[] line = lines.First(answer => answer[0] == item.ItemID);
                item.DataValue = OpcProtocol.Parse(line[1]);
                item.Quality = int.Parse(line[2]);
                item.Timestamp = long.Parse(line[3]);
                item.Error = int.Parse(line[4]);
            }
        }
    }
}
