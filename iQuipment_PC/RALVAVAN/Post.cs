using System.Runtime.Serialization;

namespace RALVAVAN
{
    [DataContract]
    public class Post
    {
    }
}
