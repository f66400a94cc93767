// Stand-in for the maker's Common library, which can't be had.
namespace Common.DravotoDialogs
{
    public interface IDravotoDialogShower
    {
        void Show(string title, string text);
    }
}
