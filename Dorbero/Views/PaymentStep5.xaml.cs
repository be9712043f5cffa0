/*
 * Shows a step of the payment flow; pressing Continue pushes PaymentStep6, where the payment plans
 * for the signed-in user's pending quote are loaded.
 */
using System;
using Newtonsoft.Json;
using Dorbero.Model;
using Dorbero.Web_Services;
using Dorbero.Helpers;
using Dorbero.Customers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentStep5 : ContentPage
    {
        public PaymentStep5()
        {
            InitializeComponent();
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new PaymentStep6());
        }
    }
}
