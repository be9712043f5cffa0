using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.ViewModels;
using Dorbero.Views;
using Dorbero.Models;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using Dorbero.Assets;
using Dorbero.Token;
using System.Net.Http.Headers;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class login : ContentPage
    {
        public login()
        {
            // InitializeComponent builds the controls declared in the XAML. Named elements stay
            // null until it has run, so it must come before any code that touches them.
            InitializeComponent();
        }
        async void Switch_Toggled(Object sender, ToggledEventArgs e)
        {

        }

        async void Button_Clicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is async void, so a caller cannot await it and any exception escapes to the
        /// synchronization context instead of the caller.
        /// </summary>
        async void UpdateRemmemberMe(string username, string password)
        {

        }

        protected override void OnDisappearing()
        {
            // Calling the base keeps the Xamarin.Forms lifecycle handling for this page.
            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
        }

        void Button_ClickedLang(object sender, EventArgs e)
        {

        }

        async void BtnResetPassword_Clicked(object sender, EventArgs e)
        {

        }

        async void BtnRegister_Clicked(object sender, EventArgs e)
        {

        }
        async void ImageButton_Clicked(object sender, EventArgs e)
        {

        }
    }
}
