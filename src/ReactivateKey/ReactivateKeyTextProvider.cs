/*
 * Supplies the reactivation button, success and failure texts by reading the matching
 * DravotoCommon strings each time a property is read.
 */
using Common;

namespace Monetization.Services.ReactivateKey
{
    public class ReactivateKeyTextProvider : IReactivateKeyTextProvider
    {
        public string ReactivationButtonText { get { return DravotoCommon.ReactivateButton; } }
        public string ReactivationSuccessTitleText { get { return DravotoCommon.ReactivateSuccessTitle; } }
        public string ReactivationSuccessText { get { return DravotoCommon.ReactivateSuccessText; } }
        public string ReactivationFailedTitleText { get { return DravotoCommon.ReactivateFailedTitle; } }
        public string ReactivationFailedText { get { return DravotoCommon.ReactivateFailedText; } }
    }
}
