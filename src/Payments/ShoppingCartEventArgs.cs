/*
 * Carries a cart event's payment info, offer and license key; any of them may be left unset.
 */
using System;
using Monetization.Packs;

namespace Monetization.Payments
{
    public class ShoppingCartEventArgs : EventArgs
    {
        public PaymentInfo PaymentInfo { get; set; }
        public IOffer Offer { get; set; }
        public string LicenseKey { get; set; }
    }
}
