/*
 * Sets up Windows Forms visual styles and text rendering, then runs frm_opc_sample as the main
 * form until it closes.
 */
using System;
using System.Windows.Forms;

namespace OPC_Conector_Sample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frm_opc_sample());
        }
    }
}
