/*
 * An offer whose Products value a test can set freely.
 */
using Monetization.Payments;

namespace Monetization.Tests.Fakes
{
    public class FakeOffer : IOffer
    {
        public Products Product { get; set; }
    }
}
