/*
 * Second step of the payment flow: once the XAML layout is built, each card and check button opens
 * the third step, with two handlers for each kind.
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
    public partial class PaymentStep2 : ContentPage
    {
        public PaymentStep2()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
        }

        /// <summary>
        /// All four handlers push a new PaymentStep3 instance, so each tap stacks a fresh page and
        /// Back returns here. The card-or-check choice is not passed on to the next page.
        /// </summary>
        async void CardClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PaymentStep3());
        }

        async void CardClicked2(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PaymentStep3());
        }

        async void CheckClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PaymentStep3());
        }

        async void CheckClicked2(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PaymentStep3());
        }
    }
}
