/*
 * The calling product's answers to cart events: one method per cart event, each taking the payment
 * info, offer or license key that event carries.
 */
using Monetization.Packs;

namespace Monetization.Payments
{
    public interface IStripeShoppingCartHandler
    {
        void HandlePayWithStripeButtonClicked(PaymentInfo paymentInfo);
        void HandleClose();
        void HandlePayWithPayPalButtonClicked(IOffer offer);
        void HandlePaymentProcessSuccessful(PaymentInfo paymentInfo, string licenseKey);
        void HandleCardPreCheckFail();
        void HandlePaymentProcessFail();
        void HandlePayPalTabOpened(PaymentInfo paymentInfo);
        void HandlePayPalTabClosed();
    }
}
