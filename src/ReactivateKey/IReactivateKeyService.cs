/*
 * Reactivates a key on this machine and returns the service's answer.
 */
using Monetization.Model;

namespace Monetization.Services.ReactivateKey
{
    public interface IReactivateKeyService
    {
        ReactivateResponse ReactivateKey(string key);
    }
}
