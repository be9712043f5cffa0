using System;
using System.Linq;
using Foundation;
using UIKit;

namespace Dorbero.iOS
{
    /// <summary>
    /// The third argument to UIApplication.Main must match the name in the Register attribute on
    /// AppDelegate.
    /// </summary>
    public class Application
    {
        // This is the main entry point of the application.
        static void Main(string[] args)
        {
            // if you want to use a different Application Delegate class from "AppDelegate"
            // you can specify it here.
            UIApplication.Main(args, null, "AppDelegate");
        }
    }
}
