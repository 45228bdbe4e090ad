// Stand-in: replaces the OPC XML DA client library that the form uses
// (OPC_XML_DA_API.OPC_XML_DA), with only the members that the form calls. It talks to the server at
// the URL given to Connect, the stand-in OPC server (stubs/OpcServer), through OpcProtocol.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OpcStubs;

namespace OPC_XML_DA_API
{
    public class OPC_XML_DA
    {
        public class OPCItemDef
        {
            public string ItemName;
            public DateTime Ret_Timestamp;
            public int Ret_Quality;
            public object Ret_DataValue;
        }

        public delegate void DataCallBack(List<OPCItemDef> items);

        public event DataCallBack EV_DataCallback;

        readonly Dictionary<string, Timer> subscriptions = new Dictionary<string, Timer>();
        string url;
        int timeout;

        /// <summary>
        /// Asks the server at url for its status, so a URL where no server answers fails here.
        /// </summary>
        public void Connect(string url, int timeoutMs)
        {
            OpcProtocol.Call(url, "status", null, timeoutMs);
            this.url = url;
            timeout = timeoutMs;
        }

        public void BrowseOPCItemIDs(string path, ref List<string> names, bool recursive)
        {
            names.AddRange(OpcProtocol.Call(url, "browse\t" + path + (recursive ? "\ttree" : "\tchildren"), null, timeout)
                                      .Select(line => line[0]));
        }

        public void Read(List<OPCItemDef> items)
        {
            Fill(items, OpcProtocol.Call(url, "read", items.Select(item => item.ItemName), timeout));
        }

        /// <summary>
        /// Writes each item's Ret_DataValue; throws with the server's error text when one fails.
        /// </summary>
        public void Write(List<OPCItemDef> items)
        {
            string[] failed = OpcProtocol.Call(url, "write", items.Select(item => item.ItemName + "\t" +
                                                   OpcProtocol.Format(item.Ret_DataValue)), timeout)
                                         .FirstOrDefault(line => line[1] != "0");
            if (failed != null)
                throw new Exception(failed[0] + ": " + failed[2]);
        }

        /// <summary>
        /// Starts or stops the subscription of that name: every rateMs ms the items are read and
        /// those that changed are raised through EV_DataCallback, on the timer's thread.
        /// </summary>
        public void IsSubscribed(List<OPCItemDef> items, int rateMs, string name, bool subscribed)
        {
            IsSubscribed(name, false);
            if (!subscribed)
                return;
            List<OPCItemDef> mine = items.ToList();
            subscriptions[name] = OpcProtocol.Watch(url, rateMs, () => mine.Select(item => item.ItemName),
                                                    delegate(List<string[]> lines)
            {
                List<OPCItemDef> changed = mine.Where(item => lines.Any(line => line[0] == item.ItemName)).ToList();
                Fill(changed, lines);
                if (EV_DataCallback != null)
                    EV_DataCallback(changed);
            });
        }

        public void IsSubscribed(string name, bool subscribed)
        {
            Timer subscription;
            if (!subscribed && subscriptions.TryGetValue(name, out subscription))
            {
                subscription.Dispose();
                subscriptions.Remove(name);
            }
        }

        /// <summary>
        /// Reads every item the server holds, with its value, quality and timestamp.
        /// </summary>
        public List<OPCItemDef> GetProperties()
        {
            List<OPCItemDef> items = OpcProtocol.Call(url, "browse\t*", null, timeout)
                                                .Select(line => new OPCItemDef { ItemName = line[0] }).ToList();
            Read(items);
            return items;
        }

        static void Fill(List<OPCItemDef> items, List<string[]> lines)
        {
            foreach (OPCItemDef item in items)
            {
                string[] line = lines.First(answer => answer[0] == item.ItemName);
                item.Ret_DataValue = OpcProtocol.Parse(line[1]);
                item.Ret_Quality = int.Parse(line[2]);
                item.Ret_Timestamp = OpcProtocol.Time(line[3]);
            }
        }
    }
}
