/*
 * Drives the payment flow through the shell. A test signs in, picks the payment or policy info
 * item and steps through the pages. It then checks what the plan page sends to the web view and
 * what the summary page shows. Most tests run the app in this process through Ui and wait for each
 * page. One starts the iOS head as a separate process and scripts it through its screen's text
 * commands. The accounts cover different cases: one pays through to the summary, one has a
 * four-payment plan, and one gets an error reply for the debit card.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Dorbero.View;
using Dorbero.Views;
using Xamarin.Forms;
using Xunit;

namespace Dorbero.Tests
{
    public class PaymentTests
    {
        /// <summary>
        /// Signs in and opens the payment plans through the policy info item.
        /// </summary>
        static void OpenPlans(string email, string password)
        {
            Ui.StartApp();
            Ui.SignIn(email, password);
            Ui.WaitFor<HomePage>();
            Ui.ShowItem(2);
            Ui.WaitFor<PaymentStep6>();
            Ui.WaitUntil(() => Ui.Descendants(Ui.Shown).OfType<Button>().Any(b => b.Text == "Debit card"));
        }

        /// <summary>
        /// Reads the label's text on the main thread, as the tests do for every element access.
        /// </summary>
        static string Label(Page page, string name) => Ui.Run(() => page.FindByName<Label>(name).Text);

        [Fact]
        public void WithoutNetworkTheConnectionCheckStopsTheStep()
        {
            // unshare -n runs the built iOS head in its own network namespace with no working
            // interface, so the app's connection check finds no network.
            var app = new ProcessStartInfo("unshare", "-n dotnet Dorbero.iOS.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(app))
            {
                // One command per line, as Screen reads them. Closing the input lets Run end at
                // the end of input, so ReadToEnd returns once the app has printed its last page.
                process.StandardInput.Write("item 1\ntap Pay\ntap Card\ntap Continue\nquit\n");
                process.StandardInput.Close();
                string screen = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                // Screen prints a pending alert as "! title: message" and each page as "== name
                // ==". So the step must stay on PaymentStep3, and PaymentStep4 must never be
                // printed.
                Assert.Contains("! Alert: You don't have Internet", screen);
                Assert.Contains("== PaymentStep3 ==", screen);
                Assert.DoesNotContain("PaymentStep4", screen);
            }
        }

        [Fact]
        public void PaymentStepsSendThePaymentAndGoOnWhenTheCustomerReturns()
        {
            Ui.StartApp();
            Ui.SignIn("anna@example.com", "anna-pass1");
            Ui.WaitFor<HomePage>();
            Ui.ShowItem(1);
            Ui.WaitFor<payment>();
            Ui.Tap("Pay");
            Ui.WaitFor<PaymentStep2>();
            Ui.Tap("Card 2");
            Ui.WaitFor<PaymentStep3>();
            Ui.Tap("Continue");
            Ui.WaitFor<PaymentStep4>();
            Ui.Tap("Continue");
            Ui.WaitFor<PaymentStep5>();
            Ui.Tap("Continue");
            Ui.WaitFor<PaymentStep6>();
            // The plan buttons arrive after the page shows, so the test waits for all three before
            // reading their texts.
            Ui.WaitUntil(() => Ui.Descendants(Ui.Shown).OfType<Button>().Count() == 3);
            Assert.Equal(new[] { "Debit card", "ACH bank draft", "Continue" },
                Ui.Run(() => Ui.Descendants(Ui.Shown).OfType<Button>().Select(b => b.Text).ToArray()));

            // Records whether the web view's modal push ran off the main thread. It stays null if
            // nothing is pushed, and Assert.False fails on null as on true.
            bool? pushedOffTheMainThread = null;
            Ui.Run(() => Application.Current.ModalPushing += (sender, e) => pushedOffTheMainThread = Device.IsInvokeRequired);
            Ui.Tap("Debit card");
            var web = Ui.WaitFor<PaymentWebView>();
            Assert.False(pushedOffTheMainThread);
            string address = Ui.Run(() => web.PaymentWebURL);
            // A debit card posts quote 7001, plan 11 and stage status 2.
            Assert.Contains("application_quote_id=7001&payment_plan_id=11&stage_status_id=2", address);
            // Takes the id between "integration_request_id=" and the next "&", or to the end of
            // the address if it comes last.
            string id = address.Split("integration_request_id=")[1].Split('&')[0];
            // Acts as the payment site sending the browser back to the payment service's return
            // address with that id. Only Navigating is sent, and that is enough for the page to
            // move on to PaymentStep7.
            Ui.Run(() =>
            {
                var view = Ui.Descendants(web).OfType<WebView>().Single();
                string back = Helpers.AppSettingHelper.AppSettings.PaymentServices_API + "/api/Payment/return?integration_request_id=" + id;
                ((IWebViewController)view).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = back }, back));
            });

            Ui.WaitFor<PaymentStep7>();
            Ui.Tap("Continue");
            // This account's first payment and total with fees are both $1200, and the notice text
            // has the client's name filled in.
            var summary = Ui.WaitFor<PaymentStep65>();
            Assert.Equal("Anna Rivera", Label(summary, "installNameLbl"));
            Assert.Equal("$1200", Label(summary, "firstpmtLbl"));
            Assert.Equal("$1200", Label(summary, "totalcostnFeeValue"));
            Assert.Equal("Notice ClientNotice_1TXT for Anna Rivera.", Label(summary, "HtmlLabel"));
        }

        /// <summary>
        /// Each plan button posts its own stage status at the end of the web address: debit card 2,
        /// ACH bank draft 3, check 1.
        /// </summary>
        [Theory]
        [InlineData("Debit card", 2)]
        [InlineData("ACH bank draft", 3)]
        [InlineData("Check", 1)]
        public void ThePlanChoicePostsItsStageStatus(string plan, int stageStatus)
        {
            OpenPlans("ben@example.com", "ben-pass1");
            Ui.Tap(plan);
            var web = Ui.WaitFor<PaymentWebView>();
            Assert.EndsWith("&stage_status_id=" + stageStatus, Ui.Run(() => web.PaymentWebURL));
        }

        [Fact]
        public void TheSummaryFillsPlaceholdersFromTheQuoteAndPlanOnly()
        {
            OpenPlans("ben@example.com", "ben-pass1");
            Ui.Tap("ACH bank draft");
            Ui.WaitFor<PaymentWebView>();
            // Closes the web view the plan opened. The test then builds a summary page by hand and
            // marks cityLbl before showing it.
            Ui.Run(() => Ui.Shell.Navigation.PopModalAsync());
            Ui.WaitFor<PaymentStep6>();

            var summary = Ui.Run(() => new PaymentStep65());
            Ui.Run(() => { summary.FindByName<Label>("cityLbl").Text = "Kept"; });
            Ui.Open(summary);
            Ui.WaitFor<PaymentStep65>();

            // cityLbl keeps the value set before showing, so the page fills only the labels fed by
            // quote and plan. Four payments are a $450 deposit plus three of $455: 450 + 3 × 455 =
            // 1815, the total with and without fee.
            Assert.Equal("Kept", Label(summary, "cityLbl"));
            Assert.Equal("Ben Okafor", Label(summary, "installNameLbl"));
            Assert.Equal("4", Label(summary, "noofpmtsLbl"));
            Assert.Equal("$450", Label(summary, "depositLbl"));
            Assert.Equal("$455", Label(summary, "subsequentpmtLbl"));
            Assert.Equal("$15", Label(summary, "finchargeLbl"));
            Assert.Equal("$1815", Label(summary, "totalcostLbl"));
            Assert.Equal("$1815", Label(summary, "totalcostnFeeValue"));
            Assert.Equal("Previous carrier: Coastal Home for Ben Okafor", Label(summary, "plsentToLabel"));
            Assert.Equal("Dana Agent", Label(summary, "contactNameLbl"));
        }

        [Fact]
        public void ASummaryWithoutRecordsAndRequirementsStillFillsTheLabelsAfterThem()
        {
            OpenPlans("carl@example.com", "carl-pass1");
            Ui.Tap("Debit card");
            var summary = Ui.Run(() => new PaymentStep65());
            Ui.Open(summary);
            Ui.WaitFor<PaymentStep65>();

            // This account's summary has no records or requirements. The previous-carrier line
            // comes out empty, yet the contact name after it is still filled.
            Assert.Equal("", Label(summary, "plsentToLabel"));
            Assert.Equal("Dana Agent", Label(summary, "contactNameLbl"));
        }

        [Fact]
        public void GoingBackFromThePlansStaysOnPolicyInfoAndComingBackOpensThemAgain()
        {
            OpenPlans("anna@example.com", "anna-pass1");
            Ui.Run(() => Ui.Shell.CurrentItem.CurrentItem.Navigation.PopAsync());
            Ui.WaitFor<policyinfo>();
            // The half-second pause gives any late push time to happen; the page shown must still
            // be policy info, not the plans again.
            Thread.Sleep(500);
            Assert.IsType<policyinfo>(Ui.Shown);

            // Leaving for home and returning to item 2 must open the plans once more.
            Ui.ShowItem(0);
            Ui.WaitFor<HomePage>();
            Ui.ShowItem(2);
            Ui.WaitFor<PaymentStep6>();
        }

        [Fact]
        public void AnErrorReplyLeavesTheWebViewClosed()
        {
            OpenPlans("carl@example.com", "carl-pass1");
            Ui.Tap("Debit card");
            // The debit card gets an error reply for this account: after a second the plans still
            // show and no modal page was pushed.
            Thread.Sleep(1000);
            Assert.IsType<PaymentStep6>(Ui.Shown);
            Assert.Empty(Ui.Run(() => Ui.Shell.Navigation.ModalStack));
        }
    }
}
