/*
 * Opens a net TCP service host on port 8001, runs Form1, and closes the host when the application
 * exits. The host is kept in a static field so the exit handler can reach it. Any startup failure
 * is reported in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RALVAVAN.WCF;    // use for exposing your App

namespace Demo_bareBone
{
    static class Program
    {
        static NetTcpService myserviceHost = null;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Generic Boilerplate Code to apply for WCF
            try
            {
                WindowsServices.EnableNetTcpPortSharingServices();
                var nettcpserviceHost = new NetTcpService();
                nettcpserviceHost.Open(8001);
                // The field is set only after Open returns. If Open throws, the field stays null
                // and the exit handler skips Close.
                myserviceHost = nettcpserviceHost;

                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Run blocks until the form closes. Exceptions from Form1's constructor also reach
                // the catch below and are reported as a WCF problem.
                Application.Run(new Form1());
            }
            catch (Exception e)
            {
                String appName = Path.GetFileName(Application.ExecutablePath);
                MessageBox.Show(String.Format("{0} encountered an issue trying to open WCF service. Error:{1}",
                    appName, e.Message));
                Application.Exit();
            }
        }

        /// <summary>
        /// The null check covers exits where the host was never opened.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            if (myserviceHost != null)
                myserviceHost.Close();
        }
    }
}
