// Stand-in: replaces the OPC UA client library that the form uses (OPC_UA_API.OPC_UA and the
// delegate DataCallBack), with only the members that the form calls. It talks to the endpoint URL
// that the stand-in OPC server (stubs/OpcServer) gives, through OpcProtocol.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OpcStubs;

namespace OPC_UA_API
{
    public delegate void DataCallBack(OPC_UA.OPCItem item);

    public class OPC_UA
    {
        public class OPCItem
        {
            public string ItemID;
            public object DataValue;
            public DateTime Timestamp;
            public string Quality;
            public uint Error;
        }

        public class OPCItemList : List<OPCItem>
        {
        }

        public event DataCallBack EV_DataCallback;

        // The UA status of each error the server gives.
        static readonly Dictionary<int, KeyValuePair<uint, string>> Statuses = new Dictionary<int, KeyValuePair<uint, string>>
        {
            { 0, new KeyValuePair<uint, string>(0, "Good") },
            { OpcProtocol.E_UNKNOWNITEMID, new KeyValuePair<uint, string>(0x80340000, "BadNodeIdUnknown") },
            { OpcProtocol.E_BADRIGHTS, new KeyValuePair<uint, string>(0x803B0000, "BadNotWritable") },
        };

        string url;
        Timer subscription;

        public static string[] GetUAServers(string host)
        {
            return OpcProtocol.Servers(host, "UA");
        }

        /// <summary>
        /// Opens the session at the endpoint url; the server holds its items in the one namespace.
        /// </summary>
        public void Connect(string url, string namespaceUri)
        {
            OpcProtocol.Call(url, "status");
            this.url = url;
        }

        public void Disconnect()
        {
            IsSubscribed(new OPCItemList(), false);
            url = null;
        }

        public void BrowseOPCItemIDs(string filter, ref List<string> names)
        {
            names.AddRange(OpcProtocol.Call(url, "browse\t" + filter).Select(line => line[0]));
        }

        public void Read(ref OPCItemList items)
        {
            Fill(items, OpcProtocol.Call(url, "read", items.Select(item => item.ItemID)));
        }

        public void Write(OPCItemList items)
        {
            List<string[]> lines = OpcProtocol.Call(url, "write", items.Select(item => item.ItemID + "\t" +
                                                                  OpcProtocol.Format(item.DataValue)));
            for (int i = 0; i < items.Count; i++)
                SetStatus(items[i], lines[i][1]);
        }

        /// <summary>
        /// True starts the subscription of the items, replacing any other; false with any list ends
        /// it. Each changed item is raised through EV_DataCallback on its own, on the timer's thread.
        /// </summary>
        public void IsSubscribed(OPCItemList items, bool subscribed)
        {
            if (subscription != null)
                subscription.Dispose();
            subscription = null;
            if (!subscribed)
                return;
            OPCItemList mine = new OPCItemList();
            mine.AddRange(items);
            subscription = OpcProtocol.Watch(url, 500, () => mine.Select(item => item.ItemID), delegate(List<string[]> lines)
            {
                foreach (OPCItem item in mine.Where(item => lines.Any(line => line[0] == item.ItemID)).ToList())
                {
                    Fill(new OPCItemList { item }, lines);
                    if (EV_DataCallback != null)
                        EV_DataCallback(item);
                }
            });
        }

        static void Fill(OPCItemList items, List<string[]> lines)
        {
            foreach (OPCItem item in items)
            {
                string[] line = lines.First(answer => answer[0] == item.ItemID);
                item.DataValue = OpcProtocol.Parse(line[1]);
                item.Timestamp = OpcProtocol.Time(line[3]);
                SetStatus(item, line[4]);
            }
        }

        static void SetStatus(OPCItem item, string error)
        {
            KeyValuePair<uint, string> status = Statuses[int.Parse(error)];
            item.Error = status.Key;
            item.Quality = status.Value;
        }
    }
}
