/*
 * Maps a product to the title and description provider for its shopping cart item. A new provider
 * is returned on each call. Any product other than the three listed throws an ArgumentException
 * whose message names the product value.
 */
using System;
using Monetization.Payments;

namespace Monetization.Services.TextProviders.AdditionalItems
{
    public class AdditionalItemTextProviderFactory : IAdditionalItemTextProviderFactory
    {
        public IAdditionalItemTextProvider GetTextProvider(Products product)
        {
            switch (product)
            {
                case Products.ProgramActivationKey:
                    return new ProgramActivationKeyTextProvider();
                case Products.DownloadInsuranceService:
                    return new DownloadInsuranceServiceTextProvider();
                case Products.TechnicalSupportService:
                    return new TechnicalSupportTextProvider();
                default:
                    throw new ArgumentException(string.Format("{0} {1} is not additional item!", nameof(product), product.ToString()));
            }
        }
    }
}
