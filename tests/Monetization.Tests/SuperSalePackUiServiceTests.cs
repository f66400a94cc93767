/*
 * Runs the same super-sale scenarios against both the FVC and FVD UI services, building each one
 * from a view-models factory and a single recording fake that fills every collaborator role. Each
 * test drives the service, or the view models it exposes, and then checks the ordered call names
 * and arguments the fake recorded. Initialization must come before any screen call, and may happen
 * only once. The FVD-only test checks that the shopping cart is missing there, while the FVC-only
 * tests cover key validation and the Stripe cart.
 */
using System;
using System.Globalization;
using Common.Tools;
using Monetization.Model.FVC;
using Monetization.Packs;
using Monetization.Payments;
using Monetization.Services.SuperSale;
using Monetization.Tests.Fakes;
using Monetization.ViewModels;
using Xunit;

namespace Monetization.Tests
{
    public class SuperSalePackUiServiceTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts with an empty
        /// Calls and Arguments record.
        /// </summary>
        private readonly CallingProduct _product = new CallingProduct();

        /// <summary>
        /// Both services have the same screens; dynamic lets one test run through either.
        /// </summary>
        private dynamic CreateService(bool isFvc)
        {
            var factory = new SuperSalePackViewModelsFactory(null, null, new FakeOffer(), null, new SuperSalePacksSetModel(), CultureInfo.InvariantCulture, false);
            // The two branches have unrelated types, so the cast to object gives the conditional a
            // type before it is returned as dynamic.
            return isFvc
                ? (object)new FvcSuperSalePackUiService(factory, _product, _product)
                : new FvdSuperSalePackUiService(factory, _product, _product);
        }

        private dynamic CreateInitializedService(bool isFvc)
        {
            var service = CreateService(isFvc);
            // The same fake is passed in both roles, so handler calls from the view models land in
            // the one record the tests assert on.
            service.InitializeViewModels(_product, _product);
            return service;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ShowOffer_NavigatesOnceUntilClosed_AndOfferButtonsReachHandler(bool isFvc)
        {
            var service = CreateInitializedService(isFvc);
            ISuperSalePackStateViewModel container = service.ContainerViewModel;

            service.ShowOffer();
            // The second call, made while the offer is already shown, must not navigate again;
            // only one NavigateTo appears before the close.
            service.ShowOffer();
            container.OfferViewModel.ClickAlreadyHaveKeyButton();
            container.OfferViewModel.ClickPayPalButton();
            container.OfferViewModel.ClickPayWithCardButton();
            container.ClickClose();
            // After ClickClose, showing the offer navigates again, which gives the second
            // NavigateTo in the expected list.
            service.ShowOffer();

            Assert.Same(container.OfferViewModel, container.CurrentViewModel);
            Assert.Equal(new[] { "NavigateTo", "HandleAlreadyHaveKey", "HandlePayWithPayPal", "HandlePayWithCard", "HandleClose", "NavigateTo" }, _product.Calls);
            // Only the two navigations record an argument, the container, so the button handlers
            // add no entries here.
            Assert.Equal(new object[] { container, container }, _product.Arguments);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EveryCall_ThrowsBeforeInitialization_AndInitializationThrowsTheSecondTime(bool isFvc)
        {
            var service = CreateService(isFvc);
            var ranAction = false;

            // Every screen call throws InvalidOperationException before initialization, and the
            // wrapped action never runs.
            Assert.Throws<InvalidOperationException>(() => { service.ShowOffer(); });
            Assert.Throws<InvalidOperationException>(() => { service.ShowEnterKey(); });
            Assert.Throws<InvalidOperationException>(() => { service.ShowSuccessDialog(); });
            Assert.Throws<InvalidOperationException>(() => { service.ExecuteInDisabledKeyEnterContext((Action)(() => ranAction = true)); });
            service.InitializeViewModels(_product, _product);
            Assert.Throws<InvalidOperationException>(() => { service.InitializeViewModels(_product, _product); });
            Assert.False(ranAction);
            Assert.Empty(_product.Calls);
        }

        [Fact]
        public void FvdService_HasNoShoppingCart()
        {
            var service = CreateInitializedService(false);

            // The lambda returns the property value, so the getter runs and must throw.
            Assert.Throws<NotSupportedException>(() => service.ShoppingCartViewModel);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void KeyEntry_ReachesEnterKeyHandler(bool isFvc)
        {
            var service = CreateInitializedService(isFvc);
            ISuperSalePackStateViewModel container = service.ContainerViewModel;
            var enterKey = container.EnterKeyViewModel;

            service.ShowEnterKey();
            // Setting Key alone reports HandleKeyChanged with the new key.
            enterKey.Key = "AB-12";
            enterKey.ClickAcceptButton();
            // The enter-key button reaches the same accept handler as the accept button, so the
            // key shows up twice in a row.
            enterKey.ClickEnterKeyButton();
            enterKey.ClickGetKeyLink();
            enterKey.ClickReactivateKey();
            enterKey.ClickGetFreeKey();
            service.CloseEnterKey();
            service.ShowEnterKey();

            Assert.Same(enterKey, container.CurrentViewModel);
            Assert.Equal(new[]
            {
                "NavigateTo", "HandleKeyChanged AB-12", "HandleEnteredKeyAccept AB-12", "HandleEnteredKeyAccept AB-12", "HandleGetKeyLink",
                "HandleReactivateKeyLink AB-12", "HandleGetFreeKeyLink AB-12", "CloseByInstance", "NavigateTo"
            }, _product.Calls);
        }

        [Fact]
        public void ApplyKeyValidationResult_SetsKeyOnlyWhenItDiffers()
        {
            var service = CreateInitializedService(true);
            IEnterKeyViewModel enterKey = service.ContainerViewModel.EnterKeyViewModel;
            enterKey.Key = "AB-12";
            // sameKey carries the key already entered, so applying it stores the result without
            // setting Key and without a second HandleKeyChanged.
            var sameKey = new KeyValidationResult(false, true, "AB-12", false, false, false);
            var otherKey = new KeyValidationResult(true, false, "CD-34", false, false, false);

            service.ApplyKeyValidationResult(sameKey);
            Assert.Same(sameKey, enterKey.KeyValidationResult);
            // CD-34 differs from AB-12, so Key is replaced and HandleKeyChanged CD-34 is recorded.
            service.ApplyKeyValidationResult(otherKey);

            Assert.Same(otherKey, enterKey.KeyValidationResult);
            Assert.Equal(new[] { "HandleKeyChanged AB-12", "HandleKeyChanged CD-34" }, _product.Calls);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ExecuteInDisabledKeyEnterContext_IgnoresAcceptDuringAction_AndEnablesInputAfterThrow(bool isFvc)
        {
            var service = CreateInitializedService(isFvc);
            IEnterKeyViewModel enterKey = service.ContainerViewModel.EnterKeyViewModel;

            Action action = () =>
            {
                // While the action runs, key input is disabled and both accept clicks are dropped,
                // so nothing is recorded.
                Assert.False(enterKey.AllowPressKey);
                enterKey.ClickAcceptButton();
                enterKey.ClickEnterKeyButton();
                throw new TimeoutException();
            };

            Assert.Throws<TimeoutException>(() => { service.ExecuteInDisabledKeyEnterContext(action); });

            // The TimeoutException passes through unchanged, yet input is enabled again
            // afterwards, so restoring the state cannot depend on the action finishing normally.
            Assert.True(enterKey.AllowPressKey);
            Assert.Empty(_product.Calls);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ShowEnterKeyInstalled_ShowsLockedValidKey_WhoseAcceptClosesTheContainer(bool isFvc)
        {
            var service = CreateInitializedService(isFvc);
            ISuperSalePackStateViewModel container = service.ContainerViewModel;

            service.ShowEnterKeyInstalled("AB-12");
            // The enter-key view model is read after the call, so the asserts check the model the
            // installed screen really shows.
            var installed = container.EnterKeyViewModel;
            // Accept here closes the container with CloseByInstance instead of reaching
            // HandleEnteredKeyAccept.
            installed.ClickAcceptButton();

            Assert.Same(installed, container.CurrentViewModel);
            Assert.Equal("AB-12", installed.Key);
            Assert.True(installed.KeyValidationResult.IsValid);
            Assert.True(installed.IsEnterKeyFieldDisabled);
            Assert.False(installed.IsVisible);
            Assert.Equal(new[] { "NavigateTo", "CloseByInstance" }, _product.Calls);
        }

        [Fact]
        public void StripeShoppingCart_WiresEveryEventToHandler_ThenNavigates()
        {
            var service = CreateInitializedService(true);
            var cart = new FakeShoppingCart();
            var args = new ShoppingCartEventArgs { PaymentInfo = new PaymentInfo(), Offer = new FakeOffer(), LicenseKey = "AB-12" };

            service.ShowStripeShoppingCart(cart, _product);
            // Raising all eight cart events should give one handler call each, in event order; the
            // success handler also receives the license key.
            cart.RaiseAll(args);
            service.CloseStripeShoppingCart(cart);

            Assert.Same(cart, service.ShoppingCartViewModel);
            Assert.Equal(new[]
            {
                "NavigateTo", "HandlePayWithStripeButtonClicked", "HandleClose", "HandlePayWithPayPalButtonClicked", "HandlePaymentProcessSuccessful AB-12",
                "HandleCardPreCheckFail", "HandlePaymentProcessFail", "HandlePayPalTabOpened", "HandlePayPalTabClosed", "CloseByInstance"
            }, _product.Calls);
            // The navigation and the closing call record the cart itself; the event handlers in
            // between record the event's payment info or offer.
            Assert.Equal(new object[] { cart, args.PaymentInfo, args.Offer, args.PaymentInfo, args.PaymentInfo, cart }, _product.Arguments);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ShowSuccessDialog_ShowsNotifyDialog(bool isFvc)
        {
            var service = CreateInitializedService(isFvc);

            service.ShowSuccessDialog();

            // The success dialog is shown directly, without any navigation call.
            Assert.Equal(new[] { "Show" }, _product.Calls);
        }
    }
}
