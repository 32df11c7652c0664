// Stand-in: replacement of the app framework's REST client contract.
using System.Threading;
using System.Threading.Tasks;

namespace Intersoft.Crosslight.RestClient
{
    public interface IRestClient
    {
        string BaseUrl { get; set; }

        ITypeResolver TypeResolver { get; set; }

        Task<RestResponse<T>> ExecuteAsync<T>(RestRequest request);

        Task<RestResponse<T>> ExecuteAsync<T>(RestRequest request, CancellationToken token);
    }
}
