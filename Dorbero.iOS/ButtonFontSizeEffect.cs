/*
 * Registers an iOS platform effect under the name ButtonFontSizeEffect. Its attach and detach
 * hooks are empty, so the native view stays unchanged.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using Dorbero.iOS;

[assembly: ExportEffect(typeof(Dorbero.iOS.ButtonFontSizeEffect), "ButtonFontSizeEffect")]
namespace Dorbero.iOS
{
    public class ButtonFontSizeEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
        }

        protected override void OnDetached()
        {
        }
    }
}
