// Stand-in for the maker's Analytics library, which can't be had; the calling product hands one in.
namespace Analytics
{
    public interface IAnalytics
    {
        void TrackEvent(string category, string action);
    }
}
