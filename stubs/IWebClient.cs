// Stand-in for the maker's Common library, which can't be had: the web client the reactivation API calls.
using System;

namespace Common.Interfaces
{
    public interface IWebClient
    {
        string GetString(Uri url);
    }
}
