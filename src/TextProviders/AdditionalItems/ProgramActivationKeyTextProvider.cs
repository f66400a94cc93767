/*
 * Returns the shopping cart title and description for the activation key item, read from resources
 * on each access.
 */
namespace Monetization.Services.TextProviders.AdditionalItems
{
    public class ProgramActivationKeyTextProvider : IAdditionalItemTextProvider
    {
        public string Title
        {
            get { return Resources.Monetization.ProgramActivationKeyStripeShoppingCartTitle; }
        }

        public string Description
        {
            get {  return Resources.Monetization.ProgramActivationKeyStripeShoppingCartDescription;}
        }
    }
}
