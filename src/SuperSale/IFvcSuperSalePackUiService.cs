using Monetization.Payments;
using Monetization.ViewModels;

namespace Monetization.Services.SuperSale
{
    /// <summary>
    /// The FVD service's screens, plus the card/PayPal cart.
    /// </summary>
    public interface IFvcSuperSalePackUiService : IFvdSuperSalePackUiService
    {
        void ShowStripeShoppingCart(IShoppingCartViewModel shoppingCartViewModel, IStripeShoppingCartHandler stripeShoppingCartHandler);
        void CloseStripeShoppingCart(IShoppingCartViewModel shoppingCartViewModel);
    }
}
