/*
 * Code-behind of a XAML page whose close button pops the top modal page, so it is meant to be
 * shown modally.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountAlreadyExists : ContentPage
    {
        public AccountAlreadyExists()
        {
            InitializeComponent();
        }

        async void Close_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }
}
