/*
 * Products sold or offered: the activation key, two add-on services and six product codes.
 */
namespace Monetization.Payments
{
    public enum Products
    {
        ProgramActivationKey,
        DownloadInsuranceService,
        TechnicalSupportService,
        FVD99,
        FVD100,
        FVD107,
        FVA56,
        FVA58,
        FVA92
    }
}
