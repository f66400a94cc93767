/*
 * Picks checkout texts for an offer; Program passes ExampleProduct as the offer.
 */
using Monetization.Payments;
using Monetization.Services.TextProviders.Checkout;

namespace Monetization.Services.TextProviders
{
    public interface ICheckoutTextProviderFactory
    {
        ICheckoutTextProvider GetTextProvider(IOffer offer);
    }
}
