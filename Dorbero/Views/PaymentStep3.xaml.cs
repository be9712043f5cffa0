/*
 * Third payment step: Continue opens PaymentStep4 only when the device reports full internet
 * access; otherwise it shows an alert and the page stays where it is.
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
    public partial class PaymentStep3 : ContentPage
    {
        public PaymentStep3()
        {
            InitializeComponent();
        }

        async void Continue_Clicked(object sender, EventArgs e)
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;

            // Every other state is refused, including Unknown, None, Local and
            // ConstrainedInternet.
            if (current != NetworkAccess.Internet)
            {
                await DisplayAlert("Alert", "You don't have Internet", "OK");
                return;
            }
            await Navigation.PushAsync(new PaymentStep4());
        }
    }
}
