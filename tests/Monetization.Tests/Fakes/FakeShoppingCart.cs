/*
 * Cart double that lets a test fire every cart event at once, to check where each one ends up.
 */
using System;
using Monetization.Payments;
using Monetization.ViewModels;

namespace Monetization.Tests.Fakes
{
    public class FakeShoppingCart : IShoppingCartViewModel
    {
        public event EventHandler<ShoppingCartEventArgs> OnPayButtonClicked;
        public event Action ClosePressed;
        public event EventHandler<ShoppingCartEventArgs> OnPayWithPayPalButtonClicked;
        public event EventHandler<ShoppingCartEventArgs> PaymentProcessSuccessful;
        public event Action CardPreCheckFail;
        public event Action PaymentProcessFail;
        public event EventHandler<ShoppingCartEventArgs> PayPalTabOpened;
        public event Action PayPalTabClosed;

        /// <summary>
        /// Raises every event once, in the order they are declared.
        /// </summary>
        public void RaiseAll(ShoppingCartEventArgs args)
        {
            // Events without subscribers are skipped. The four EventArgs events all get the same
            // args, with this cart as sender, and the four Action events get none.
            OnPayButtonClicked?.Invoke(this, args);
            ClosePressed?.Invoke();
            OnPayWithPayPalButtonClicked?.Invoke(this, args);
            PaymentProcessSuccessful?.Invoke(this, args);
            CardPreCheckFail?.Invoke();
            PaymentProcessFail?.Invoke();
            PayPalTabOpened?.Invoke(this, args);
            PayPalTabClosed?.Invoke();
        }
    }
}
