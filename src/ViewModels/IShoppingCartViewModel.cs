/*
 * Cart events, one for each IStripeShoppingCartHandler method; payment info, offer and license key
 * travel in ShoppingCartEventArgs.
 */
using System;
using Monetization.Payments;

namespace Monetization.ViewModels
{
    /// <summary>
    /// The card/PayPal cart; the calling product hands it in.
    /// </summary>
    public interface IShoppingCartViewModel
    {
        /// <summary>
        /// Events with ShoppingCartEventArgs carry data, while the Action events carry none,
        /// matching the handler methods that take no arguments.
        /// </summary>
        event EventHandler<ShoppingCartEventArgs> OnPayButtonClicked;
        event Action ClosePressed;
        event EventHandler<ShoppingCartEventArgs> OnPayWithPayPalButtonClicked;
        event EventHandler<ShoppingCartEventArgs> PaymentProcessSuccessful;
        event Action CardPreCheckFail;
        event Action PaymentProcessFail;
        event EventHandler<ShoppingCartEventArgs> PayPalTabOpened;
        event Action PayPalTabClosed;
    }
}
