// Stand-in: the small HTTP protocol that the four OPC client replacements and the stand-in OPC
// server share. It is not the protocol of any real OPC product.
//
// A request is a POST whose body holds lines of tab-separated fields: the first line is the
// operation and its arguments, each further line one item. The answer is lines of the same kind.
// Operations: "servers KIND", "browse FILTER" or "browse PATH children|tree", "read" (lines: ID;
// answer: ID, value, quality, FILETIME UTC, error), "write" (lines: ID, value; answer: ID, error,
// error text), "events AFTER" (answer: the last sequence number, then sequence, FILETIME UTC,
// severity, message of each later event) and "status" ("running" or "shutdown", reason).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace OpcStubs
{
    public static class OpcProtocol
    {
        public const int Port = 1945;
        public const int Good = 192;
        public const int E_UNKNOWNITEMID = unchecked((int)0xC0040007);
        public const int E_BADRIGHTS = unchecked((int)0xC0040006);
        public const int E_DUPLICATENAME = unchecked((int)0xC004000C);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int E_DISCONNECTED = unchecked((int)0x80010108);
        public const int E_CLASSNOTREG = unchecked((int)0x80040154);

        static readonly Dictionary<int, string> ErrorTexts = new Dictionary<int, string>
        {
            { 0, "The operation succeeded." },
            { E_UNKNOWNITEMID, "The item ID is not defined in the server address space." },
            { E_BADRIGHTS, "The item's access rights do not allow the operation." },
            { E_DUPLICATENAME, "A group of that name already exists." },
            { E_INVALIDARG, "There is no group of that name." },
            { E_DISCONNECTED, "The client is not connected to a server." },
            { E_CLASSNOTREG, "The host serves no server of that name." },
        };

        public static string ErrorText(int error)
        {
            string text;
            return ErrorTexts.TryGetValue(error, out text) ? text : "Unknown error 0x" + error.ToString("X8");
        }

        public static string HostUrl(string host)
        {
            return "http://" + host + ":" + Port + "/";
        }

        /// <summary>
        /// The names of the servers of that kind (DA, AE; for UA their endpoint URLs) on the host.
        /// </summary>
        public static string[] Servers(string host, string kind)
        {
            return Call(HostUrl(host), "servers\t" + kind).Select(line => line[0]).ToArray();
        }

        /// <summary>
        /// Sends one request to the server at url and returns the fields of each answer line. Each
        /// request has a connection of its own: under Mono a kept-alive one may mix the next answer
        /// into this one.
        /// </summary>
        public static List<string[]> Call(string url, string operation, IEnumerable<string> lines = null,
                                          int timeout = 10000)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Proxy = null;
            request.KeepAlive = false;
            request.Timeout = timeout;
            byte[] body = Encoding.UTF8.GetBytes(Join(new[] { operation }.Concat(lines ?? new string[0])));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return Split(reader.ReadToEnd());
            }
        }

        public static string Join(IEnumerable<string> lines)
        {
            return string.Join("\n", lines);
        }

        public static List<string[]> Split(string text)
        {
            return text.Split('\n').Where(line => line.Length > 0).Select(line => line.Split('\t')).ToList();
        }

        /// <summary>
        /// A value is a whole number, a decimal, True/False, or else text.
        /// </summary>
        public static object Parse(string text)
        {
            int whole;
            double number;
            bool flag;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
                return whole;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            if (bool.TryParse(text, out flag))
                return flag;
            return text;
        }

        public static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static DateTime Time(string fileTime)
        {
            return DateTime.FromFileTimeUtc(long.Parse(fileTime));
        }

        /// <summary>
        /// Runs tick on a timer thread every ms milliseconds, the first time at once, until the timer
        /// is disposed. A tick that fails (the server gone, say) is dropped; the next one tries again.
        /// </summary>
        public static Timer Every(int ms, Action tick)
        {
            Timer timer = null;
            timer = new Timer(delegate
            {
                try
                {
                    tick();
                }
                catch (Exception)
                {
                }
                try
                {
                    timer.Change(ms, Timeout.Infinite);
                }
                catch (ObjectDisposedException)
                {
                }
            });
            timer.Change(0, Timeout.Infinite);
            return timer;
        }

        /// <summary>
        /// Reads the IDs every ms milliseconds and hands on the answer lines of the items whose
        /// timestamp or quality moved since the last read (all of them the first time).
        /// </summary>
        public static Timer Watch(string url, int ms, Func<IEnumerable<string>> ids, Action<List<string[]>> changed)
        {
            Dictionary<string, string> last = new Dictionary<string, string>();
            return Every(ms, delegate
            {
                List<string[]> moved = Call(url, "read", ids().ToList()).FindAll(delegate(string[] row)
                {
                    string seen;
                    string now = row[2] + "@" + row[3];
                    bool differs = !last.TryGetValue(row[0], out seen) || seen != now;
                    last[row[0]] = now;
                    return differs;
                });
                if (moved.Count > 0)
                    changed(moved);
            });
        }

        /// <summary>
        /// Asks the server's status every second; once it is shutting down, stops asking and posts
        /// shutdown with the reason through the SynchronizationContext of the caller's thread.
        /// </summary>
        public static Timer WatchStatus(string url, Action<string> shutdown)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            Timer timer = null;
            timer = Every(1000, delegate
            {
                string[] status = Call(url, "status")[0];
                if (status[0] == "shutdown" && timer != null)
                {
                    timer.Dispose();
                    context.Post(delegate { shutdown(status[1]); }, null);
                }
            });
            return timer;
        }
    }
}
