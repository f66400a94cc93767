/*
 * The offer screen contract: three buttons, each with a click method and a matching event that
 * carries no data.
 */
using System;

namespace Monetization.ViewModels
{
    public interface ISingleOfferViewModel
    {
        event Action OnAlreadyHaveKeyButtonClicked;
        event Action OnPayPalButtonClicked;
        event Action OnPayWithCardButtonClicked;

        void ClickAlreadyHaveKeyButton();
        void ClickPayPalButton();
        void ClickPayWithCardButton();
    }
}
