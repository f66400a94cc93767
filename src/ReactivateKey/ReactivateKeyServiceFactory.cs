/*
 * Fluent builder for the reactivation service. WithAnalytics and WithEnvironment only store their
 * arguments. Create reads both fields when it is called and wires fresh concrete dialog, API, web
 * client, hash and text collaborators around them. A field that was never set is passed on as
 * null. Each call to Create builds a new, independent service.
 */
using Common.DravotoDialogs;
using Common.Tools;
using Common.Tools.HashCalculators;
using Analytics;

namespace Monetization.Services.ReactivateKey
{
    public class ReactivateKeyServiceFactory
    {
        private IAnalytics _analytics;
        private IEnvironmentProvider _environmentProvider;

        public ReactivateKeyServiceFactory WithAnalytics(IAnalytics analytics)
        {
            _analytics = analytics;
            return this;
        }

        public ReactivateKeyServiceFactory WithEnvironment(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
            return this;
        }

        public IReactivateKeyService Create()
        {
            return new ReactivateKeyService
                   (
                       new DravotoDialogShower(),
                       new ReactivateKeyApi(new Common.WebClient(), _environmentProvider),
                       new SoftwareHashCalculator(),
                       new ReactivateKeyTextProvider(),
                       _analytics
                   );
        }
    }
}
