/*
 * Starts the password-reset flow. One button dials technical support; the other checks that the
 * entered email belongs to an existing account. Unlike registration, a missing account is the case
 * that stops the flow and shows PageDoesNotExist modally. A known account is lowercased into
 * Settings.Email, and ResetPassword2 is pushed.
 */
using System;
using Dorbero.CoreServices;
using Dorbero.ErrorLogging;
using Dorbero.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetPassword : ContentPage
    {
        public ResetPassword()
        {
            InitializeComponent();
        }

        private async void DialTechSupport_Clicked(object sender, EventArgs e)
        {
            try
            {
                // DialCall is given a fixed number, and the catches below treat failures
                // differently by their type.
                await DialCall.CallTechnicalSupport("1-555-010-0199");
            }
            catch (Xamarin.Essentials.FeatureNotSupportedException ex)
            {
                // FeatureNotSupportedException from Xamarin.Essentials means the device cannot
                // place the call, so the user gets a plain alert instead of the error page. This
                // catch must stay ahead of the general one.
                SharedCoreLogger.LogSharedCoreException(new ResetPassword7(), "DialTech_Clicked", ex, "Technical Support could not be dialed.");
                await DisplayAlert("Support not supported", "Technical support dial not supported on this device.", "Ok");
                return;
            }
            catch (Exception ex)
            {
                SharedCoreLogger.LogSharedCoreException(new ResetPassword6(), "DialTech_Clicked", ex, "Error in navigating to next page.");
                ShowErrors errors = new ShowErrors();
                await Navigation.PushModalAsync(errors);
            }
        }

        private async void Continue_Clicked(object sender, EventArgs e)
        {
            ApiService apiService = new ApiService();
            var exists = await apiService.DoesUserExist(Email.Text?.ToLower());
            // The test is inverted compared with registration: the flow goes on only when the
            // account exists.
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
                    await Navigation.PushAsync(new ResetPassword2());
                }
                catch (Exception ex)
                {
                    SharedCoreLogger.LogSharedCoreException(new ResetPassword(), "Continue_Clicked", ex, "Error in navigating to next page.");
                    ShowErrors errors = new ShowErrors();
                    await Navigation.PushModalAsync(errors);
                }
            }
        }
    }
}
