// Stand-in: replacement of the app framework's REST client (JSON over one shared HttpClient).
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Intersoft.Crosslight.RestClient
{
    public class JsonRestClient : IRestClient
    {
        private static readonly HttpClient SharedClient = new HttpClient();

        public string BaseUrl { get; set; }

        public ITypeResolver TypeResolver { get; set; }

        public Task<RestResponse<T>> ExecuteAsync<T>(RestRequest request)
        {
            return ExecuteAsync<T>(request, CancellationToken.None);
        }

        public async Task<RestResponse<T>> ExecuteAsync<T>(RestRequest request, CancellationToken token)
        {
            using (HttpRequestMessage message = new HttpRequestMessage(ToHttpMethod(request.Method), BaseUrl))
            {
                if (request.Body != null)
                {
                    message.Content = new StringContent(SimpleJson.SerializeObject(request.Body), Encoding.UTF8, "application/json");
                }

                using (HttpResponseMessage answer = await SharedClient.SendAsync(message, token).ConfigureAwait(false))
                {
                    string text = await answer.Content.ReadAsStringAsync(token).ConfigureAwait(false);
                    return new RestResponse<T> { Data = SimpleJson.DeserializeObject<T>(text) };
                }
            }
        }

        private static System.Net.Http.HttpMethod ToHttpMethod(HttpMethod method)
        {
            switch (method)
            {
                case HttpMethod.Post:
                    return System.Net.Http.HttpMethod.Post;
                case HttpMethod.Put:
                    return System.Net.Http.HttpMethod.Put;
                case HttpMethod.Delete:
                    return System.Net.Http.HttpMethod.Delete;
                default:
                    return System.Net.Http.HttpMethod.Get;
            }
        }
    }
}
