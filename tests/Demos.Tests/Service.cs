using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using RALVAVAN.WCF;
using Xunit;

namespace Demos.Tests
{
    /// <summary>
    /// The service keeps static values and events, so every test that uses it runs in this
    /// one collection, never at the same time as another.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<Service>
    {
    }

    /// <summary>
    /// The real service on a port of the tests' own, and one phone-side client of it.
    /// </summary>
    public class Service : IDisposable
    {
        public const int port = 18001;
        NetTcpService host = new NetTcpService();
        public DataExchangeServiceInterface phone;

        public Service()
        {
            host.Open(port);
            phone = connect(port);
        }

        /// <summary>
        /// NetTcpBinding(SecurityMode.Transport) defaults to what NetTcpService sets: Windows
        /// credentials, EncryptAndSign.
        /// </summary>
        public static DataExchangeServiceInterface connect(int port)
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.Transport);
            return new ChannelFactory<DataExchangeServiceInterface>(binding, "net.tcp://127.0.0.1:" + port + "/iphone/").CreateChannel();
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    /// <summary>
    /// Forgets every view and device, as a program that has just started.
    /// </summary>
    public abstract class ServiceState : DataExchangeService
    {
        public static void reset()
        {
            viewDict_multiuser.Clear();
            ConnectingIPs.Clear();
        }
    }

    /// <summary>
    /// A demo's Form1 made on a thread that runs its message loop, as Program.Main does.
    /// </summary>
    public class Window<T> : IDisposable where T : Form, new()
    {
        public T form;
        Thread thread;

        public Window()
        {
            ServiceState.reset();
            ManualResetEvent shown = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                form = new T();
                form.Shown += (sender, e) => shown.Set();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }

        public string text(string control)
        {
            Control c = (Control)typeof(T).GetField(control, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return (string)form.Invoke(new Func<string>(() => c.Text));
        }

        /// <summary>
        /// Closes the window and takes its handlers off the service's static events, so the
        /// next demo's window hears the phone alone.
        /// </summary>
        public void Dispose()
        {
            form.Invoke(new MethodInvoker(form.Close));
            thread.Join();
            foreach (FieldInfo f in typeof(DataExchangeService).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                Delegate d = f.GetValue(null) as Delegate;
                if (d != null)
                {
                    foreach (Delegate h in d.GetInvocationList())
                    {
                        if (h.Target == form)
                        {
                            d = Delegate.Remove(d, h);
                        }
                    }
                    f.SetValue(null, d);
                }
            }
        }
    }
}
