/*
 * Drives the super sale pack screens: a container view model that switches between an offer view
 * and an enter-key view, plus a payment shopping cart. InitializeViewModels must run exactly once,
 * before any other public member; it builds the view models through the factory and routes their
 * events to the offer and enter-key result handlers. The Show methods switch the container's
 * content and navigate to it only when it is not already shown. _containerViewVisible records this
 * and is cleared by a close click or CloseEnterKey.
 */
using System;
using Common.DravotoDialogs;
using Common.Services;
using Monetization.Packs;
using Monetization.Payments;
using Monetization.ResultHandlers;
using Monetization.ViewModels;

namespace Monetization.Services.SuperSale
{
    public class FvcSuperSalePackUiService : IFvcSuperSalePackUiService, ISuperSalePackUiServiceSpy
    {
        private readonly ISuperSalePackViewModelsFactory _superSalePackViewModelsFactory;
        private readonly INavigator _navigator;
        private readonly INotifyDialogShower _notifyDialogShower;
        /// <summary>
        /// True after the container has been navigated to and until it is closed; it keeps repeated
        /// Show calls from navigating again.
        /// </summary>
        private bool _containerViewVisible;
        private bool _isInitialized;

        public ISuperSalePackStateViewModel ContainerViewModel { get; private set; }
        public IShoppingCartViewModel ShoppingCartViewModel { get; private set; }

        public FvcSuperSalePackUiService(ISuperSalePackViewModelsFactory superSalePackViewModelsFactory, INavigator navigator, INotifyDialogShower notifyDialogShower)
        {
            _superSalePackViewModelsFactory = superSalePackViewModelsFactory;
            _navigator = navigator;
            _notifyDialogShower = notifyDialogShower;
        }

        public void InitializeViewModels(IOfferResultHandler offerHandler, IEnterKeyResultHandler enterKeyHandler)
        {
            // A second call is rejected rather than building new view models and adding duplicate
            // handlers.
            if (_isInitialized)
            {
                throw new InvalidOperationException("Already initialized");
            }

            _isInitialized = true;

            ContainerViewModel = _superSalePackViewModelsFactory.CreatePackContainerViewModel();
            InitializeOfferViewModel(offerHandler);
            InitializeEnterKeyViewModel(enterKeyHandler);

            // Multicast handlers run in subscription order, so the offer handler's HandleClose
            // runs before the visibility flag is cleared.
            ContainerViewModel.OnCloseClicked += offerHandler.HandleClose;
            ContainerViewModel.OnCloseClicked += () => _containerViewVisible = false;
        }

        /// <summary>
        /// Each call stores the given cart and adds a fresh set of handlers to it. Calling this
        /// twice with the same cart makes every event reach the Stripe handler twice.
        /// </summary>
        public void ShowStripeShoppingCart(IShoppingCartViewModel shoppingCartViewModel,
            IStripeShoppingCartHandler stripeShoppingCartHandler)
        {
            EnsureInitialized();
            ShoppingCartViewModel = shoppingCartViewModel;

            shoppingCartViewModel.OnPayButtonClicked += (sender, args) =>
                stripeShoppingCartHandler.HandlePayWithStripeButtonClicked(args.PaymentInfo);

            shoppingCartViewModel.ClosePressed += stripeShoppingCartHandler.HandleClose;

            shoppingCartViewModel.OnPayWithPayPalButtonClicked += (sender, args) =>
                stripeShoppingCartHandler.HandlePayWithPayPalButtonClicked(args.Offer);

            shoppingCartViewModel.PaymentProcessSuccessful += 
                (sender, args) => stripeShoppingCartHandler.HandlePaymentProcessSuccessful(args.PaymentInfo, args.LicenseKey);

            shoppingCartViewModel.CardPreCheckFail += stripeShoppingCartHandler.HandleCardPreCheckFail;
            shoppingCartViewModel.PaymentProcessFail += stripeShoppingCartHandler.HandlePaymentProcessFail;
            shoppingCartViewModel.PayPalTabOpened += (sender, args) => stripeShoppingCartHandler.HandlePayPalTabOpened(args.PaymentInfo);
            shoppingCartViewModel.PayPalTabClosed += stripeShoppingCartHandler.HandlePayPalTabClosed;

            _navigator.NavigateTo(shoppingCartViewModel);
        }

        /// <summary>
        /// Only closes the view: ShoppingCartViewModel keeps its reference and the cart keeps its
        /// subscriptions.
        /// </summary>
        public void CloseStripeShoppingCart(IShoppingCartViewModel shoppingCartViewModel)
        {
            EnsureInitialized();
            _navigator.CloseByInstance(shoppingCartViewModel);
        }

        public void ApplyKeyValidationResult(Common.Tools.KeyValidationResult keyValidationResult)
        {
            EnsureInitialized();

            var enterKeyViewModel = ContainerViewModel.EnterKeyViewModel;

            // Key must be non-null here. It is assigned only when it differs, so a matching key
            // does not pass through the setter and its change notification. The validation result
            // is always replaced.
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
        /// The finally block re-enables key input even when the action throws, so the exception
        /// reaches the caller with input restored.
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

        /// <summary>
        /// Replaces the enter-key view model with a new one whose only handler closes the screen on
        /// accept. The handlers from InitializeEnterKeyViewModel stay on the old instance. The
        /// handlers attached there read ContainerViewModel.EnterKeyViewModel when they fire, so
        /// they will see the new view model's Key.
        /// </summary>
        public void ShowEnterKeyInstalled(string key)
        {
            EnsureInitialized();

            ContainerViewModel.EnterKeyViewModel = _superSalePackViewModelsFactory.CreateEnterKeyViewModel();
            ContainerViewModel.EnterKeyViewModel.OnAcceptButtonClicked += (s) => CloseEnterKey();

            try
            {
                ContainerViewModel.EnterKeyViewModel.IsVisible = true;
                ContainerViewModel.EnterKeyViewModel.Key = key;
            }
            finally
            {
                // IsVisible is reset to false even if setting Key throws.
                ContainerViewModel.EnterKeyViewModel.IsVisible = false;
            }

            ContainerViewModel.EnterKeyViewModel.IsEnterKeyFieldDisabled = true;
            // Key was assigned to key just above, so the Equals check inside finds no difference
            // and only KeyValidationResult is set.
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
            // Forwards only changes of the Key property. The key is read from the container when
            // the event fires, not from a captured instance.
            ContainerViewModel.EnterKeyViewModel.PropertyChanged += (o, args) =>
            {
                if (args.PropertyName == nameof(ContainerViewModel.EnterKeyViewModel.Key))
                {
                    enterKeyHandler.HandleKeyChanged(ContainerViewModel.EnterKeyViewModel.Key);
                }
            };
            ContainerViewModel.EnterKeyViewModel.OnGetKeyLinkClicked += (o, args) => { enterKeyHandler.HandleGetKeyLink(); };
            ContainerViewModel.EnterKeyViewModel.OnReactivateKeyClicked += (o, args) => { enterKeyHandler.HandleReactivateKeyLink(ContainerViewModel.EnterKeyViewModel.Key); };
            // Both this event and OnAcceptButtonClicked lead to HandleEnteredKeyAccept; this one
            // passes the current Key.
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
        /// The first Show after init or a close navigates; later Shows only switch content inside
        /// the already shown container.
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
