using Xamarin.Forms;

namespace Dorbero.Views
{
    /// <summary>
    /// An empty ContentPage with no content or behavior of its own.
    /// </summary>
    public class adminaddpolicy : ContentPage
    {
    }
}
