extern alias wcf;
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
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

        public void Dispose()
        {
            form.Invoke(new MethodInvoker(form.Close));
            thread.Join();
        }
    }
}
