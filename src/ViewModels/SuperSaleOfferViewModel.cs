/*
 * Offer screen view model: it keeps its constructor inputs for the view to read and turns each
 * button press into an event with no arguments. The three click methods differ only in the event
 * they raise. None of them checks any state, so a press with no subscriber does nothing.
 */
using System;
using System.Globalization;
using Monetization.Model.FVC;
using Monetization.Payments;
using Monetization.Services.TextProviders.PackForms;

namespace Monetization.ViewModels
{
    /// <summary>
    /// The sale pack offer. What it is built with is kept for the view.
    /// </summary>
    public class SuperSaleOfferViewModel : ISingleOfferViewModel
    {
        public event Action OnAlreadyHaveKeyButtonClicked;
        public event Action OnPayPalButtonClicked;
        public event Action OnPayWithCardButtonClicked;

        /// <summary>
        /// Get-only and set once in the constructor; null inputs are kept as null.
        /// </summary>
        public IOffer Offer { get; }
        public IOfferCurrencyProvider OfferCurrencyProvider { get; }
        public IPackFormsTextProvider PackFormsTextProvider { get; }
        public SuperSalePacksSetModel SuperSalePacksSetModel { get; }
        public CultureInfo CultureInfo { get; }

        public SuperSaleOfferViewModel(IOffer offer, IOfferCurrencyProvider offerCurrencyProvider, IPackFormsTextProvider packFormsTextProvider,
            SuperSalePacksSetModel superSalePacksSetModel, CultureInfo cultureInfo)
        {
            Offer = offer;
            OfferCurrencyProvider = offerCurrencyProvider;
            PackFormsTextProvider = packFormsTextProvider;
            SuperSalePacksSetModel = superSalePacksSetModel;
            CultureInfo = cultureInfo;
        }

        /// <summary>
        /// There is no guard like EnterKeyViewModel's AllowPressKey, so every press with a
        /// subscriber is delivered.
        /// </summary>
        public void ClickAlreadyHaveKeyButton()
        {
            OnAlreadyHaveKeyButtonClicked?.Invoke();
        }

        public void ClickPayPalButton()
        {
            OnPayPalButtonClicked?.Invoke();
        }

        public void ClickPayWithCardButton()
        {
            OnPayWithCardButtonClicked?.Invoke();
        }
    }
}
