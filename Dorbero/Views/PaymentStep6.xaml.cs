/*
 * Loads the signed-in user's pending payment quote, shows one button per payment plan, and sends
 * the chosen plan to the payment service, which answers with the URL of a payment page shown in a
 * modal web view. The quote and the chosen plan are kept in static fields, so they outlive this
 * page instance, and the request id comes back through a static field too. OnAppearing picks the
 * branch: a positive id means the customer has returned and the flow moves to PaymentStep7,
 * otherwise the plans are reloaded. The payment message is built from the quote's fields, so a
 * send can only work after a quote has loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorbero.Model;
using Dorbero.Web_Services;
using System.Threading.Tasks;
using Dorbero.Helpers;
using Dorbero.Customers;
using Dorbero.Services;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Dorbero.View;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentStep6 : ContentPage
    {
        /// <summary>
        /// Holds the plans of the last loaded quote in the order the service gave them; the button
        /// order and the index-based stage choice in HandleInsuresoftPayments both depend on that
        /// order.
        /// </summary>
        List<PaymentPlans> ExternalPaymentPlan_List = new List<PaymentPlans>();

        /// <summary>
        /// The quote loaded for the signed-in user and the plan chosen from it; the summary page
        /// reads both.
        /// </summary>
        internal static PaymentQuote Quote;
        internal static PaymentPlans SelectedPaymentPlan;

        /// <summary>
        /// Handed back by the payment web view when the customer returns from the payment page.
        /// </summary>
        internal static int iSoftIntegrationRequestId;

        List<string> Errors = new List<string>();
        TabSection tabName;

        /// <summary>
        /// The same base address is used to load the quote and to build the send-payment URL.
        /// </summary>
        string WebAPIBaseURL => AppSettingHelper.AppSettings.PaymentServices_API;
        /// <summary>
        /// These read the static Quote, so they are valid only after a load has set it; they feed
        /// the payment message.
        /// </summary>
        string iSoftDbServerName => Quote.iSoftDbServerName;
        string iSoftDbName => Quote.iSoftDbName;
        int iAspireUserID => Quote.iAspireUserID;
        int intQType => Quote.intQType;
        int iInsureSoftQId => Quote.iInsureSoftQId;

        public PaymentStep6()
        {
            InitializeComponent();
        }


        protected override void OnAppearing()
        {
            // A positive id means the payment web view set it before this page appeared again.
            if (iSoftIntegrationRequestId > 0)
            {
                // Revert from InsureSoft
                BackFromWebView(iSoftIntegrationRequestId.ToString());
            }
            else
            {
                iSoftWebGetPaymentPlansAsync();
            }
        }

        /// <summary>
        /// Loads the signed-in user's pending quote from the payment service and lists its plans;
        /// choosing one sends the payment.
        /// </summary>
        async void iSoftWebGetPaymentPlansAsync()
        {
            // Clearing first keeps repeated appearances from stacking duplicate buttons or
            // carrying old errors into a new attempt.
            Errors.Clear();
            ExternalPaymentPlan_List.Clear();
            plansList.Children.Clear();
            try
            {
                Quote = await new WebAPIClasses(WebAPIBaseURL).GetPendingQuote(SessionService.LoggedInUser.loginname);
                ExternalPaymentPlan_List.AddRange(Quote.PaymentPlans);
            }
            catch (Exception e)
            {
                // On failure the method stops before adding any buttons, and the error stays in
                // Errors until the next load clears it.
                consoleWrite("iSoftWebGetPaymentPlansAsync() - Exception:" + e.Message);
                Errors.Add("iSoftWebGetPaymentPlansAsync(): Exception occurred" + e.Message);
                return;
            }
            foreach (var plan in ExternalPaymentPlan_List)
            {
                var planButton = new Button { Text = plan.sPaymentPlanName };
                // Each iteration's plan is captured separately, so every button selects its own
                // plan before sending.
                planButton.Clicked += (sender, e) =>
                {
                    SelectedPaymentPlan = plan;
                    HandleInsuresoftPayments();
                };
                plansList.Children.Add(planButton);
            }
        }

        /// <summary>
        /// The customer is back from the payment page: the request is done, so the flow goes on.
        /// </summary>
        void BackFromWebView(string integrationRequestId)
        {
            consoleWrite("BackFromWebView: integration request " + integrationRequestId);
            // Resetting the id makes the next appearance reload the plans instead of moving on
            // again.
            iSoftIntegrationRequestId = 0;
            Navigation.PushAsync(new PaymentStep7());
        }

        void consoleWrite(string message)
        {
            // Each message creates a new logger instance.
            new LorvilioLogger().LogEvent(message);
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            // Moves on without choosing or sending a payment plan.
            Navigation.PushAsync(new PaymentStep7());
        }

        void HandleInsuresoftPayments()
        {
            tabName = TabSection.QuoteInformation;
            // Stage 1 is kept for any plan after the second one. For example, with plan ids 10, 20
            // and 30, choosing 20 gives stage 3 and choosing 30 gives stage 1.
            int stageStatusId = 1;

            if (SelectedPaymentPlan.iPaymentPlanId == ExternalPaymentPlan_List[0].iPaymentPlanId)
            {
                //Debit Card
                stageStatusId = 2;
            }
            else if (SelectedPaymentPlan.iPaymentPlanId == ExternalPaymentPlan_List[1].iPaymentPlanId)
            {
                //ACH Bank Draft
                stageStatusId = 3;
            }

            // An error left over from loading stops the send before any request is made.
            if (Errors.Count() > 0)
            {
                return;
            }

            string strV2Url;
            strV2Url = AppSettingHelper.AppSettings.PaymentServices_API + $"/api/Payment/send_payment/";

            var API = new WebAPIClasses(WebAPIBaseURL);

            // The request runs on a background task, so the click handler returns at once.
            Task.Run(async () =>
            {
                // Every value, numbers included, is written as a JSON string, for example
                // "payment_plan_id": "20".
                string strMessage =
                "{" +
                    "\"application_quote_db_server\": \"" + iSoftDbServerName + "\"," +
                    "\"application_quote_db\": \"" + iSoftDbName + "\"," +
                    "\"userId\": \"" + iAspireUserID + "\"," +
                    "\"record_type\": \"" + intQType + "\"," +
                    "\"application_quote_id\": \"" + iInsureSoftQId + "\"," +
                    "\"payment_plan_id\": \"" + SelectedPaymentPlan.iPaymentPlanId + "\"," +
                    "\"stage_status_id\": \"" + stageStatusId + "\"" +
                "}";

                var response = await API.SendPayment(strV2Url, strMessage);

                consoleWrite("-----  SendPayment: Start");
                // Errors is checked again after the await, and the response is ignored if anything
                // has been recorded.
                if (Errors.Count() > 0)
                {
                    return;
                }

                try
                {
                    if (response != null)
                    {
                        // The response must be a JSON array whose first element holds the payment
                        // page URL in msg; a parse failure or a missing element goes to the catch
                        // below.
                        JArray ja = JArray.Parse(response);
                        string sPaymentURL = ja[0]["msg"].ToString();

                        PaymentWebView paymentWebView = new PaymentWebView();
                        paymentWebView.PaymentWebURL = sPaymentURL;
                        // The page is pushed on the UI thread, not on this background task.
                        Device.BeginInvokeOnMainThread(() => Navigation.PushModalAsync(paymentWebView));
                        // We will go back to the flow when the inssurance process is completed
                        // So for now we will prevent moving on
                        return;
                    }
                    else
                    {
                        // A null response ends the task with no navigation and no recorded error.
                        return;
                    }
                }
                catch (Exception e)
                {
                    // Failures here are only logged and recorded, and the customer stays on the
                    // plans page.
                    consoleWrite("SendPayment() - Exception:" + e.Message);
                    Errors.Add("iSoftWebGetPaymentPlansAsync(): Exception occurred" + e.Message);
                    return;
                }
            });
        }
    }
}
