/*
 * Code-behind for a loading page whose constructor builds its compiled XAML layout; it also
 * declares a datachanged async method.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingPage : ContentPage
    {
        public LoadingPage()
        {
            InitializeComponent();
        }

        async void datachanged()
        {
        }
    }
}
