/*
 * Code-behind of a XAML page whose Continue handler pushes a new Register2 page onto the
 * navigation stack, not modally.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Dashboard : ContentPage
    {
        public Dashboard()
        {
            InitializeComponent();
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Register2());
        }
    }
}
