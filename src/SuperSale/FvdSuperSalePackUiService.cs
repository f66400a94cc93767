/*
 * Same super sale pack flow as the card-payment variant, without a shopping cart.
 * InitializeViewModels must be called once before anything else. It creates the container plus
 * offer and enter-key view models from the factory and subscribes the result handlers to them.
 * Show methods switch the container content and navigate only while the container is not shown. A
 * close click or CloseEnterKey clears that flag, so the next Show navigates again.
 */
using System;
using Common.DravotoDialogs;
using Common.Services;
using Monetization.ResultHandlers;
using Monetization.ViewModels;

namespace Monetization.Services.SuperSale
{
    public class FvdSuperSalePackUiService : IFvdSuperSalePackUiService, ISuperSalePackUiServiceSpy
    {
        private readonly ISuperSalePackViewModelsFactory _superSalePackViewModelsFactory;
        private readonly INavigator _navigator;
        private readonly INotifyDialogShower _notifyDialogShower;
        private bool _containerViewVisible;
        private bool _isInitialized;

        public ISuperSalePackStateViewModel ContainerViewModel { get; private set; }
        /// <summary>
        /// This variant has no cart, so reading the property always throws NotSupportedException.
        /// </summary>
        public IShoppingCartViewModel ShoppingCartViewModel { get { throw new NotSupportedException(); } }

        public FvdSuperSalePackUiService(ISuperSalePackViewModelsFactory superSalePackViewModelsFactory, INavigator navigator, INotifyDialogShower notifyDialogShower)
        {
            _superSalePackViewModelsFactory = superSalePackViewModelsFactory;
            _navigator = navigator;
            _notifyDialogShower = notifyDialogShower;
        }

        public void InitializeViewModels(IOfferResultHandler offerHandler, IEnterKeyResultHandler enterKeyHandler)
        {
            // Repeat initialization throws so that no second set of view models or duplicate
            // subscriptions appears.
            if (_isInitialized)
            {
                throw new InvalidOperationException("Already initialized");
            }

            _isInitialized = true;

            ContainerViewModel = _superSalePackViewModelsFactory.CreatePackContainerViewModel();
            InitializeOfferViewModel(offerHandler);
            InitializeEnterKeyViewModel(enterKeyHandler);

            ContainerViewModel.OnCloseClicked += offerHandler.HandleClose;
            // Subscribed after the offer handler's HandleClose, so it runs after it when close is
            // clicked.
            ContainerViewModel.OnCloseClicked += () => _containerViewVisible = false;
        }

        public void ApplyKeyValidationResult(Common.Tools.KeyValidationResult keyValidationResult)
        {
            EnsureInitialized();

            var enterKeyViewModel = ContainerViewModel.EnterKeyViewModel;

            // A null Key on the view model throws here. Setting Key only on a mismatch avoids a
            // redundant assignment and its change notification. KeyValidationResult is always
            // overwritten.
            if (!enterKeyViewModel.Key.Equals(keyValidationResult.Key))
            {
                enterKeyViewModel.Key = keyValidationResult.Key;
            }
            enterKeyViewModel.KeyValidationResult = keyValidationResult;
        }

        public void CloseEnterKey()
        {
            EnsureInitialized();
            _navigator.CloseByInstance(ContainerViewModel);
            _containerViewVisible = false;
        }

        private void SetUserInputState(bool isEnabled)
        {
            EnsureInitialized();
            ContainerViewModel.EnterKeyViewModel.AllowPressKey = isEnabled;
        }

        /// <summary>
        /// If the view models are not initialized, this throws before the action runs. Otherwise
        /// input is turned back on in finally, whatever the action does.
        /// </summary>
        public void ExecuteInDisabledKeyEnterContext(Action action)
        {
            SetUserInputState(false);
            try
            {
                action.Invoke();
            }
            finally
            {
                SetUserInputState(true);
            }
        }

        public void ShowEnterKey()
        {
            EnsureInitialized();

            ContainerViewModel.SwitchTo(ContainerViewModel.EnterKeyViewModel);
            EnsureContainerViewVisible();
        }

        public void ShowEnterKeyInstalled(string key)
        {
            EnsureInitialized();

            // The fresh view model gets only a close-on-accept handler. Key changes, link clicks
            // and the enter-key button on it reach no result handler.
            ContainerViewModel.EnterKeyViewModel = _superSalePackViewModelsFactory.CreateEnterKeyViewModel();
            ContainerViewModel.EnterKeyViewModel.OnAcceptButtonClicked += (s) => CloseEnterKey();

            try
            {
                ContainerViewModel.EnterKeyViewModel.IsVisible = true;
                ContainerViewModel.EnterKeyViewModel.Key = key;
            }
            finally
            {
                ContainerViewModel.EnterKeyViewModel.IsVisible = false;
            }

            ContainerViewModel.EnterKeyViewModel.IsEnterKeyFieldDisabled = true;
            // The key was just assigned above, so this call only stores the validation result.
            ApplyKeyValidationResult(new Common.Tools.KeyValidationResult(true, false, key, false, false, false));
            
            ContainerViewModel.SwitchTo(ContainerViewModel.EnterKeyViewModel);
            EnsureContainerViewVisible();
        }

        public void ShowOffer()
        {
            EnsureInitialized();

            ContainerViewModel.SwitchTo(ContainerViewModel.OfferViewModel);
            EnsureContainerViewVisible();
        }

        public void ShowSuccessDialog()
        {
            EnsureInitialized();
            _notifyDialogShower.Show();
        }

        private void EnsureInitialized()
        {
            if (!_isInitialized)
            {
                throw new InvalidOperationException("Not initialized");
            }
        }

        private void InitializeOfferViewModel(IOfferResultHandler offerHandler)
        {
            ContainerViewModel.OfferViewModel = _superSalePackViewModelsFactory.CreateOfferViewModel();

            ContainerViewModel.OfferViewModel.OnAlreadyHaveKeyButtonClicked += offerHandler.HandleAlreadyHaveKey;
            ContainerViewModel.OfferViewModel.OnPayPalButtonClicked += offerHandler.HandlePayWithPayPal;
            ContainerViewModel.OfferViewModel.OnPayWithCardButtonClicked += offerHandler.HandlePayWithCard;
        }

        private void InitializeEnterKeyViewModel(IEnterKeyResultHandler enterKeyHandler)
        {
            ContainerViewModel.EnterKeyViewModel = _superSalePackViewModelsFactory.CreateEnterKeyViewModel();

            ContainerViewModel.EnterKeyViewModel.OnAcceptButtonClicked += enterKeyHandler.HandleEnteredKeyAccept;
            // The key is read through ContainerViewModel at event time, so after a replacement it
            // refers to the current enter-key view model.
            ContainerViewModel.EnterKeyViewModel.PropertyChanged += (o, args) =>
            {
                if (args.PropertyName == nameof(ContainerViewModel.EnterKeyViewModel.Key))
                {
                    enterKeyHandler.HandleKeyChanged(ContainerViewModel.EnterKeyViewModel.Key);
                }
            };
            ContainerViewModel.EnterKeyViewModel.OnGetKeyLinkClicked += (o, args) => { enterKeyHandler.HandleGetKeyLink(); };
            ContainerViewModel.EnterKeyViewModel.OnReactivateKeyClicked += (o, args) => { enterKeyHandler.HandleReactivateKeyLink(ContainerViewModel.EnterKeyViewModel.Key); };
            ContainerViewModel.EnterKeyViewModel.OnEnterKeyButtonClicked += (o, args) =>
            {
                enterKeyHandler.HandleEnteredKeyAccept(ContainerViewModel.EnterKeyViewModel.Key);
            };
            ContainerViewModel.EnterKeyViewModel.OnGetFreeKeyClicked += (o, args) =>
            {
                enterKeyHandler.HandleGetFreeKeyLink(ContainerViewModel.EnterKeyViewModel.Key);
            };
        }

        /// <summary>
        /// Navigation happens once per shown period; the flag is set before NavigateTo.
        /// </summary>
        private void EnsureContainerViewVisible()
        {
            if (!_containerViewVisible)
            {
                _containerViewVisible = true;
                _navigator.NavigateTo(ContainerViewModel);
            }
        }
    }
}
