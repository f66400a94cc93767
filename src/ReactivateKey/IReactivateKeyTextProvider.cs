/*
 * Dialog titles and texts for reactivation; ReactivateKeyService appends the service's message to
 * the failure text.
 */
namespace Monetization.Services.ReactivateKey
{
    public interface IReactivateKeyTextProvider
    {
        string ReactivationButtonText { get; }
        string ReactivationSuccessTitleText { get; }
        string ReactivationSuccessText { get; }
        string ReactivationFailedTitleText { get; }
        string ReactivationFailedText { get; }
    }
}
