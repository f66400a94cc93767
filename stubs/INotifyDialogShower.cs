// Stand-in for the maker's Common library, which can't be had; the calling product hands one in.
namespace Common.DravotoDialogs
{
    public interface INotifyDialogShower
    {
        void Show();
    }
}
