using System;
using System.Windows.Forms;
using RALVAVAN.WCF;
using System.ServiceModel;


namespace Demo_1
{
    static class Program
    {
        static NetTcpService myserviceHost;

        [STAThread]
        static void Main()
        {
            try
            {
                //Try to turn on Net.Tcp Port Sharing Services before opening the port.
                RALVAVAN.WCF.WindowsServices.EnableNetTcpPortSharingServices();

                NetTcpService myNetTcpService = new NetTcpService();
                // Port 8001 is where devices connect. A failure here skips Application.Run and
                // ends in the message box below.
                myNetTcpService.Open(8001);  //Open the service if not started ...
                myserviceHost = myNetTcpService;

                // The exit handler is attached before Run so it is in place when the message loop
                // ends.
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Demo 1 encountered an issue trying to open WCF service. Error:" + ex.Message);
                Application.Exit();
            }
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            //Close the service if it was started ....
            if (myserviceHost != null)
                myserviceHost.Close();
        }
    }
}
