using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OPC_Conector_Sample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OPC_Sample.Tests
{
    /// <summary>
    /// Runs the stand-in OPC server in-process on an items file the test writes, and the window as
    /// Program builds it, on the test's thread; waiting pumps the window's messages.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected frm_opc_sample Form;
        protected OpcServer.OpcServer Server;
        string itemsFile;

        protected void Open(string items, params string[] names)
        {
            itemsFile = Path.GetTempFileName();
            File.WriteAllText(itemsFile, items);
            Server = new OpcServer.OpcServer(itemsFile, names.Length > 0 ? names : new[] { "Test.Server" });
            Server.Start();
            Form = new frm_opc_sample();
            Form.Show();
            SynchronizationContext.SetSynchronizationContext(new WindowContext(Form));
        }

        /// <summary>
        /// Posts to the test's window, as Windows Forms' own context does on a program's one UI
        /// thread; Mono's posts to the thread that first made one, and tests run on several.
        /// </summary>
        class WindowContext : SynchronizationContext
        {
            readonly Control window;

            public WindowContext(Control window)
            {
                this.window = window;
            }

            public override void Post(SendOrPostCallback callback, object state)
            {
                window.BeginInvoke(callback, state);
            }
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Selects the tab that holds the button, as a user must, and clicks it.
        /// </summary>
        protected void Click(string button)
        {
            Button control = Find<Button>(button);
            Find<TabControl>("tabControl1").SelectedTab = (TabPage)control.Parent;
            control.PerformClick();
            Application.DoEvents();
        }

        protected string[] Log(string list)
        {
            return Find<ListBox>(list).Items.Cast<object>().Select(Convert.ToString).ToArray();
        }

        protected string Last(string list)
        {
            return Log(list).LastOrDefault();
        }

        protected bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// After an "off" click: the list, once settled, gains no line while the server counts on.
        /// </summary>
        protected void AssertStopped(string list)
        {
            WaitFor(() => false, 800);
            int lines = Log(list).Length;
            WaitFor(() => false, 2000);
            Assert.Equal(lines, Log(list).Length);
        }

        /// <summary>
        /// Disconnects each tab, so that no client of this test keeps asking the next test's server.
        /// </summary>
        public void Dispose()
        {
            foreach (string button in new[] { "bt_DA_disconect", "bt_AE_disconect", "bt_UA_disconect" })
                Click(button);
            Form.Dispose();
            if (Server != null)
                Server.Stop("test over", 0);
            File.Delete(itemsFile);
        }
    }
}
