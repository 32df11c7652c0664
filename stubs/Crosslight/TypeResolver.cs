// Stand-in: replacement of the app framework's REST type-resolver contract and its entity resolver.
namespace Intersoft.Crosslight.RestClient
{
    public interface ITypeResolver
    {
    }

    public class EntityTypeResolver : ITypeResolver
    {
    }
}
