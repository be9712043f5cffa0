/*
 * Sign-in page: the sign-in button sends the typed user name and password to ApiService, stores
 * the returned user and policy list in SessionService, and switches the app shell to its first
 * item. A null reply ends in an error alert instead. Other buttons push the reset-password and
 * registration pages onto the navigation stack. The page also declares handlers for a switch, a
 * language button, an image button and a remember-me update.
 */
using System;
using System.Collections.Generic;
using Dorbero.CoreServices;
using Dorbero.Services;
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
    public partial class login : ContentPage
    {
        public login()
        {
            InitializeComponent();
        }
        async void Switch_Toggled(Object sender, ToggledEventArgs e)
        {

        }

        /// <summary>
        /// Signs in against the backend; the reply fills the session and the home item shows.
        /// </summary>
        async void Button_Clicked(object sender, EventArgs e)
        {
            var reply = await new ApiService().Login(UserName.Text, Password.Text);
            // A null reply is the only failure case handled here, and it is reported to the user
            // as wrong credentials.
            if (reply == null)
            {
                await DisplayAlert("Sign in", "The e-mail or password is not correct.", "OK");
                return;
            }
            // The reply must carry "user" and "policies" entries. Both session fields are set
            // before the shell switch below, so the first item finds them in place when it is
            // shown.
            SessionService.LoggedInUser = reply["user"].ToObject<KnownUser>();
            SessionService.UserPoliciesList = reply["policies"].ToObject<List<UserPolicy>>();
            Shell.Current.CurrentItem = Shell.Current.Items[0];
        }

        async void UpdateRemmemberMe(string username, string password)
        {

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
        }

        void Button_ClickedLang(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each tap pushes a new ResetPassword page, so Back returns to this sign-in page.
        /// </summary>
        async void BtnResetPassword_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ResetPassword());
        }

        async void BtnRegister_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Register());
        }
        async void ImageButton_Clicked(object sender, EventArgs e)
        {

        }
    }
}
