// Stand-in: replacement of the app framework's typed REST response.
namespace Intersoft.Crosslight.RestClient
{
    public class RestResponse<T>
    {
        public T Data { get; set; }
    }
}
