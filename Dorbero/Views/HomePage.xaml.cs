/*
 * Code-behind for a home content page whose layout is compiled from XAML and built by the
 * constructor. It declares event handlers that the markup can wire up: dial buttons for agent,
 * claims and era, a payment button, login and delete-registration extras, marketing-message link
 * and dial buttons, and an update-app button. It also declares appearing and disappearing
 * overrides.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Dorbero.Models;
using Newtonsoft.Json;
using Dorbero.Services;
using System.Net.Http.Headers;
using System.Net.Http;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            // InitializeComponent must run before anything touches the named XAML elements, since
            // it is what creates them.
            InitializeComponent();
            
        }

        void CreateLayoutUI()
        {

        }

        void SetMainIsVisible()
        {
        }

        void ApplyVersionButton()
        {
        }
        void ApplyEraInfo()
        {

        }
        void ApplyClaimsInfo()
        {

        }

        void ApplyAgentInfo()
        {

        }

        void ApplyMarketingMessage()
        {

        }

        async void DialAgent_Clicked(object sender, EventArgs e)
        {
        }

        protected override void OnAppearing()
        {
        }

        protected override void OnDisappearing()
        {
        }

        async void DialClaims_Clicked(object sender, EventArgs e)
        {
        }

        async void DialEra_Clicked(object sender, EventArgs e)
        {

        }

        void extraClickedLogin(object sender, EventArgs e)
        {

        }
        void extraDeleteRegistration(object sender, EventArgs e)
        {

        }

        async void MakePayment_Clicked(object sender, EventArgs e)
        {

        }

        void TxtMarketingMessageLinkUrl_Clicked(object sender, EventArgs e)
        {

        }

        async void TxtMarketingMessageDialButton_Clicked(object sender,EventArgs e)
        {

        }

        async void UpdateAppButton_Clicked(object sender, EventArgs e)
        {

        }
    }
}
