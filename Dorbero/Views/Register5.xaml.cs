/*
 * The last registration step shown here: after the same existence check, a free email is
 * lowercased into Settings.Email and CreatePassword is pushed. A taken email instead opens
 * AccountAlreadyExists modally.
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
    public partial class Register5 : ContentPage
    {
        public Register5()
        {
            InitializeComponent();
        }

        private async void Continue_Clicked(object sender, EventArgs e)
        {
            ApiService apiService = new ApiService();
            var exists = await apiService.DoesUserExist(Email.Text?.ToLower());
            // This is the same taken-email test as the earlier steps, so each step re-checks
            // whatever email its own field holds.
            if (exists.Result)
            {
                AccountAlreadyExists searchExists = new AccountAlreadyExists();
                await Navigation.PushModalAsync(searchExists);
            }
            else
            {
                // Only storing the email and the push are guarded here. A failure in either is
                // logged and answered with the ShowErrors modal.
                try
                {
                    Settings.Email = Email.Text.ToLower();
                    await Navigation.PushAsync(new CreatePassword());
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
