/*
 * Chooses the checkout texts for an offer by its product and returns one of the shared static
 * providers rather than a new object. The case for FVD107 gives the trial text and FVD99 or FVD100
 * give the month text. Every other product, including the listed FVA ones, falls to Lifetime, so
 * no product throws.
 */
using Monetization.Payments;

namespace Monetization.Services.TextProviders.Checkout
{
    public class CheckoutTextProviderFactory : ICheckoutTextProviderFactory
    {
        public ICheckoutTextProvider GetTextProvider(IOffer offer)
        {
            switch (offer.Product)
            {
                case Products.FVD107:
                    return CheckoutTextProvider.OneWeekTrial;
                case Products.FVD99:
                case Products.FVD100:
                    return CheckoutTextProvider.MonthSubscription;
                case Products.FVA56:
                case Products.FVA58:
                case Products.FVA92:
                default:
                    return CheckoutTextProvider.Lifetime;
            }
        }
    }
}
