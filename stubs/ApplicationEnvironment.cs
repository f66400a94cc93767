// Stand-in for the maker's Common library, which can't be had.
namespace Common.Tools
{
    public enum ApplicationEnvironment
    {
        Production,
        Staging
    }
}
