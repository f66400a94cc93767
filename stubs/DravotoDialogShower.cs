// Stand-in for the maker's dialog windows, which can't be had: writes the dialog to standard output.
using System;

namespace Common.DravotoDialogs
{
    public class DravotoDialogShower : IDravotoDialogShower
    {
        public void Show(string title, string text)
        {
            Console.WriteLine("[{0}] {1}", title, text);
        }
    }
}
