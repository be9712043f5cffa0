/*
 * Repeats the reset flow's account check. The lowercased entry is looked up; a missing account
 * opens PageDoesNotExist modally, and an existing one replaces Settings.Email and pushes
 * ResetPassword3.
 */
using System;
using Dorbero.CoreServices;
using Dorbero.ErrorLogging;
using Dorbero.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetPassword2 : ContentPage
    {
        public ResetPassword2()
        {
            InitializeComponent();
        }

        private async void Continue_Clicked(object sender, EventArgs e)
        {
            ApiService apiService = new ApiService();
            var exists = await apiService.DoesUserExist(Email.Text?.ToLower());
            // Settings.Email is written only after the account is confirmed, so a failed check
            // keeps the earlier value.
            if (!exists.Result)
            {
                PageDoesNotExist doesntExist = new PageDoesNotExist();
                await Navigation.PushModalAsync(doesntExist);
            }
            else
            {
                try
                {
                    Settings.Email = Email.Text.ToLower();
                    await Navigation.PushAsync(new ResetPassword3());
                }
                catch (Exception ex)
                {
                    // Logs the error with a fresh ResetPassword2 instance and the handler name,
                    // then shows ShowErrors modally.
                    SharedCoreLogger.LogSharedCoreException(new ResetPassword2(), "Continue_Clicked", ex, "Error in navigating to next page.");
                    ShowErrors errors = new ShowErrors();
                    await Navigation.PushModalAsync(errors);
                }
            }
        }
    }
}
