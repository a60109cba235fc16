/*
 * Declares the WCF contract that clients call over the network. Clients can list views and their
 * data names, bracket a request round with begin and end calls, read, write and delete their own
 * values, and poll and clear pending view changes and alerts. Each clientIP argument selects that
 * caller's own copy of the data.
 */
using System.ServiceModel;


namespace RALVAVAN.WCF
{
    [ServiceContract(Namespace ="http://RALVAVAN.WCF")]
    public interface DataExchangeServiceInterface
    {
        [OperationContract]
        Listing getViewNameList();

        [OperationContract]
        Listing getDataNameList(string viewName);

        [OperationContract]
        void clientBeginRequestData(string clientIP, string viewName);

        [OperationContract]
        void clientEndRequestData(string clientIP, string viewName);

        [OperationContract]
        object getData(string clientIP, string viewName, string dataName);

        [OperationContract]
        void clientSetData(string clientIP, string viewName, string dataName, object data);

        [OperationContract]
        void clientDeleteData(string clientIP, string viewName, string dataName, object data);

        [OperationContract]
        string clientCheckViewChange(string clientIP, string viewName);

        [OperationContract]
        void clientResetViewChange(string clientIP, string viewName);

        [OperationContract]
        string clientCheckAlertMessage(string clientIP, string viewName);

        [OperationContract]
        void clientResetAlertMessage(string clientIP, string viewName);

        /// <summary>
        /// Plain arithmetic operation; DataExchangeService.Add serves it without touching the data
        /// store.
        /// </summary>
        [OperationContract]
        double Add(double n1, double n2);





    }


}
