/*
 * Checks ReactivateKeyService and ReactivateKeyApi through a CallingProduct that plays dialog
 * shower, analytics, environment provider and web client. xUnit builds a new class instance for
 * each test, so each test starts with an empty call log and the default success answer. The
 * assertions compare the recorded call strings, which fixes both which collaborators are reached
 * and in what order.
 */
using System;
using Analytics;
using Common.Tools;
using Common.Tools.HashCalculators;
using Monetization.Services.ReactivateKey;
using Monetization.Tests.Fakes;
using Xunit;

namespace Monetization.Tests
{
    public class ReactivateKeyTests
    {
        private readonly CallingProduct _product = new CallingProduct();

        private ReactivateKeyService CreateService(IAnalytics analytics)
        {
            // _product fills the dialog shower and both API arguments. The hash calculator is
            // real, so the guid depends on the machine.
            return new ReactivateKeyService(_product, new ReactivateKeyApi(_product, _product), new SoftwareHashCalculator(), new ReactivateKeyTextProvider(), analytics);
        }

        [Fact]
        public void FactoryService_ReportsFailure_WhenActivationHostCannotBeReached()
        {
            // The factory is given _product only as analytics and environment provider, so the
            // assertion below sees just the TrackEvent call, with no request or dialog.
            var service = new ReactivateKeyServiceFactory().WithAnalytics(_product).WithEnvironment(_product).Create();

            var response = service.ReactivateKey("AB-12");

            Assert.False(response.IsSuccess);
            Assert.Equal(-1, response.DaysBeforeNextActivation);
            Assert.Equal(new[] { "TrackEvent ReactivateKey Failed" }, _product.Calls);
        }

        [Theory]
        [InlineData(ApplicationEnvironment.Production, "https://activation.licensing.example")]
        [InlineData(ApplicationEnvironment.Staging, "https://staging-activation.licensing.example")]
        public void ReactivateKey_AsksHostOfEnvironment_ThenReportsAndShowsSuccess(ApplicationEnvironment environment, string host)
        {
            _product.Environment = environment;
            // Lower-cased because the calculator returns upper case, while the expected request
            // carries a lower-case guid.
            var guid = new SoftwareHashCalculator().CalculateHash().ToLowerInvariant();

            // The key's & and = must arrive percent-escaped as %26 and %3D, so they are not read
            // as query separators.
            var response = CreateService(_product).ReactivateKey("a&b=c");

            Assert.True(response.IsSuccess);
            Assert.Equal(30, response.DaysBeforeNextActivation);
            Assert.Equal("ok", response.Message);
            Assert.Equal(new[]
            {
                "GetString " + host + "/Reactivation/reactivate.php?key=a%26b%3Dc&guid=" + guid,
                "TrackEvent ReactivateKey Success",
                "Show Key reactivated | Your key now works on this computer."
            }, _product.Calls);
        }

        [Fact]
        public void ReactivateKey_WithoutAnalytics_ShowsFailedDialogWithMessage()
        {
            _product.Answer = url => "{\"IsSuccess\":false,\"DaysBeforeNextActivation\":12,\"Message\":\"Too soon\"}";

            var response = CreateService(null).ReactivateKey("AB-12");

            Assert.Equal(12, response.DaysBeforeNextActivation);
            // Two calls, the request and the dialog: with null analytics, no TrackEvent is
            // recorded.
            Assert.Equal(2, _product.Calls.Count);
            Assert.Equal("Show Reactivation failed | The key could not be moved to this computer.\nToo soon", _product.Calls[1]);
        }

        [Fact]
        public void ReactivateKeyForMachine_FailsWithMinusOne_OnEveryError()
        {
            // Four failures: no second API argument, no guid, a JSON null body, and a throwing web
            // call. Each must give IsSuccess false and -1 days.
            _product.Answer = url => "null";
            var withoutEnvironment = new ReactivateKeyApi(_product, null).ReactivateKeyForMachine("AB-12", "GUID");
            var withoutGuid = new ReactivateKeyApi(_product, _product).ReactivateKeyForMachine("AB-12", null);
            var jsonNull = new ReactivateKeyApi(_product, _product).ReactivateKeyForMachine("AB-12", "GUID");
            _product.Answer = url => throw new TimeoutException("offline");
            var thrown = new ReactivateKeyApi(_product, _product).ReactivateKeyForMachine("AB-12", "GUID");

            Assert.All(new[] { withoutEnvironment, withoutGuid, jsonNull, thrown }, response =>
            {
                Assert.False(response.IsSuccess);
                Assert.Equal(-1, response.DaysBeforeNextActivation);
            });
            Assert.Equal("Error in url responce!", jsonNull.Message);
            Assert.Equal("offline", thrown.Message);
        }
    }
}
