using System;
using System.Text.RegularExpressions;
using Dorbero.Helpers;
using Dorbero.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.View
{
    /// <summary>
    /// Shows the payment service's page. Reaching the payment's return address hands the
    /// integration request id back to PaymentStep6 and closes this page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentWebView : ContentPage
    {
        public PaymentWebView()
        {
            InitializeComponent();
        }

        public string PaymentWebURL
        {
            get { return (webView.Source as UrlWebViewSource)?.Url; }
            set { webView.Source = value; }
        }

        async void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (!e.Url.StartsWith(AppSettingHelper.AppSettings.PaymentServices_API + "/api/Payment/return"))
            {
                return;
            }
            e.Cancel = true;
            PaymentStep6.iSoftIntegrationRequestId = int.Parse(Regex.Match(e.Url, @"integration_request_id=(\d+)").Groups[1].Value);
            await Navigation.PopModalAsync();
        }
    }
}
