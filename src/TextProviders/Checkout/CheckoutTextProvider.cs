/*
 * Builds the checkout texts for offers as shared static instances. Two provider classes compose
 * their Description, and the trial also composes a footer, from resource strings once in their
 * constructors. The results are exposed as OneWeekTrial, MonthSubscription and Lifetime. Title is
 * always empty. Later changes to the resource values are not reflected in the stored text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Monetization.Payments;

namespace Monetization.Services.TextProviders.Checkout
{
    public static class CheckoutTextProvider
    {
        /// <summary>
        /// Bullets appear in exactly this order, which is not the numeric order of the resource
        /// names.
        /// </summary>
        private static readonly List<string> AllFeatureList = new List<string>()
        {
            Resources.Monetization.FVCMegaPackFeatureNewDesign1,
            Resources.Monetization.FVCMegaPackFeatureNewDesign2,
            Resources.Monetization.FVCMegaPackFeatureNewDesign9,
            Resources.Monetization.FVCMegaPackFeatureNewDesign10,
            Resources.Monetization.FVCMegaPackFeatureNewDesign6,
            Resources.Monetization.FVCMegaPackFeatureNewDesign7,
            Resources.Monetization.FVCMegaPackFeatureNewDesign8,
            Resources.Monetization.FVCMegaPackFeatureNewDesign4,
        };

        public class OneWeekTrialTextProvider : CheckoutTextProviderBase
        {
            public override string Title { get { return String.Empty; } }
            public override string Description { get; }
            public override string CheckoutFooter { get; }

            public OneWeekTrialTextProvider()
            {
                // Only the first two features are listed. Example: features "A" and "B" with title
                // "T" and offer "O" give "T\n- A\n- B\n\n\n\nO".
                var featureList = String.Format("- {0}\n- {1}", Resources.Monetization.FVCMegaPackFeatureNewDesign1, Resources.Monetization.FVCMegaPackFeatureNewDesign2);

                var sb = new StringBuilder(Resources.Monetization.InappCheckoutTwoProductFeaturesTitle);
                sb.Append('\n').Append(featureList).Append("\n\n\n\n").Append(Resources.Monetization.InappCheckoutSpecialOffer);
                Description = sb.ToString();

                // The footer is three resource lines joined by newlines: promo, charge
                // description, then cancel-trial description.
                var footerSb = new StringBuilder(Resources.Monetization.InappCheckoutPromoDescription);
                footerSb.Append('\n').Append(Resources.Monetization.InappCheckoutFinishChargeDescription)
                    .Append('\n').Append(Resources.Monetization.InappCheckoutCancelTrialDescription);
                CheckoutFooter = footerSb.ToString();
            }
        }

        public class AllFeaturesCheckoutTextProvider : CheckoutTextProviderBase
        {
            public override string Title { get { return String.Empty; } }
            public override string Description { get; }
            public override string CheckoutFooter { get { return String.Empty; } }

            public AllFeaturesCheckoutTextProvider()
            {
                // "- " is first item char
                var featureList = string.Join("\n- ", AllFeatureList);

                var sb = new StringBuilder(Resources.Monetization.InappCheckoutAllProductFeaturesTitle);
                // Example: features "A", "B", "C" join to "A\n- B\n- C". The prefix gives "- A\n-
                // B\n- C", and the result is "Title\n- A\n- B\n- C\n\nOffer".
                sb.Append('\n').Append("- " + featureList).Append("\n\n").Append(Resources.Monetization.InappCheckoutSpecialOffer);
                Description = sb.ToString();
            }
        }

        public static ICheckoutTextProvider OneWeekTrial { get; } = new OneWeekTrialTextProvider();
        public static ICheckoutTextProvider MonthSubscription { get; } = new AllFeaturesCheckoutTextProvider();
        /// <summary>
        /// A separate instance from MonthSubscription, with identical text.
        /// </summary>
        public static ICheckoutTextProvider Lifetime { get; } = new AllFeaturesCheckoutTextProvider();
    }
}
