/*
 * Registers an iOS platform effect under the name ButtonFontSizeWrapEffect. Its attach and detach
 * hooks are empty, so the native view stays as it is.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using Dorbero.iOS;

[assembly: ExportEffect(typeof(Dorbero.iOS.ButtonFontSizeWrapEffect), "ButtonFontSizeWrapEffect")]
namespace Dorbero.iOS
{
    public class ButtonFontSizeWrapEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
        }

        protected override void OnDetached()
        {
        }
    }
}
