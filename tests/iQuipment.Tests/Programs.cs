extern alias wcf;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using GlobalAndAppSettings;
using RALVAVAN;
using Xunit;

namespace iQuipment.Tests
{
    /// <summary>
    /// The settings, the accounts and the services are static, so every test of the program runs
    /// in this one collection, never at the same time as another.
    /// </summary>
    [CollectionDefinition("iQuipment")]
    public class ProgramsCollection : ICollectionFixture<Programs>
    {
    }

    /// <summary>
    /// A settings folder of the tests' own (also the current folder, where views are written),
    /// a Windows program's DataExchangeService on its data port, and the real SelfHost behind
    /// it, hosted on a BasicHttpBinding endpoint on 127.0.0.1 that the tests call as the phone.
    /// </summary>
    public class Programs : IDisposable
    {
        public const int dataPort = 18301;
        public const int phonePort = 18302;
        public static readonly string folder = Path.Combine(Path.GetTempPath(), "iQuipment.Tests." + Guid.NewGuid().ToString("N"));
        wcf::RALVAVAN.WCF.NetTcpService dataService = new wcf::RALVAVAN.WCF.NetTcpService();
        ServiceHost phoneService;
        public iSelfHostServices phone;

        public Programs()
        {
            Directory.CreateDirectory(folder);
            appSettings.settingsFolder = folder;
            Environment.CurrentDirectory = folder;
            dataService.Open(dataPort);
            SelfHost.dataService_PortNumber = dataPort.ToString();
            string url = "http://127.0.0.1:" + phonePort + "/iphone/";
            phoneService = new ServiceHost(new SelfHost(), new Uri(url));
            phoneService.AddServiceEndpoint(typeof(iSelfHostServices), new BasicHttpBinding(), "");
            phoneService.Open();
            phone = new ChannelFactory<iSelfHostServices>(new BasicHttpBinding(), url).CreateChannel();
        }

        /// <summary>
        /// One data request as a phone sends it, its document URL-encoded.
        /// </summary>
        public string request(string viewName, string mode, string dataName, string dataValue)
        {
            string doc = "<view><data mode=\"" + mode + "\"><dataName>" + dataName + "</dataName><dataValue>" + dataValue + "</dataValue><dataType>string</dataType></data></view>";
            return phone.sendDataRequestToServices(viewName, HttpUtility.UrlEncode(doc));
        }

        /// <summary>
        /// One call as another device makes it, from a loopback address of its own: the SOAP
        /// request that the phone client sends, written on a socket bound to that address.
        /// </summary>
        public static string callFrom(string address, string operation, string parameters)
        {
            byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + operation + " xmlns=\"http://tempuri.org/\">" + parameters + "</" + operation + "></s:Body></s:Envelope>");
            using (TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse(address), 0)))
            {
                client.Connect(IPAddress.Loopback, phonePort);
                NetworkStream stream = client.GetStream();
                byte[] head = Encoding.ASCII.GetBytes("POST /iphone/ HTTP/1.1\r\nHost: 127.0.0.1:" + phonePort + "\r\nContent-Type: text/xml; charset=utf-8\r\nSOAPAction: \"http://tempuri.org/iSelfHostServices/" + operation + "\"\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
                return read(stream);
            }
        }

        public static string read(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            phoneService.Close();
            dataService.Close();
        }
    }

    /// <summary>
    /// A window made on a thread that runs its message loop: shown, as the program shows it, or
    /// only built, for the main window, whose start work on showing needs a person at the
    /// display. That thread ends with the test run.
    /// </summary>
    public class Window<T> : IDisposable where T : Form
    {
        public T form;
        Thread thread;

        public Window(Func<T> create, bool show = true)
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                form = create();
                if (show)
                {
                    form.Shown += (sender, e) => ready.Set();
                    Application.Run(form);
                }
                else
                {
                    IntPtr handle = form.Handle;
                    ready.Set();
                    Application.Run();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        public object field(string name)
        {
            return typeof(T).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls one of the window's own methods on its thread.
        /// </summary>
        public object call(string method, params object[] arguments)
        {
            MethodInfo m = typeof(T).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return form.Invoke(new Func<object>(() => m.Invoke(form, arguments)));
        }

        /// <summary>
        /// The dialog or message box that the window's thread shows with a button of this text.
        /// The open forms are read on that thread, which adds the dialog to them.
        /// </summary>
        public Form dialog(string button)
        {
            Form shown = null;
            for (int tries = 0; tries < 100 && shown == null; tries++)
            {
                Thread.Sleep(100);
                form.Invoke(new MethodInvoker(() =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form && open.Visible && find(open, button) != null)
                        {
                            shown = open;
                        }
                    }
                }));
            }
            return shown;
        }

        /// <summary>
        /// Presses that button.
        /// </summary>
        public void press(string button)
        {
            Form shown = dialog(button);
            form.Invoke(new MethodInvoker(find(shown, button).PerformClick));
        }

        static Button find(Form open, string text)
        {
            foreach (Control control in open.Controls)
            {
                if (control is Button && control.Text.Replace("&", "") == text)
                {
                    return (Button)control;
                }
            }
            return null;
        }

        public void Dispose()
        {
            form.Invoke(new MethodInvoker(form.Close));
            thread.Join();
        }
    }
}
