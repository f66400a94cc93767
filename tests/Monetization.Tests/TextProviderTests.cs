/*
 * Checks which text set each checkout and add-on product gets, and the exact text those sets hold.
 * Checkout texts are shared static instances: trial, month subscription and lifetime, matched by
 * identity. The add-on factory gives a title and description per add-on product, and throws
 * ArgumentException for any product that is not an add-on.
 */
using System;
using Monetization.Payments;
using Monetization.Services.TextProviders.AdditionalItems;
using Monetization.Services.TextProviders.Checkout;
using Monetization.Tests.Fakes;
using Xunit;

namespace Monetization.Tests
{
    public class TextProviderTests
    {
        [Fact]
        public void CheckoutTextProviderFactory_GivesTrialMonthAndLifetimeTexts()
        {
            var factory = new CheckoutTextProviderFactory();

            // FVD107 gets the trial texts, which hold the free-week footer.
            var trial = factory.GetTextProvider(new FakeOffer { Product = Products.FVD107 });
            var lifetime = factory.GetTextProvider(new FakeOffer { Product = Products.FVA56 });

            Assert.Equal("Try the full version:\n- No limits on file length\n- No watermark\n\n\n\nSpecial offer for you!", trial.Description);
            Assert.Equal("The first week is free.\nWhen the trial ends, your card is charged for the subscription.\n"
                + "Cancel at any time before the trial ends and you pay nothing.", trial.CheckoutFooter);
            Assert.Equal("Everything in the full version:\n- No limits on file length\n- No watermark\n- No ads\n- Priority support\n"
                + "- Faster processing\n- Batch processing\n- All output formats\n- Free updates\n\nSpecial offer for you!", lifetime.Description);
            Assert.Equal("", lifetime.CheckoutFooter);
            Assert.Equal("The payment failed. Please try again.", lifetime.ErrorPopupText);
            // Lifetime products get the shared static instance, so Assert.Same checks identity and
            // not just equal text.
            Assert.Same(CheckoutTextProvider.Lifetime, lifetime);
            // The activation key product also maps to the lifetime texts.
            Assert.Same(CheckoutTextProvider.Lifetime, factory.GetTextProvider(new FakeOffer { Product = Products.ProgramActivationKey }));
            // Both FVD99 and FVD100 map to the one month-subscription instance.
            Assert.Same(CheckoutTextProvider.MonthSubscription, factory.GetTextProvider(new FakeOffer { Product = Products.FVD99 }));
            Assert.Same(CheckoutTextProvider.MonthSubscription, factory.GetTextProvider(new FakeOffer { Product = Products.FVD100 }));
        }

        [Fact]
        public void AdditionalItemTextProviderFactory_GivesAddOnTexts_AndRejectsOtherProducts()
        {
            var factory = new AdditionalItemTextProviderFactory();

            Assert.Equal("Program activation key", factory.GetTextProvider(Products.ProgramActivationKey).Title);
            Assert.Equal("Download insurance", factory.GetTextProvider(Products.DownloadInsuranceService).Title);
            Assert.Equal("Priority answers from our support team.", factory.GetTextProvider(Products.TechnicalSupportService).Description);
            // FVD99 is a checkout product and not an add-on, so the factory rejects it.
            var error = Assert.Throws<ArgumentException>(() => factory.GetTextProvider(Products.FVD99));
            // The message names the rejected product, so it shows which product had no add-on
            // texts.
            Assert.Equal("product FVD99 is not additional item!", error.Message);
        }
    }
}
