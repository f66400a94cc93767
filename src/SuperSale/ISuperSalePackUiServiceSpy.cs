using Monetization.ViewModels;

namespace Monetization.Services.SuperSale
{
    /// <summary>
    /// The view models a service shows, for the calling product to read.
    /// </summary>
    public interface ISuperSalePackUiServiceSpy
    {
        ISuperSalePackStateViewModel ContainerViewModel { get; }
        IShoppingCartViewModel ShoppingCartViewModel { get; }
    }
}
