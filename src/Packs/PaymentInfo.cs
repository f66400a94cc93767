namespace Monetization.Packs
{
    /// <summary>
    /// What the cart knows of a payment; the cart fills it and the cart handler reads it.
    /// </summary>
    public class PaymentInfo
    {
    }
}
