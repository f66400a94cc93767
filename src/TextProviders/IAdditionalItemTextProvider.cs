/*
 * Title and description of an add-on item sold with a product.
 */
namespace Monetization.Services.TextProviders
{
    public interface IAdditionalItemTextProvider
    {
        string Title { get; }
        string Description { get; }
    }
}
