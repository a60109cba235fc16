/*
 * Web HTTP contract for the self-hosted service, mapping each RestTemplate path to an operation.
 * Most operations return a Stream, which WCF writes out unformatted, so ResponseFormat has no
 * effect on them and the response body is whatever bytes the implementation produces.
 */
using System;
using System.IO;
using System.ServiceModel.Syndication;
using System.Xml;
using System.Runtime.Serialization.Json;


using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;

namespace RALVAVAN
{
    [ServiceContract]
    public interface iSelfHostServices
    {
        [OperationContract]
        [WebGet(UriTemplate = RestTemplate.hello_get)]
        System.IO.Stream hello_get();

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = RestTemplate.hello_post)]
        System.IO.Stream hello_post();

        /// <summary>
        /// Wrapped XML body: the request element is named after the operation and holds a
        /// helloString child.
        /// </summary>
        [WebInvoke(Method = "POST", UriTemplate = RestTemplate.hello_post2, 
                            RequestFormat = WebMessageFormat.Xml, ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [OperationContract]
        System.IO.Stream hello_post2(String helloString);

        /// <summary>
        /// Expects a JSON object such as {"helloString":"hi"}, because the body is wrapped.
        /// </summary>
        [WebInvoke(Method = "POST", UriTemplate = RestTemplate.hello_json, 
                    RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Wrapped)]
        [OperationContract]
        System.IO.Stream hello_Json(string helloString);

        [WebGet(UriTemplate = RestTemplate.hello_http)]
        [OperationContract]
        System.IO.Stream hello_Http();

        [OperationContract]
        [WebGet(UriTemplate = RestTemplate.registrationPage)]
        System.IO.Stream GetRegistrationPage();

        [WebGet(UriTemplate = RestTemplate.xmlPage)]
        [OperationContract]
        System.IO.Stream GetXmlPage(string pageName);

        /// <summary>
        /// WrappedRequest reads viewName and dataDocString as children of one wrapper element,
        /// while the returned string is written unwrapped as XML.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = RestTemplate.sendDataRequestToServices, RequestFormat = WebMessageFormat.Xml, ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string sendDataRequestToServices(String viewName, String dataDocString);
    }

}
