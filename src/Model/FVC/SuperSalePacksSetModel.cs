namespace Monetization.Model.FVC
{
    /// <summary>
    /// The set of sale packs, handed to the view models factory by the calling product.
    /// </summary>
    public class SuperSalePacksSetModel
    {
    }
}
