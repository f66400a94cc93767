/*
 * Test double for every interface a calling product hands in, plus the web client the reactivation
 * API calls. Each callback appends to Calls, so tests can compare the exact order of calls.
 * Environment and the web answer are settable, so one test can steer both the host choice and the
 * response. String arguments go into the call text and other objects into Arguments.
 */
using System;
using System.Collections.Generic;
using Analytics;
using Common.DravotoDialogs;
using Common.Interfaces;
using Common.Services;
using Common.Tools;
using Monetization.Packs;
using Monetization.Payments;
using Monetization.ResultHandlers;

namespace Monetization.Tests.Fakes
{
    /// <summary>
    /// What a calling product hands in: records each call that reaches it, in order.
    /// </summary>
    public class CallingProduct : INavigator, INotifyDialogShower, IDravotoDialogShower, IOfferResultHandler, IEnterKeyResultHandler,
        IStripeShoppingCartHandler, IAnalytics, IEnvironmentProvider, IWebClient
    {
        /// <summary>
        /// Calls and Arguments are separate flat lists. A call with no object argument adds nothing
        /// to Arguments, so their indexes do not line up.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();
        public List<object> Arguments { get; } = new List<object>();
        /// <summary>
        /// Defaults to Production, the enum's first member, until a test sets it.
        /// </summary>
        public ApplicationEnvironment Environment { get; set; }
        /// <summary>
        /// The default body is a successful reactivation: IsSuccess true, 30 days and Message ok. A
        /// test may replace it or make it throw.
        /// </summary>
        public Func<Uri, string> Answer { get; set; } = url => "{\"IsSuccess\":true,\"DaysBeforeNextActivation\":30,\"Message\":\"ok\"}";

        private void Record(string call, params object[] arguments)
        {
            Calls.Add(call);
            Arguments.AddRange(arguments);
        }

        public void NavigateTo(object viewModel) { Record("NavigateTo", viewModel); }
        public void CloseByInstance(object viewModel) { Record("CloseByInstance", viewModel); }
        /// <summary>
        /// There are two Show overloads. This one is the purchase dialog; the next is the titled
        /// dialog, recorded as "Show title | text", the form the tests compare against.
        /// </summary>
        public void Show() { Record("Show"); }
        public void Show(string title, string text) { Record("Show " + title + " | " + text); }
        public void HandleClose() { Record("HandleClose"); }
        public void HandleAlreadyHaveKey() { Record("HandleAlreadyHaveKey"); }
        public void HandlePayWithPayPal() { Record("HandlePayWithPayPal"); }
        public void HandlePayWithCard() { Record("HandlePayWithCard"); }
        public void HandleEnteredKeyAccept(string key) { Record("HandleEnteredKeyAccept " + key); }
        public void HandleKeyChanged(string key) { Record("HandleKeyChanged " + key); }
        public void HandleGetKeyLink() { Record("HandleGetKeyLink"); }
        public void HandleReactivateKeyLink(string key) { Record("HandleReactivateKeyLink " + key); }
        public void HandleGetFreeKeyLink(string key) { Record("HandleGetFreeKeyLink " + key); }
        public void HandlePayWithStripeButtonClicked(PaymentInfo paymentInfo) { Record("HandlePayWithStripeButtonClicked", paymentInfo); }
        public void HandlePayWithPayPalButtonClicked(IOffer offer) { Record("HandlePayWithPayPalButtonClicked", offer); }
        public void HandlePaymentProcessSuccessful(PaymentInfo paymentInfo, string licenseKey) { Record("HandlePaymentProcessSuccessful " + licenseKey, paymentInfo); }
        public void HandleCardPreCheckFail() { Record("HandleCardPreCheckFail"); }
        public void HandlePaymentProcessFail() { Record("HandlePaymentProcessFail"); }
        public void HandlePayPalTabOpened(PaymentInfo paymentInfo) { Record("HandlePayPalTabOpened", paymentInfo); }
        public void HandlePayPalTabClosed() { Record("HandlePayPalTabClosed"); }
        public void TrackEvent(string category, string action) { Record("TrackEvent " + category + " " + action); }
        public ApplicationEnvironment GetEnvironment() { return Environment; }
        /// <summary>
        /// Records the absolute URI before calling Answer, so a throwing Answer still leaves the
        /// request in Calls.
        /// </summary>
        public string GetString(Uri url) { Record("GetString " + url.AbsoluteUri); return Answer(url); }
    }
}
