using System.Linq;
using Foundation;
using UIKit;

namespace Dorbero.iOS
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the
    // User Interface of the application, as well as listening (and optionally responding) to
    // application events from iOS.
    [Register("AppDelegate")]
    public class AppDelegate : global::Xamarin.Forms.Platform.iOS.FormsApplicationDelegate
    {
        /// <summary>
        /// This is a public field, so other code can flip it at run time; it starts false.
        /// </summary>
        public bool LandscapeToggle = false;

        /// <summary>
        /// Both handlers take the Forms Application as sender, and neither does anything when
        /// called.
        /// </summary>
        void OnPrimaryAppEvent(Xamarin.Forms.Application sender)
        {
        }

        void OnSecondaryAppEvent(Xamarin.Forms.Application sender)
        {
        }

        /// <summary>
        /// Called when the app has launched: starts Xamarin.Forms and loads the shared app.
        /// </summary>
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
            global::Xamarin.Forms.Forms.Init();
            LoadApplication(new App());
            return base.FinishedLaunching(app, options);
        }

    }
}
