/*
 * Route templates for the self-hosted REST contract and manifest names of embedded resources. The
 * templates are compile-time constants so WebGet and WebInvoke attributes can take them;
 * {pageName} binds a path segment to the operation parameter of that name.
 */
namespace RALVAVAN
{
    public static class RestTemplate
    {
        public const string hello_post = "/hello/post";
        public const string hello_post2 = "/hello/post2";
        public const string hello_get = "/hello/get";
        public const string hello_json = "/hello/json/";
        public const string hello_http = "/hello/";

        public const string indexPage = "/";
        public const string registrationPage = "/xml/registration.xml";
        public const string xmlPage = "/xml/{pageName}";
        
        public const string sendDataRequestToServices = "/dataRequest";
    }

    public static class UriEmbeddedResources
    {
        public const string indexPage = "RALVAVAN.index.htm";
        public const string helloPage = "RALVAVAN.hello.htm";
        public const string registrationPage = "RALVAVAN.Registration.xml"; // this is an example of a xml file
    }
}
