/*
 * Base for checkout text providers. Subclasses supply Title, Description and CheckoutFooter, while
 * the error, success and loading popup texts are read from resources once per instance at
 * construction.
 */
namespace Monetization.Services.TextProviders.Checkout
{
    public abstract class CheckoutTextProviderBase : ICheckoutTextProvider
    {
        public abstract string Title { get; }
        public abstract string Description { get; }
        public abstract string CheckoutFooter { get; }
        public string ErrorPopupText { get; } = Resources.Monetization.StripeCheckoutFailMessageBox;
        public string SuccessPopupText { get; } = Resources.Monetization.StripeCheckoutSuccessMessageBox;
        public string LoadingPopupText { get; } = Resources.Monetization.StripeCheckoutLoadingMessageBox;
    }
}
