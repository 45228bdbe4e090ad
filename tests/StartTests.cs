/*
 * Starts the program through its assembly's entry point on a separate STA thread, as Windows Forms
 * needs, and waits up to ten seconds for the main window. It then reads the tab titles and the
 * selected tab on the window's own thread through Invoke. It closes the window there too, so the
 * entry point can return and Join succeeds.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OPC_Conector_Sample;
using Xunit;

namespace OPC_Sample.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheWindowOnTheDaTab()
        {
            Thread ui = new Thread(() => typeof(frm_opc_sample).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The result of SpinUntil is not checked. If no window appears, First throws.
            SpinWait.SpinUntil(() => Application.OpenForms.OfType<frm_opc_sample>().Any(), 10000);
            Form form = Application.OpenForms.OfType<frm_opc_sample>().First();
            string[] tabs = null;
            string selected = null;
            form.Invoke((MethodInvoker)delegate
            {
                TabControl control = (TabControl)form.Controls.Find("tabControl1", true)[0];
                tabs = control.TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
                selected = control.SelectedTab.Text;
                form.Close();
            });
            Assert.True(ui.Join(10000));
            Assert.Equal(new[] { "OPC DA", "OPC AE", "OPC XML DA", "OPC UA" }, tabs);
            Assert.Equal("OPC DA", selected);
        }
    }
}
