/*
 * The calling product's answers to the offer's close, key and payment buttons.
 */
namespace Monetization.ResultHandlers
{
    public interface IOfferResultHandler
    {
        void HandleClose();
        void HandleAlreadyHaveKey();
        void HandlePayWithPayPal();
        void HandlePayWithCard();
    }
}
