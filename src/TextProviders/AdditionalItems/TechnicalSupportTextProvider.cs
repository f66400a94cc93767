/*
 * Returns the shopping cart title and description for the technical support item, re-read from
 * resources on every get.
 */
namespace Monetization.Services.TextProviders.AdditionalItems
{
    public class TechnicalSupportTextProvider : IAdditionalItemTextProvider
    {
        public string Title
        {
            get { return Resources.Monetization.TechnicalSupportStripeShoppingCartTitle; }
        }

        public string Description
        {
            get { return Resources.Monetization.TechnicalSupportStripeShoppingCartDescription; }
        }
    }
}
