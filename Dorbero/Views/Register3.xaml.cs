/*
 * Repeats the previous step's check with the email typed on this page: a taken address opens
 * AccountAlreadyExists modally, and a free one overwrites Settings.Email and pushes Register4.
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
    public partial class Register3 : ContentPage
    {
        public Register3()
        {
            InitializeComponent();
        }

        private async void Continue_Clicked(object sender, EventArgs e)
        {
            ApiService apiService = new ApiService();
            var exists = await apiService.DoesUserExist(Email.Text?.ToLower());
            // When exists.Result is true the email is taken, so the user stays on this step.
            if (exists.Result)
            {
                AccountAlreadyExists searchExists = new AccountAlreadyExists();
                await Navigation.PushModalAsync(searchExists);
            }
            else
            {
                try
                {
                    // A null Email.Text passes the ?. lookup above but throws here; the catch
                    // turns that into a log entry and the ShowErrors page.
                    Settings.Email = Email.Text.ToLower();
                    await Navigation.PushAsync(new Register4());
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
