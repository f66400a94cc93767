/*
 * Picks add-on texts by Products value, such as TechnicalSupportService.
 */
using Monetization.Payments;

namespace Monetization.Services.TextProviders
{
    public interface IAdditionalItemTextProviderFactory
    {
        IAdditionalItemTextProvider GetTextProvider(Products product);
    }
}
