namespace RALVAVAN.WCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://RALVAVAN.WCF", ConfigurationName="RALVAVAN.WCF.DataExchangeServiceInterface")]
    public interface DataExchangeServiceInterface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/getViewNameList", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/getViewNameListResponse")]
        ServiceReference1.Listing getViewNameList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/getDataNameList", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/getDataNameListResponse")]
        ServiceReference1.Listing getDataNameList(string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/getData", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/getDataResponse")]
        object getData(string clientIP, string viewName, string dataName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientBeginRequestData", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientBeginRequestDataResponse")]
        void clientBeginRequestData(string clientIP, string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientEndRequestData", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientEndRequestDataResponse")]
        void clientEndRequestData(string clientIP, string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientSetData", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientSetDataResponse")]
        void clientSetData(string clientIP, string viewName, string dataName, object data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientDeleteData", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientDeleteDataResponse")]
        void clientDeleteData(string clientIP, string viewName, string dataName, object data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientCheckViewChange", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientCheckViewChangeResponse")]
        string clientCheckViewChange(string clientIP, string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientResetViewChange", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientResetViewChangeResponse")]
        void clientResetViewChange(string clientIP, string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientCheckAlertMessage", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientCheckAlertMessageResponse")]
        string clientCheckAlertMessage(string clientIP, string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientResetAlertMessage", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/clientResetAlertMessageResponse")]
        void clientResetAlertMessage(string clientIP, string viewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RALVAVAN.WCF/DataExchangeServiceInterface/Add", ReplyAction="http://RALVAVAN.WCF/DataExchangeServiceInterface/AddResponse")]
        double Add(double n1, double n2);
    }
}
