// Stand-in for the maker's Common library, which can't be had; the calling product hands one in.
namespace Common.Services
{
    public interface INavigator
    {
        void NavigateTo(object viewModel);
        void CloseByInstance(object viewModel);
    }
}
