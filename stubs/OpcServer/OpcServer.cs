// Stand-in for an OPC server: a small console program that the four client replacements in
// stubs/OpcClients talk to over HTTP on http://localhost:1945/ (see OpcProtocol). It is no real
// OPC server: it holds the items of an items file, counts the counters, and keeps no state per
// client.
//
//   mono OpcServer.exe [ITEMS-FILE] [NAME...]
//
// Each NAME is a server name it answers to; with none, "MY OPC S7" and the items.txt beside it.
// An items file holds one item a line, "ItemID = value", then optionally "+N" (N is added every
// second) or "ro" (read-only). Enter or Ctrl-C stops it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using OpcStubs;

namespace OpcServer
{
    public class OpcServer
    {
        class Item
        {
            public object Value;
            public int Step;
            public bool ReadOnly;
            public long Stamp;
        }

        readonly string[] names;
        readonly Dictionary<string, Item> items = new Dictionary<string, Item>();
        readonly List<string> events = new List<string>();
        readonly HttpListener listener = new HttpListener();
        Timer counter;
        string shutdownReason;

        public OpcServer(string itemsFile, params string[] names)
        {
            this.names = names;
            foreach (Match line in File.ReadAllLines(itemsFile)
                     .Select(text => Regex.Match(text, @"^\s*(.+?)\s*=\s*(.*?)(?:\s+(ro|\+(\d+)))?\s*$"))
                     .Where(match => match.Success))
            {
                Item item = new Item();
                item.Value = OpcProtocol.Parse(line.Groups[2].Value);
                item.Step = line.Groups[4].Success ? int.Parse(line.Groups[4].Value) : 0;
                item.ReadOnly = line.Groups[3].Value == "ro";
                item.Stamp = DateTime.UtcNow.ToFileTimeUtc();
                items[line.Groups[1].Value] = item;
            }
            listener.Prefixes.Add(OpcProtocol.HostUrl("localhost"));
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            counter = new Timer(Count, null, 1000, 1000);
        }

        /// <summary>
        /// Answers status with the reason for graceMs milliseconds, so that connected clients see
        /// it, then stops listening.
        /// </summary>
        public void Stop(string reason, int graceMs)
        {
            shutdownReason = reason;
            counter.Dispose();
            Thread.Sleep(graceMs);
            listener.Close();
        }

        void Count(object state)
        {
            lock (items)
            {
                foreach (Item item in items.Values.Where(item => item.Step != 0))
                {
                    if (item.Value is int)
                        item.Value = (int)item.Value + item.Step;
                    else if (item.Value is double)
                        item.Value = (double)item.Value + item.Step;
                    item.Stamp = DateTime.UtcNow.ToFileTimeUtc();
                }
            }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string answer = "";
                try
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        List<string[]> lines = OpcProtocol.Split(reader.ReadToEnd());
                        lock (items)
                        {
                            answer = OpcProtocol.Join(Answer(lines[0], lines.Skip(1).ToList(),
                                                             context.Request.Url.Authority));
                        }
                    }
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 400;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        IEnumerable<string> Answer(string[] operation, List<string[]> lines, string authority)
        {
            switch (operation[0])
            {
                case "servers":
                    return operation[1] == "UA" ? new[] { "http://" + authority + "/UA" } : names;
                case "browse":
                    return Browse(operation[1], operation.Length > 2 ? operation[2] : null);
                case "read":
                    return lines.Select(line => Read(line[0]));
                case "write":
                    return lines.Select(line => Write(line[0], line[1]));
                case "events":
                    int after = int.Parse(operation[1]);
                    return new[] { events.Count.ToString() }.Concat(events.Skip(after));
                case "status":
                    return new[] { shutdownReason == null ? "running" : "shutdown\t" + shutdownReason };
            }
            return new string[0];
        }

        /// <summary>
        /// With no mode the argument is a filter with * wildcards over all IDs; with one it is a
        /// path whose direct children ("children") or whole subtree ("tree") are listed.
        /// </summary>
        IEnumerable<string> Browse(string argument, string mode)
        {
            if (mode == null)
            {
                Regex filter = new Regex("^" + Regex.Escape(argument).Replace(@"\*", ".*") + "$");
                return items.Keys.Where(id => filter.IsMatch(id));
            }
            string prefix = argument + "/";
            IEnumerable<string> below = items.Keys.Where(id => id.StartsWith(prefix));
            if (mode == "tree")
                return below;
            return below.Select(id => prefix + id.Substring(prefix.Length).Split('/')[0]).Distinct();
        }

        string Read(string id)
        {
            Item item;
            if (!items.TryGetValue(id, out item))
                return id + "\t\t0\t0\t" + OpcProtocol.E_UNKNOWNITEMID;
            return id + "\t" + OpcProtocol.Format(item.Value) + "\t" + OpcProtocol.Good + "\t" + item.Stamp + "\t0";
        }

        /// <summary>
        /// Each successful write makes an event naming the item and its new value.
        /// </summary>
        string Write(string id, string value)
        {
            Item item;
            int error = !items.TryGetValue(id, out item) ? OpcProtocol.E_UNKNOWNITEMID
                        : item.ReadOnly ? OpcProtocol.E_BADRIGHTS : 0;
            if (error == 0)
            {
                item.Value = OpcProtocol.Parse(value);
                item.Stamp = DateTime.UtcNow.ToFileTimeUtc();
                events.Add((events.Count + 1) + "\t" + item.Stamp + "\t500\t" + id + " written: " + value);
            }
            return id + "\t" + error + "\t" + OpcProtocol.ErrorText(error);
        }

        public static void Main(string[] args)
        {
            string itemsFile = args.Length > 0 ? args[0]
                               : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "items.txt");
            string[] names = args.Length > 1 ? args.Skip(1).ToArray() : new[] { "MY OPC S7" };
            OpcServer server = new OpcServer(itemsFile, names);
            server.Start();
            Console.WriteLine("OPC stand-in server on " + OpcProtocol.HostUrl("localhost") + " as " +
                              string.Join(", ", names) + "; Enter or Ctrl-C stops it.");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
            {
                e.Cancel = true;
                stop.Set();
            };
            new Thread(delegate()
            {
                if (Console.ReadLine() != null)
                    stop.Set();
            }) { IsBackground = true }.Start();
            stop.WaitOne();
            Console.WriteLine("Shutting down.");
            server.Stop("The server was stopped at its console.", 3000);
        }
    }
}
