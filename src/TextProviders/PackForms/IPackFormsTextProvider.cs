namespace Monetization.Services.TextProviders.PackForms
{
    /// <summary>
    /// The sale pack screens' texts; the calling product hands them in for the views.
    /// </summary>
    public interface IPackFormsTextProvider
    {
    }
}
