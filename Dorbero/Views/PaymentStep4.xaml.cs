/*
 * Fourth payment step: Continue opens PaymentStep5 only when the device reports full internet
 * access; otherwise it shows an alert and the page stays put.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Views;
using Dorbero.Models;
using System.Net;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using System.Net.Http.Headers;

namespace Dorbero.Views
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentStep4 : ContentPage
    {
        public PaymentStep4()
        {
            InitializeComponent();
        }
        async void Continue_Clicked(object sender, EventArgs e)
        {
            // Connectivity is read again on each tap, so a later tap goes through once access
            // returns.
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;

            if (current != NetworkAccess.Internet)
            {
                await DisplayAlert("Alert", "You don't have Internet", "OK");
                return;
            }
            await Navigation.PushAsync(new PaymentStep5());
        }
    }
}
