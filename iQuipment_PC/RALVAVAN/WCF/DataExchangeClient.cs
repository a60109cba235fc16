using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RALVAVAN.WCF
{
    /// <summary>
    /// The net.tcp client of the Windows program's DataExchangeService.
    /// </summary>
    public partial class DataExchangeClient : ClientBase<DataExchangeServiceInterface>, DataExchangeServiceInterface
    {
        /// <summary>
        /// The caller supplies the binding and address. ClientBase opens the channel on the first
        /// call made through Channel.
        /// </summary>
        public DataExchangeClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Every method only forwards to the channel. A communication error faults the channel, and
        /// after that this client cannot be reused, so a new one is needed.
        /// </summary>
        public ServiceReference1.Listing getViewNameList()
        {
            return base.Channel.getViewNameList();
        }

        public ServiceReference1.Listing getDataNameList(string viewName)
        {
            return base.Channel.getDataNameList(viewName);
        }

        /// <summary>
        /// The result arrives as whatever type the service serialized, and the caller must cast it.
        /// </summary>
        public object getData(string clientIP, string viewName, string dataName)
        {
            return base.Channel.getData(clientIP, viewName, dataName);
        }

        public void clientBeginRequestData(string clientIP, string viewName)
        {
            base.Channel.clientBeginRequestData(clientIP, viewName);
        }

        public void clientEndRequestData(string clientIP, string viewName)
        {
            base.Channel.clientEndRequestData(clientIP, viewName);
        }

        public void clientSetData(string clientIP, string viewName, string dataName, object data)
        {
            base.Channel.clientSetData(clientIP, viewName, dataName, data);
        }

        public void clientDeleteData(string clientIP, string viewName, string dataName, object data)
        {
            base.Channel.clientDeleteData(clientIP, viewName, dataName, data);
        }

        public string clientCheckViewChange(string clientIP, string viewName)
        {
            return base.Channel.clientCheckViewChange(clientIP, viewName);
        }

        public void clientResetViewChange(string clientIP, string viewName)
        {
            base.Channel.clientResetViewChange(clientIP, viewName);
        }

        public string clientCheckAlertMessage(string clientIP, string viewName)
        {
            return base.Channel.clientCheckAlertMessage(clientIP, viewName);
        }

        public void clientResetAlertMessage(string clientIP, string viewName)
        {
            base.Channel.clientResetAlertMessage(clientIP, viewName);
        }

        public double Add(double n1, double n2)
        {
            return base.Channel.Add(n1, n2);
        }
    }
}
