/*
 * Supplies the iOS page renderer for cards pages. Its only override, ViewWillDisappear, just
 * passes the call on to the base renderer.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using Dorbero.Views;
using Dorbero.iOS;

[assembly: ExportRenderer(typeof(cards), typeof(cardsrender))]
namespace Dorbero.iOS
{
    public class cardsrender : PageRenderer
    {
        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
        }

       
    }
}
