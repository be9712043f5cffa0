/*
 * Shows the registration page; its Continue handler reads no entered values and pushes the
 * Dashboard page onto the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using Dorbero.Model;
using Dorbero.Web_Services;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Register : ContentPage
    {
        public Register()
        {
            InitializeComponent();
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Dashboard());
        }
    }
}
