// Stand-in: replacement of the app framework's REST request, HTTP method and request-format types.
namespace Intersoft.Crosslight.RestClient
{
    public enum HttpMethod
    {
        Get,
        Post,
        Put,
        Delete
    }

    public enum RequestDataFormat
    {
        Json
    }

    public class RestRequest
    {
        public RestRequest(HttpMethod method)
        {
            Method = method;
            RequestFormat = RequestDataFormat.Json;
        }

        internal HttpMethod Method { get; private set; }

        internal object Body { get; private set; }

        public RequestDataFormat RequestFormat { get; set; }

        public void AddBody(object body)
        {
            Body = body;
        }
    }
}
