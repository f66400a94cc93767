// Stand-in for the maker's Common library, which can't be had.
namespace Common.Tools.HashCalculators
{
    public interface IHashCalculator
    {
        string CalculateHash();
    }
}
