// Stand-in for the maker's Common library, which can't be had: tells which environment the product runs in.
namespace Common.Tools
{
    public interface IEnvironmentProvider
    {
        ApplicationEnvironment GetEnvironment();
    }
}
