/*
 * Code-behind of a XAML page whose close button pops the top modal page, so it should be opened
 * modally.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageDoesNotExist : ContentPage
    {
        public PageDoesNotExist()
        {
            InitializeComponent();
        }

        async void Close_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }
}
