/*
 * Plays the calling product in the example: one object serves as navigator, purchase dialog, offer
 * and key handler, analytics, environment provider and offer, and most callbacks just write a line
 * to the console. Program sets Service after building the service, and two handlers call back into
 * it. Pressing already-have-key opens key entry, and accepting a key hands back a validation
 * result. Product is fixed, and GetEnvironment always answers Production.
 */
using System;
using Analytics;
using Common.DravotoDialogs;
using Common.Services;
using Common.Tools;
using Monetization.Payments;
using Monetization.ResultHandlers;
using Monetization.Services.SuperSale;

namespace Monetization.Example
{
    /// <summary>
    /// The calling product's part: what it hands in prints what reaches it.
    /// </summary>
    public class ExampleProduct : INavigator, INotifyDialogShower, IOfferResultHandler, IEnterKeyResultHandler, IAnalytics, IEnvironmentProvider, IOffer
    {
        /// <summary>
        /// Must be set before the offer or key entry reach their handlers, because
        /// HandleAlreadyHaveKey and HandleEnteredKeyAccept dereference it.
        /// </summary>
        public FvcSuperSalePackUiService Service { get; set; }
        /// <summary>
        /// Program passes this object as the offer, so the checkout texts it prints follow this
        /// product value.
        /// </summary>
        public Products Product { get { return Products.FVD107; } }

        public void NavigateTo(object viewModel) { Console.WriteLine("navigator: show " + viewModel.GetType().Name); }
        public void CloseByInstance(object viewModel) { Console.WriteLine("navigator: close " + viewModel.GetType().Name); }
        public void Show() { Console.WriteLine("notify dialog: purchase done"); }
        public void HandleClose() { Console.WriteLine("offer handler: close"); }
        public void HandlePayWithPayPal() { Console.WriteLine("offer handler: pay with PayPal"); }
        public void HandlePayWithCard() { Console.WriteLine("offer handler: pay with card"); }
        public void HandleKeyChanged(string key) { Console.WriteLine("key handler: key typed " + key); }
        public void HandleGetKeyLink() { Console.WriteLine("key handler: get a key"); }
        public void HandleReactivateKeyLink(string key) { Console.WriteLine("key handler: reactivate " + key); }
        public void HandleGetFreeKeyLink(string key) { Console.WriteLine("key handler: get a free key"); }
        public void TrackEvent(string category, string action) { Console.WriteLine("analytics: " + category + " " + action); }
        public ApplicationEnvironment GetEnvironment() { return ApplicationEnvironment.Production; }

        public void HandleAlreadyHaveKey()
        {
            Console.WriteLine("offer handler: already have a key");
            Service.ShowEnterKey();
        }

        public void HandleEnteredKeyAccept(string key)
        {
            // This example has no key check of its own, so it answers that the check could not run.
            Console.WriteLine("key handler: accept " + key + ", not checked here");
            // The six flags map in constructor order, so this result has IsValid false and
            // IsCheckFailed true, with the typed key kept in Key.
            Service.ApplyKeyValidationResult(new KeyValidationResult(false, false, key, false, false, true));
        }
    }
}
