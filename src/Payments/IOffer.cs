/*
 * Gives a product's Products value to checkout texts and handlers.
 */
namespace Monetization.Payments
{
    public interface IOffer
    {
        Products Product { get; }
    }
}
