/*
 * Handles the Continue button of a registration step. It looks up the lowercased email through
 * ApiService and opens AccountAlreadyExists modally when that email is already taken. Otherwise it
 * stores the email in Settings.Email and pushes Register3 onto the navigation stack.
 */
using System;
using Dorbero.CoreServices;
using Dorbero.ErrorLogging;
using Dorbero.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Register2 : ContentPage
    {
        public Register2()
        {
            InitializeComponent();
        }

        private async void Continue_Clicked(object sender, EventArgs e)
        {
            ApiService apiService = new ApiService();
            var exists = await apiService.DoesUserExist(Email.Text?.ToLower());
            // A taken email stops the flow on this page, and Settings.Email is left as it was.
            if (exists.Result)
            {
                AccountAlreadyExists searchExists = new AccountAlreadyExists();
                await Navigation.PushModalAsync(searchExists);
            }
            else
            {
                // The lookup sits outside this try, so only failures in storing the email or
                // pushing Register3 reach the catch. The catch logs the error and shows ShowErrors
                // modally.
                try
                {
                    Settings.Email = Email.Text.ToLower();
                    await Navigation.PushAsync(new Register3());
                }
                catch (Exception ex)
                {
                    SharedCoreLogger.LogSharedCoreException(new CreateAccount(), "Continue_Clicked", ex, "Error in navigating to next page.");
                    ShowErrors errors = new ShowErrors();
                    await Navigation.PushModalAsync(errors);
                }
            }
        }
    }
}
