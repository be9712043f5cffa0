using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class policyinfo : ContentPage
    {
        /// <summary>
        /// Write-only property whose setter discards the value.
        /// </summary>
        public string HtmlText 
        { 
            set
            {
            }
        }

        public policyinfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every appearance, so returning to this page pushes another PaymentStep6 each
        /// time.
        /// </summary>
        protected override void OnAppearing()
        {
            Navigation.PushAsync(new PaymentStep6());
        }
    }
}
