/*
 * Creates the super sale view models from dependencies fixed at construction. Each Create call
 * returns a new instance that shares the same injected text providers, offer, currency provider,
 * pack set model and culture. The UI services call CreateEnterKeyViewModel both at initialization
 * and when they show an installed key, so each such call yields a separate enter-key view model.
 */
using Monetization.Model.FVC;
using Monetization.Payments;
using Monetization.Services.TextProviders;
using Monetization.Services.TextProviders.PackForms;
using Monetization.ViewModels;
using System.Globalization;

namespace Monetization.Services.SuperSale
{
    public class SuperSalePackViewModelsFactory : ISuperSalePackViewModelsFactory
    {
        private readonly IKeyValidationTextProvider _keyValidationTextProvider;
        private readonly IPackFormsTextProvider _packFormsTextProvider;
        /// <summary>
        /// Passed unchanged to every enter-key view model this factory creates.
        /// </summary>
        private readonly bool _isReferralSystemEnabled;
        private readonly IOffer _offer;
        private readonly IOfferCurrencyProvider _offerCurrencyProvider;
        private readonly SuperSalePacksSetModel _superSalePackSetModel;
        private readonly CultureInfo _cultureInfo;

        public SuperSalePackViewModelsFactory(IKeyValidationTextProvider keyValidationTextProvider, 
            IPackFormsTextProvider packFormsTextProvider, IOffer offer, IOfferCurrencyProvider offerCurrencyProvider,
            SuperSalePacksSetModel superSalePackSetModel, CultureInfo cultureInfo, bool isReferralSystemEnabled)
        {
            _keyValidationTextProvider = keyValidationTextProvider;
            _packFormsTextProvider = packFormsTextProvider;
            _offer = offer;
            _offerCurrencyProvider = offerCurrencyProvider;
            _superSalePackSetModel = superSalePackSetModel;
            _cultureInfo = cultureInfo;
            _isReferralSystemEnabled = isReferralSystemEnabled;
        }

        /// <summary>
        /// The container gets only the pack form texts. The offer and enter-key view models are
        /// assigned to it later by the caller.
        /// </summary>
        public ISuperSalePackStateViewModel CreatePackContainerViewModel()
        {
            return new SuperSalePackStateViewModel(_packFormsTextProvider);
        }

        public IEnterKeyViewModel CreateEnterKeyViewModel()
        {
            return new EnterKeyViewModel(_keyValidationTextProvider, _isReferralSystemEnabled, false);
        }

        public ISingleOfferViewModel CreateOfferViewModel()
        {
            return new SuperSaleOfferViewModel(_offer, _offerCurrencyProvider, _packFormsTextProvider, _superSalePackSetModel, _cultureInfo);
        }
    }
}
