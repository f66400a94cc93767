/*
 * Empty contract; the offer view model only keeps the instance.
 */
namespace Monetization.Payments
{
    public interface IOfferCurrencyProvider
    {
    }
}
