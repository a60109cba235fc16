// Stand-in for the Windows service control manager, which this machine lacks: Mono's
// ServiceController throws NotImplementedException off Windows. Mono's net.tcp needs no
// port-sharing service, so a service is reported as running. Only the members that
// RALVAVAN.WCF/Library.cs calls are here.
namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        StartPending = 2,
        Running = 4
    }

    public class ServiceController : IDisposable
    {
        ServiceControllerStatus status = ServiceControllerStatus.Running;

        public ServiceController(string name)
        {
        }

        public ServiceControllerStatus Status
        {
            get
            {
                return status;
            }
        }

        public void Start()
        {
            status = ServiceControllerStatus.Running;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (status != desiredStatus)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
        }
    }
}
