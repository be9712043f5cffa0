// Stand-in for UIKit.UIApplication of Xamarin.iOS: Main creates the registered delegate, lets it
// finish launching on the main thread, then runs the text screen in place of the display and touch.
using System;
using System.Linq;
using System.Reflection;
using Foundation;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

namespace UIKit
{
    public class UIApplication
    {
        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            var delegateType = Assembly.GetEntryAssembly().GetTypes()
                .First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == delegateClassName);
            var appDelegate = (FormsApplicationDelegate)Activator.CreateInstance(delegateType);
            MainLoop.Start();
            MainLoop.Post(() => appDelegate.FinishedLaunching(new UIApplication(), new NSDictionary()));
            Screen.Run(Console.In);
        }
    }
}
