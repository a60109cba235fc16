/*
 * Prepares the Windows NetTcpPortSharing service and hosts DataExchangeService on a TCP endpoint.
 * WindowsServices runs sc.exe to set a service's startup type and start it, falling back to
 * ServiceController if that fails. NetTcpService creates the host in its constructor; Open adds a
 * port-shared, transport-secured endpoint and opens the host, and Close shuts it down. The
 * port-sharing binding relies on the sharing service, so EnableNetTcpPortSharingServices belongs
 * before Open.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.ServiceModel.PeerResolvers;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Security;
using System.ServiceModel.Activation;


namespace RALVAVAN.WCF
{
    public class WindowsServices
    {
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/twy9f13f.aspx
        /// 
        /// </summary>
        /// <param name="serviceName">the name of the service (was not the display name</param>
        /// <param name="startupType">look up sc.exe documenation : select one the following parameters ["boot" | "system" | 
        /// "auto" | "demand" | "disabled"].
        /// </param>
        /// <returns></returns>
        private static bool ChangeStartupType(String serviceName, String startupType)
        {

            // Accepts only the five sc.exe start types, compared case-sensitively; for example
            // "auto" yields the arguments "config NetTcpPortSharing start= auto". The call blocks
            // until sc.exe exits and succeeds only on exit code 0. Any other type shows a message
            // box and returns false.
            if ((startupType.CompareTo("boot") == 0) || (startupType.CompareTo("system") == 0) ||
              (startupType.CompareTo("auto") == 0) || (startupType.CompareTo("demand") == 0) ||
              (startupType.CompareTo("disabled") == 0))
            {
                
                
                // The space after "start=" is required by the sc.exe argument syntax.
                string parameterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"config {0} start= {1}", serviceName, startupType);
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start("sc.exe", parameterString))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
                
            }
            else
            {
                MessageBox.Show("Try to execute EnableNetTcpPortSharing function, but the StartupType is not a valid argument");
                return false;

            }





        }

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ewy2t5e0.aspx
        /// </summary>
        /// <param name="serviceName">the name of the service (was not the display name)</param>
        /// <param name="action">{"Start" | "Pause" | "Stop"}</param>
        /// <returns></returns>
        private static bool StartStopPauseService(String serviceName, String action)
        {
            // Accepts exactly "Start", "Stop" or "Pause", and places the action before the service
            // name, for example "Start NetTcpPortSharing". The call blocks until sc.exe exits and
            // returns true only on exit code 0.
            if ((action.CompareTo("Start") == 0) || (action.CompareTo("Stop") == 0) ||
             (action.CompareTo("Pause") == 0))
            {
                string parameterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{1} {0}", serviceName, action);

                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start("sc.exe", parameterString))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }




            }
            else
            {
                MessageBox.Show("Try to execute StartStopPauseService function, but the action is not a valid argument");
                return false;
            }





        }



        /// <summary>
        /// Returns true when the sharing service is already running or start-pending. Otherwise it
        /// sets the service to automatic start, tries sc.exe, and calls ServiceController.Start
        /// only if sc.exe reports failure, then returns true once the service is running.
        /// WaitForStatus has no timeout here, so the call can block until the service runs. Any
        /// exception shows a message box and returns false.
        /// </summary>
        public static bool EnableNetTcpPortSharingServices()
        {
            bool isRunning = false;
            using (ServiceController serviceController = new ServiceController("NetTcpPortSharing"))
            if (serviceController != null)
            {
                if (serviceController.Status != ServiceControllerStatus.Running && serviceController.Status != ServiceControllerStatus.StartPending)
                {
                    try
                    {
                        ChangeStartupType("NetTcpPortSharing", "auto");
                        if (!StartStopPauseService("NetTcpPortSharing", "Start"))
                        {
                            serviceController.Start();
                        }
                        serviceController.WaitForStatus(ServiceControllerStatus.Running);
                        isRunning = true;
                    }
                    catch (Exception ex)
                    {
                        isRunning = false;
                        MessageBox.Show("Unalbe to Start NetTcpPortSharing serice. You need to manually start it. Run services.msc and look for NetTcpPortSharing from the list. Error: " + ex.Message);

                    }
                }
                else
                {
                    isRunning = true;
                }
            }
            return isRunning;
        }
    }


    public class NetTcpService
    {
        /// <summary>
        /// One host per NetTcpService object, bound to DataExchangeService; its endpoint is added
        /// in Open.
        /// </summary>
        ServiceHost myserviceHost;
        public NetTcpService()
        {
            myserviceHost = new ServiceHost(typeof(DataExchangeService));
        }
        /// <summary>
        /// Returns null on success. On failure the message is captured but the exception is
        /// rethrown, so callers get the exception rather than a message.
        /// </summary>
        public string Open(int portNumber)
        {
            string returnMessage = null;
            try
            {
                // Transport security with Windows credentials and sign-and-encrypt protection;
                // clients need a binding with matching settings.
                NetTcpBinding tcpBinding = new NetTcpBinding(SecurityMode.Transport);

                tcpBinding.PortSharingEnabled = true;
                
                tcpBinding.Security.Transport.ProtectionLevel =System.Net.Security.ProtectionLevel.EncryptAndSign;

                tcpBinding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;

                // The port number goes between localhost and the /iphone/ path.
                string url = "net.tcp://localhost:" + portNumber.ToString()+"/iphone/";
                
                myserviceHost.AddServiceEndpoint(typeof(DataExchangeServiceInterface), tcpBinding,url);

                myserviceHost.Open();
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message;
                throw;
            }
            return returnMessage;

        }
        /// <summary>
        /// A faulted host cannot be closed gracefully, so it is aborted; any other state gets an
        /// orderly Close.
        /// </summary>
        public void Close()
        {
            if (myserviceHost != null)
            {
                if (myserviceHost.State == CommunicationState.Faulted)
                {
                    myserviceHost.Abort();
                }
                else
                {
                    myserviceHost.Close();
                }
            }
        }

    }

}
