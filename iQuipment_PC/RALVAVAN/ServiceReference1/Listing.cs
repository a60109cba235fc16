using System.Runtime.Serialization;

namespace RALVAVAN.ServiceReference1
{
    /// <summary>
    /// The client side of the service's Listing: the same contract, its items read as an array.
    /// </summary>
    [DataContract(Name = "Listing", Namespace = "http://RALVAVAN.WCF")]
    public class Listing
    {
        [DataMember]
        public string[] items;
    }
}
