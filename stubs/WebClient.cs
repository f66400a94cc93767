// Stand-in for the maker's Common library, which can't be had: a plain HTTP GET.
using System;
using Common.Interfaces;

namespace Common
{
    public class WebClient : IWebClient
    {
        public string GetString(Uri url)
        {
            using (var client = new System.Net.WebClient())
            {
                return client.DownloadString(url);
            }
        }
    }
}
