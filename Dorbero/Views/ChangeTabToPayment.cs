/*
 * An empty ContentPage with no content or behavior of its own.
 */
using Xamarin.Forms;

namespace Dorbero.Views
{
    public class ChangeTabToPayment : ContentPage
    {
    }
}
