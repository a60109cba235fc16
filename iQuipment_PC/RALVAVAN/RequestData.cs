/*
 * Data contract wrapping an XmlDocument under the contract name ReqestData.
 */
using System.Runtime.Serialization;
using System.Xml;

namespace RALVAVAN
{
    [DataContract(Name = "ReqestData")]
    public class RequestData
    {
        [DataMember]
        public XmlDocument doc { get; set; }
    }

   
}
