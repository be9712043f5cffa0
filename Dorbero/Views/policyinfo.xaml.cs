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

        bool backFromPayment;

        /// <summary>
        /// Each arrival at this page pushes PaymentStep6, but the return from it does not, so going
        /// back leaves the payment plans. An appearance while a page is still above this one is
        /// neither.
        /// </summary>
        protected override void OnAppearing()
        {
            if (Navigation.NavigationStack.Count == 1)
            {
                if (!backFromPayment)
                {
                    Navigation.PushAsync(new PaymentStep6());
                }
                backFromPayment = !backFromPayment;
            }
        }
    }
}
