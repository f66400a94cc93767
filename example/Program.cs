/*
 * Runs the sale pack flow once against ExampleProduct and prints what happens at each step. It
 * wires the factory and UI service, then shows the offer and presses already-have-key. It types
 * and accepts a key in the key entry view model, prints the validation result and shows the
 * success dialog. Afterwards it reactivates the typed key through the reactivation factory and
 * prints checkout and add-on texts looked up by product.
 */
using System;
using System.Globalization;
using Monetization.Model.FVC;
using Monetization.Payments;
using Monetization.Services.ReactivateKey;
using Monetization.Services.SuperSale;
using Monetization.Services.TextProviders.AdditionalItems;
using Monetization.Services.TextProviders.Checkout;

namespace Monetization.Example
{
    public static class Program
    {
        public static void Main()
        {
            var product = new ExampleProduct();
            var factory = new SuperSalePackViewModelsFactory(null, null, product, null, new SuperSalePacksSetModel(), CultureInfo.CurrentUICulture, false);
            var service = new FvcSuperSalePackUiService(factory, product, product);
            // Closes the loop: the product's handlers call back into this service, so this must
            // run before any button is pressed.
            product.Service = service;
            service.InitializeViewModels(product, product);

            service.ShowOffer();
            service.ContainerViewModel.OfferViewModel.ClickAlreadyHaveKeyButton();
            Console.WriteLine("container: shows " + service.ContainerViewModel.CurrentViewModel.GetType().Name);
            var enterKey = service.ContainerViewModel.EnterKeyViewModel;
            // The setter raises PropertyChanged, and the click below passes this value to
            // OnAcceptButtonClicked while AllowPressKey holds.
            enterKey.Key = "ABCD-1234";
            enterKey.ClickAcceptButton();
            Console.WriteLine("key entry: valid " + enterKey.KeyValidationResult.IsValid);
            service.ShowSuccessDialog();

            var reactivation = new ReactivateKeyServiceFactory().WithAnalytics(product).WithEnvironment(product).Create().ReactivateKey(enterKey.Key);
            Console.WriteLine("reactivation: success " + reactivation.IsSuccess + ", days " + reactivation.DaysBeforeNextActivation);

            var checkout = new CheckoutTextProviderFactory().GetTextProvider(product);
            Console.WriteLine("checkout " + product.Product + ":\n" + checkout.Description + "\n" + checkout.CheckoutFooter);
            var addOn = new AdditionalItemTextProviderFactory().GetTextProvider(Products.TechnicalSupportService);
            Console.WriteLine("add-on: " + addOn.Title + ": " + addOn.Description);
        }
    }
}
