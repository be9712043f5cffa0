/*
 * Checks app startup through the Ui helper. Launching builds the shell that App holds, with five
 * titled items and the home page in front. Each registered route, named after its page type, opens
 * that page and pops back to home. Resource properties return their embedded texts.
 */
using System;
using System.Linq;
using Dorbero.Resx;
using Dorbero.Views;
using Xamarin.Forms;
using Xunit;

namespace Dorbero.Tests
{
    public class StartTests
    {
        [Fact]
        public void FinishedLaunchingShowsTheShellWithItsFiveItems()
        {
            Ui.StartApp();

            Assert.Same(Ui.Shell, ((App)Xamarin.Forms.Application.Current).AppShellRef);
            // Titles are read inside Ui.Run so the shell's items are touched on the main thread.
            // The order also matters because Ui.SignIn shows index 4.
            Assert.Equal(new[] { "Home", "Payment", "Policy info", "ID cards", "Sign in" },
                Ui.Run(() => Ui.Shell.Items.Select(item => item.Title).ToArray()));
            Assert.IsType<HomePage>(Ui.Shown);
        }

        [Fact]
        public void EveryRegisteredRouteOpensItsPage()
        {
            Ui.StartApp();
            var pages = new[]
            {
                typeof(Chat), typeof(Pdfhtmlview), typeof(HomePage), typeof(ChangePassword), typeof(adminaddmodifyusers),
                typeof(adminaddpolicy), typeof(adminmodifypolicy), typeof(TermsPage), typeof(cards), typeof(manager),
                typeof(detailsmanager), typeof(Payments), typeof(otpverification), typeof(reseetotpverification),
                typeof(Premier), typeof(PolicyHome), typeof(PaymentOptions), typeof(Support), typeof(ChangeTabToPayment)
            };
            foreach (var page in pages)
            {
                Ui.Run(() => Ui.Shell.GoToAsync(page.Name));
                // WaitUntil polls until the route's page is in front and fails after five seconds.
                Ui.WaitUntil(() => Ui.Shown.GetType() == page);
                Ui.Run(() => Ui.Shell.Navigation.PopAsync());
                // Waiting for HomePage after each pop makes every route start from the same page.
                Ui.WaitFor<HomePage>();
            }
        }

        [Fact]
        public void AppResourcesReadTheEmbeddedStrings()
        {
            Assert.Equal("Account Number", AppResources.AccountNumber);
            Assert.Equal("For Claims Customer Service\nCall", AppResources.ClaimsCustomerService);
        }
    }
}
