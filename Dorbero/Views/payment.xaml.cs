/*
 * Entry page of the payment flow; its pay button pushes PaymentStep2, which leads on through steps
 * 3 and 4 to PaymentStep5.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Views;
using Dorbero.Models;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using System.Net.Http.Headers;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class payment : ContentPage
    {
        public payment()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {

        }

        async void btnButtonBack_Clicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new PaymentStep2 is created on each tap and pushed onto the navigation stack.
        /// </summary>
        async void btnButtonPay1_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PaymentStep2());
        }

    }
}
