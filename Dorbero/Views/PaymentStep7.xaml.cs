/*
 * Shows the step reached from the payment page or from Continue on PaymentStep6; its Continue
 * button pushes PaymentStep65 onto the navigation stack.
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
    public partial class PaymentStep7 : ContentPage
    {
        public PaymentStep7()
        {
            InitializeComponent();
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new PaymentStep65());
        }
    }
}
