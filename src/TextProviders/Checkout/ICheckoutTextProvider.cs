/*
 * Checkout texts: the heading, description and footer, plus the error, success and loading popup
 * texts.
 */
namespace Monetization.Services.TextProviders.Checkout
{
    public interface ICheckoutTextProvider
    {
        string Title { get; }
        string Description { get; }
        string CheckoutFooter { get; }
        string ErrorPopupText { get; }
        string SuccessPopupText { get; }
        string LoadingPopupText { get; }
    }
}
