using System.Runtime.Serialization;
using System.Xml;

namespace RALVAVAN
{
    [DataContract]
    public class ReqestData
    {
        /// <summary>
        /// Serialized under the element name doc, so renaming the property changes the contract.
        /// </summary>
        [DataMember]
        public XmlDocument doc { get; set; }
    }

   
}
