/*
 * Another registration step with the same check. A taken email opens AccountAlreadyExists modally;
 * a free one replaces Settings.Email with its lowercased form and pushes Register5.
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
    public partial class Register4 : ContentPage
    {
        public Register4()
        {
            InitializeComponent();
        }

        private async void Continue_Clicked(object sender, EventArgs e)
        {
            ApiService apiService = new ApiService();
            var exists = await apiService.DoesUserExist(Email.Text?.ToLower());
            // Both the lookup and the stored value are lowercased, so an entry of "ABC" is checked
            // and saved as "abc".
            if (exists.Result)
            {
                AccountAlreadyExists searchExists = new AccountAlreadyExists();
                await Navigation.PushModalAsync(searchExists);
            }
            else
            {
                try
                {
                    Settings.Email = Email.Text.ToLower();
                    await Navigation.PushAsync(new Register5());
                }
                catch (Exception ex)
                {
                    // Before the modal error page opens, the logger gets a new CreateAccount
                    // instance and the handler name as context.
                    SharedCoreLogger.LogSharedCoreException(new CreateAccount(), "Continue_Clicked", ex, "Error in navigating to next page.");
                    ShowErrors errors = new ShowErrors();
                    await Navigation.PushModalAsync(errors);
                }
            }
        }
    }
}
