/*
 * Container view model: SwitchTo sets CurrentViewModel and notifies the view, and the close button
 * raises OnCloseClicked.
 */
using System;
using System.ComponentModel;
using Monetization.Services.TextProviders.PackForms;

namespace Monetization.ViewModels
{
    /// <summary>
    /// The container of the sale pack screens: shows either the offer or key entry.
    /// </summary>
    public class SuperSalePackStateViewModel : ISuperSalePackStateViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until the first SwitchTo.
        /// </summary>
        private object _currentViewModel;

        public event Action OnCloseClicked;
        public event PropertyChangedEventHandler PropertyChanged;

        public IPackFormsTextProvider PackFormsTextProvider { get; }
        /// <summary>
        /// Plain auto-properties: replacing either one raises no PropertyChanged and does not
        /// change CurrentViewModel.
        /// </summary>
        public ISingleOfferViewModel OfferViewModel { get; set; }
        public IEnterKeyViewModel EnterKeyViewModel { get; set; }

        public object CurrentViewModel
        {
            get { return _currentViewModel; }
            private set
            {
                _currentViewModel = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentViewModel)));
            }
        }

        public SuperSalePackStateViewModel(IPackFormsTextProvider packFormsTextProvider)
        {
            PackFormsTextProvider = packFormsTextProvider;
        }

        /// <summary>
        /// Accepts any object, including null or one that is neither child, and the view is
        /// notified on every call.
        /// </summary>
        public void SwitchTo(object viewModel)
        {
            CurrentViewModel = viewModel;
        }

        public void ClickClose()
        {
            OnCloseClicked?.Invoke();
        }
    }
}
