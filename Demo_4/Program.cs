/*
 * Enables TCP port sharing, opens a RALVAVAN.WCF.NetTcpService on port 8001, then runs Form1 on
 * this STA thread and closes the service when the application exits. If opening the service or
 * anything during the form's run throws, a message box shows the error and the application exits.
 */
using System;
using System.Windows.Forms;

namespace Demo_4
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        private static RALVAVAN.WCF.NetTcpService myserviceHost;
        [STAThread]
        static void Main()
        {
            try
            {
                RALVAVAN.WCF.WindowsServices.EnableNetTcpPortSharingServices();
                RALVAVAN.WCF.NetTcpService service = new RALVAVAN.WCF.NetTcpService();
                service.Open(8001);
                // Stored only after Open succeeds, so the exit handler closes the service only if
                // it was opened.
                myserviceHost = service;

                // Registered before Application.Run so the service is closed when the message loop
                // ends.
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Demo 1 encountered an issue trying to open WCF service. Error:" + exc.Message);
                Application.Exit();
            }
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            if (myserviceHost != null)
            {
                myserviceHost.Close();
            }
        }

        
    }
}
