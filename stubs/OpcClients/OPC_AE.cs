// Stand-in: replaces the OPC AE (alarms and events) client library that the form uses
// (OPC_AE_API.OPC_AE), with only the members that the form calls. It talks to the stand-in OPC
// server (stubs/OpcServer) through OpcProtocol; subscriptions live here, in the client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OpcStubs;

namespace OPC_AE_API
{
    public class OPC_AE
    {
        public static class ServerEnum
        {
            public static string[] GetLocalAeServers()
            {
                return OpcProtocol.Servers("localhost", "AE");
            }
        }

        public class SubscriptionState
        {
            public bool Active;
            public int BufferTime;
        }

        public class EventNotification
        {
            public DateTime Time;
            public string Message;
            public int Severity;
        }

        public delegate void EventChangedEventHandler(EventNotification[] notifications, bool refresh, bool lastRefresh);
        public delegate void ServerShutdownEventHandler(string reason);

        public event ServerShutdownEventHandler ServerShutdown;

        /// <summary>
        /// Takes the state it is given when it is created: every BufferTime ms, when state.Active
        /// was true, it asks the server for the events after the last one it saw and raises
        /// EventChanged with them.
        /// </summary>
        public class Subscription
        {
            public event EventChangedEventHandler EventChanged;

            internal readonly Timer Timer;
            int after;

            internal Subscription(string url, SubscriptionState state)
            {
                after = int.Parse(OpcProtocol.Call(url, "events\t" + int.MaxValue)[0][0]);
                bool active = state.Active;
                Timer = OpcProtocol.Every(state.BufferTime, delegate
                {
                    if (!active)
                        return;
                    List<string[]> lines = OpcProtocol.Call(url, "events\t" + after);
                    after = int.Parse(lines[0][0]);
                    EventNotification[] notifications = lines.Skip(1).Select(line => new EventNotification
                    {
                        Time = OpcProtocol.Time(line[1]).ToLocalTime(),
                        Severity = int.Parse(line[2]),
                        Message = line[3],
                    }).ToArray();
                    if (notifications.Length > 0 && EventChanged != null)
                        EventChanged(notifications, false, false);
                });
            }
        }

        readonly List<Subscription> subscriptions = new List<Subscription>();
        string url;
        Timer status;

        public string Licence { get; set; }

        public void Connect(string serverName)
        {
            if (!ServerEnum.GetLocalAeServers().Contains(serverName))
                throw new ArgumentException(OpcProtocol.ErrorText(OpcProtocol.E_CLASSNOTREG));
            url = OpcProtocol.HostUrl("localhost");
            status = OpcProtocol.WatchStatus(url, delegate(string reason)
            {
                if (ServerShutdown != null)
                    ServerShutdown(reason);
            });
        }

        public void Disconnect()
        {
            foreach (Subscription subscription in subscriptions)
                subscription.Timer.Dispose();
            subscriptions.Clear();
            if (status != null)
                status.Dispose();
            url = null;
        }

        public Subscription CreateSubscription(SubscriptionState state, int clientHandle)
        {
            if (url == null)
                throw new InvalidOperationException(OpcProtocol.ErrorText(OpcProtocol.E_DISCONNECTED));
            Subscription subscription = new Subscription(url, state);
            subscriptions.Add(subscription);
            return subscription;
        }
    }
}
