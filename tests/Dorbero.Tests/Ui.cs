/*
 * Launches the iOS app delegate in-process against a local backend server on a free loopback port.
 * Page access goes through Run so it happens on the main thread, and waits poll the page in front.
 * StartApp must come first, and it resets alerts and session state on each launch. Parallel tests
 * are off because the server, Alert and application are shared static state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Backend;
using Dorbero.Helpers;
using Dorbero.iOS;
using Foundation;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorbero.Tests
{
    /// <summary>
    /// Starts the app as the device does, against the backend stand-in, and works its pages on the
    /// main thread as the text screen does.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Created on the first StartApp and kept, so every later test uses the same server.
        /// </summary>
        static BackendServer backend;

        /// <summary>
        /// Last alert a page raised since the latest StartApp, or null.
        /// </summary>
        public static AlertArguments Alert;

        static Ui() => Forms.Init();

        public static void StartApp()
        {
            if (backend == null)
            {
                // Binding port 0 makes the OS choose a free port, which is read and released for
                // the server.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                backend = BackendServer.Start(port);
                AppSettingHelper.AppSettings.MobileBackend_API = backend.Url;
                AppSettingHelper.AppSettings.PaymentServices_API = backend.Url;
                MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Ui), Page.AlertSignalName, (page, alert) => Alert = alert);
            }
            Alert = null;
            Run(() => new AppDelegate().FinishedLaunching(new UIApplication(), new NSDictionary()));
            // Cleared after launch so each test starts signed out with no policies.
            Services.SessionService.LoggedInUser = null;
            Services.SessionService.UserPoliciesList = new List<Models.UserPolicy>();
            WaitUntil(() => Shown != null);
        }

        /// <summary>
        /// Off the main thread the call is marshalled and blocked on; on it, it runs directly,
        /// since blocking there would deadlock.
        /// </summary>
        public static T Run<T>(Func<T> function) =>
            Device.IsInvokeRequired ? Device.InvokeOnMainThreadAsync(function).Result : function();

        public static void Run(Action action) => Run(() => { action(); return true; });

        public static AppShell Shell => (AppShell)Xamarin.Forms.Application.Current.MainPage;

        /// <summary>
        /// The page in front: the top modal page, else the shell's.
        /// </summary>
        public static Page Shown => Run(() =>
        {
            var modal = Shell.Navigation.ModalStack;
            return modal.Count > 0 ? modal[modal.Count - 1] : Shell.CurrentPage;
        });

        public static void WaitUntil(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            // Checked on the main thread every 20 ms; the assert fails once the deadline passes.
            while (!Run(condition))
            {
                Assert.True(DateTime.UtcNow < end, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        public static T WaitFor<T>() where T : Page
        {
            WaitUntil(() => Shown is T);
            return (T)Shown;
        }

        /// <summary>
        /// Depth-first: each element comes before its own descendants.
        /// </summary>
        public static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>
        /// Single throws unless exactly one button on the shown page has that text.
        /// </summary>
        public static void Tap(string text) => Run(() =>
            ((IButtonController)Descendants(Shown).OfType<Button>().Single(b => b.Text == text)).SendClicked());

        public static void Type(string entry, string text) => Run(() => { Shown.FindByName<Entry>(entry).Text = text; });

        public static void Open(Page page) => Run(() => Shell.CurrentItem.CurrentItem.Navigation.PushAsync(page));

        public static void ShowItem(int index) => Run(() => { Shell.CurrentItem = Shell.Items[index]; });

        public static void SignIn(string email, string password)
        {
            // Item 4 holds the login page, whose entries are named UserName and Password.
            ShowItem(4);
            WaitFor<Views.login>();
            Type("UserName", email);
            Type("Password", password);
            Tap("Sign in");
        }
    }
}
