/*
 * Hashes this machine, sends the key and hash to the reactivation API, then reports the outcome
 * and shows it. The calls run in a fixed order: API, then analytics, then dialog. The response is
 * returned unchanged whatever the outcome.
 */
using Analytics;
using Common.DravotoDialogs;
using Common.Tools.HashCalculators;
using Monetization.Model;

namespace Monetization.Services.ReactivateKey
{
    /// <summary>
    /// Moves a key to this machine, reports the outcome to analytics when there is one, and shows
    /// the success or failure dialog.
    /// </summary>
    public class ReactivateKeyService : IReactivateKeyService
    {
        private readonly IDravotoDialogShower _dialogShower;
        private readonly IReactivateKeyApi _reactivateKeyApi;
        private readonly IHashCalculator _hashCalculator;
        private readonly IReactivateKeyTextProvider _textProvider;
        private readonly IAnalytics _analytics;

        public ReactivateKeyService(IDravotoDialogShower dialogShower, IReactivateKeyApi reactivateKeyApi, IHashCalculator hashCalculator,
            IReactivateKeyTextProvider textProvider, IAnalytics analytics)
        {
            _dialogShower = dialogShower;
            _reactivateKeyApi = reactivateKeyApi;
            _hashCalculator = hashCalculator;
            _textProvider = textProvider;
            _analytics = analytics;
        }

        public ReactivateResponse ReactivateKey(string key)
        {
            // The hash is computed on each call and passed as the API's guid. The response must
            // not be null, because IsSuccess is read below without a check.
            var response = _reactivateKeyApi.ReactivateKeyForMachine(key, _hashCalculator.CalculateHash());

            // With null analytics this step is skipped, and only the API call and the dialog
            // happen.
            _analytics?.TrackEvent("ReactivateKey", response.IsSuccess ? "Success" : "Failed");

            if (response.IsSuccess)
            {
                _dialogShower.Show(_textProvider.ReactivationSuccessTitleText, _textProvider.ReactivationSuccessText);
            }
            else
            {
                // The message follows a line break: the failed text plus "Too soon" gives that
                // text, a newline, then Too soon. A null Message adds nothing after the break.
                _dialogShower.Show(_textProvider.ReactivationFailedTitleText, _textProvider.ReactivationFailedText + "\n" + response.Message);
            }

            return response;
        }
    }
}
