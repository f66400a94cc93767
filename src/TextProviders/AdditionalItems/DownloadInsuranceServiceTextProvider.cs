/*
 * Returns the shopping cart title and description for the download insurance item, read from
 * resources on each access.
 */
namespace Monetization.Services.TextProviders.AdditionalItems
{
    public class DownloadInsuranceServiceTextProvider : IAdditionalItemTextProvider
    {
        public string Title
        {
            get { return Resources.Monetization.DownloadInsuranceServiceStripeShoppingCartTitle; }
        }

        public string Description
        {
            get { return Resources.Monetization.DownloadInsuranceServiceStripeShoppingCartDescription; }
        }
    }
}
