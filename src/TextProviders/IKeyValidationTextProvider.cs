namespace Monetization.Services.TextProviders
{
    /// <summary>
    /// The key check's texts; the calling product hands them in for the key entry view.
    /// </summary>
    public interface IKeyValidationTextProvider
    {
    }
}
