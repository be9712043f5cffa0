// Stand-in for Xamarin.Forms.Platform.iOS: no native views exist on this machine, so the delegate
// only keeps the application and the renderer and effect bases do nothing.
using UIKit;

namespace Xamarin.Forms.Platform.iOS
{
    public class FormsApplicationDelegate
    {
        public virtual bool FinishedLaunching(UIApplication uiApplication, Foundation.NSDictionary launchOptions)
        {
            return true;
        }

        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
        }
    }

    public abstract class PlatformEffect : PlatformEffect<object, object>
    {
    }

    public class PageRenderer
    {
        public virtual void ViewWillDisappear(bool animated)
        {
        }
    }
}

namespace Xamarin.Forms
{
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(System.Type handler, System.Type target) : base(handler, target)
        {
        }
    }
}
