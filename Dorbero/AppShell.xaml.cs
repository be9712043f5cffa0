/*
 * Acts as the app's navigation shell: it registers the page routes, runs an inactivity timer that
 * ends the session, and switches or renames the bottom tab items. The constructor starts a
 * one-shot ten-minute timer, and every Shell navigation restarts it through ResetTimeout. When the
 * timer fires, it either restarts itself if the logger reports an open popup, or sends a "timeout"
 * message. The constructor's subscriber handles that message by clearing
 * SessionService.LoggedInUser and calling SessionService.SetLogout. The static tab methods find
 * the live shell through App.AppShellRef and change items on the main thread.
 */
using System;
using System.Threading;
using Dorbero.CustomHandler;
using Dorbero.Models;
using Dorbero.Services;
using Dorbero.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Inactivity before the session is ended, in milliseconds.
        /// </summary>
        const double AutoLogoutInterval = 10 * 60 * 1000;

        /// <summary>
        /// Shared by every static member; it is only created in the constructor, so ResetTimeout
        /// called before any AppShell exists would dereference null.
        /// </summary>
        public static System.Timers.Timer _autologout;

        public AppShell()
        {
            InitializeComponent();
            RegisterRoutes();
            // 10 * 60 * 1000 = 600000 ms, ten minutes; AutoReset false makes it fire once per
            // Start, so only a restart arms it again.
            _autologout = new System.Timers.Timer(AutoLogoutInterval) { AutoReset = false };
            _autologout.Elapsed += Autologout_Elapsed;
            _autologout.Start();
            // Registered against this instance; MessagingCenter calls the handler on the sending
            // thread, which here is the timer's thread-pool thread. The user is cleared before
            // SetLogout runs.
            MessagingCenter.Subscribe<InvokeAutoLogout>(this, "timeout", (sender) =>
            {
                SessionService.LoggedInUser = null;
                SessionService.SetLogout();
            });

            // Both the start and the end of a navigation count as activity, so each route change
            // restarts the full ten minutes.
            this.Navigated += OnNavigated;
            this.Navigating += OnNavigating;
        }

        void RegisterRoutes()
        {
            // Each route is named after its page type through nameof, so navigating to nameof(X)
            // resolves to that page.
            Routing.RegisterRoute(nameof(Chat), typeof(Chat));
            Routing.RegisterRoute(nameof(Pdfhtmlview), typeof(Pdfhtmlview));

            Routing.RegisterRoute(nameof(HomePage), typeof(HomePage));
            Routing.RegisterRoute(nameof(ChangePassword), typeof(ChangePassword));
            Routing.RegisterRoute(nameof(adminaddmodifyusers), typeof(adminaddmodifyusers));
            Routing.RegisterRoute(nameof(adminaddpolicy), typeof(adminaddpolicy));
            Routing.RegisterRoute(nameof(adminmodifypolicy), typeof(adminmodifypolicy));
            Routing.RegisterRoute(nameof(TermsPage), typeof(TermsPage));
            Routing.RegisterRoute(nameof(cards), typeof(cards));
            Routing.RegisterRoute(nameof(manager), typeof(manager));
            Routing.RegisterRoute(nameof(detailsmanager), typeof(detailsmanager));
            Routing.RegisterRoute(nameof(Payments), typeof(Payments));
            Routing.RegisterRoute(nameof(otpverification), typeof(otpverification));
            Routing.RegisterRoute(nameof(reseetotpverification), typeof(reseetotpverification));
            Routing.RegisterRoute(nameof(Premier), typeof(Premier));
            Routing.RegisterRoute(nameof(PolicyHome), typeof(PolicyHome));
            Routing.RegisterRoute(nameof(PaymentOptions), typeof(PaymentOptions));
            Routing.RegisterRoute(nameof(Support), typeof(Support));
            Routing.RegisterRoute(nameof(ChangeTabToPayment), typeof(ChangeTabToPayment));

        }

        /// <summary>
        /// Restarts inactivity tracking by stopping and starting the static _autologout.
        /// </summary>
        public static void ResetTimeout()
        { 
            // Stopping before starting makes the interval count again from zero: activity at
            // minute 9 moves the logout to minute 19.
            _autologout.Stop();
            _autologout.Start();

        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this code runs off the UI
        /// thread; the log line records the popup state and the thread id.
        /// </summary>
        static void Autologout_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            LorvilioLogger _lorvilioLogger = new LorvilioLogger();
            _lorvilioLogger.LogEvent("AppShell Autologout_Elapsed " + _lorvilioLogger.isPopupOpen() + " - " + Thread.CurrentThread.ManagedThreadId);

            if (!_lorvilioLogger.isPopupOpen())
            {
                // MessagingCenter refuses a null sender; the subscriber in the constructor never
                // reads it.
                MessagingCenter.Send(new InvokeAutoLogout(), "timeout");
            }
            else
            {
                // With a popup open, the logout is deferred by another full interval rather than
                // dropped; this repeats every ten minutes until no popup is open.
                ResetTimeout();
            }

        }

        void OnNavigating(object sender, ShellNavigatingEventArgs e)
        {
            // Any exception from ResetTimeout is swallowed, so a timer failure never blocks
            // navigation.
            try
            {
                ResetTimeout();
            }
            catch (Exception ex)
            {
            }
        }

        void OnNavigated(object sender, ShellNavigatedEventArgs e)
        {

            try
            {
                ResetTimeout();
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Changes the tab state only when the current application is App. The change is posted to
        /// the main thread because shell items are UI objects. If AppShellRef is null, nothing
        /// changes.
        /// </summary>
        public static void SetTabBarSelectedItemHome()
        {
            if (Application.Current is App appCurrentRef)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    appCurrentRef.AppShellRef?.SetTabBarSelectedItemHomeInstance();
                });
            }
        }

        void SetTabBarSelectedItemHomeInstance()
        {
            // Home state: items 0, 3 and 4 are enabled and 1 and 2 are disabled; the shell needs
            // at least five items, or the indexer throws.
            this.Items[0].IsEnabled = true;
            this.Items[1].IsEnabled = false;
            this.Items[2].IsEnabled = false;
            this.Items[3].IsEnabled = true;
            this.Items[4].IsEnabled = true;

        }


        public static void SetTabBarSelectedItemPayment()
        {
            if (Application.Current is App appCurrentRef)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    appCurrentRef.AppShellRef?.SetTabBarSelectedItemPaymentInstance();
                });
            }
        }

        void SetTabBarSelectedItemPaymentInstance()
        {
            // Payment state mirrors the home state: item 1 is enabled, items 0 and 2 are disabled,
            // and items 3 and 4 stay enabled.
            this.Items[0].IsEnabled = false;
            this.Items[1].IsEnabled = true;
            this.Items[2].IsEnabled = false;
            this.Items[3].IsEnabled = true;
            this.Items[4].IsEnabled = true;
        }


        public static void SetTabBarDisablePolicyInfo()
        {
            if (Application.Current is App appCurrentRef)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    appCurrentRef.AppShellRef?.SetTabBarDisablePolicyInfoInstance();
                });
            }
        }

        void SetTabBarDisablePolicyInfoInstance()
        {
            // Touches only item 2 and leaves the other tabs as they were.
            this.Items[2].IsEnabled = false;
        }


        public static void SetTabBarEnablePolicyInfo()
        {
            if (Application.Current is App appCurrentRef)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    appCurrentRef.AppShellRef?.SetTabBarEnablePolicyInfoInstance();
                });
            }
        }

        void SetTabBarEnablePolicyInfoInstance()
        {
            // Re-enables item 2 alone; the home and payment states both disable it again.
            this.Items[2].IsEnabled = true;
        }
        public static void SetTabBarDisableIdCards()
        {
            if (Application.Current is App appCurrentRef)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    appCurrentRef.AppShellRef?.SetTabBarDisableIdCardsInstance();
                });
            }
        }

        void SetTabBarDisableIdCardsInstance()
        {
            // Touches only item 3.
            this.Items[3].IsEnabled = false;
        }


        public static void SetTabBarEnableIdCards()
        {
            if (Application.Current is App appCurrentRef)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    appCurrentRef.AppShellRef?.SetTabBarEnableIdCardsInstance();
                });
            }
        }

        void SetTabBarEnableIdCardsInstance()
        {
            // Re-enables item 3 alone.
            this.Items[3].IsEnabled = true;
        }

        /// <summary>
        /// Sets the titles of the first four shell items.
        /// </summary>
        void UpdateBottomBarText(string title1, string title2, string title3, string title4)
        {
            // Unlike the tab toggles, this has no main-thread dispatch, so it runs on the caller's
            // thread; the title of item 4 is not changed.
            this.Items[0].Title = title1;
            this.Items[1].Title = title2;
            this.Items[2].Title = title3;
            this.Items[3].Title = title4;
        }

        /// <summary>
        /// Casts MainPage to AppShell and throws if the main page is of another type.
        /// </summary>
        public static void updateTitles(string title1, string title2, string title3, string title4)
        {
            ((AppShell)Application.Current.MainPage).UpdateBottomBarText(title1, title2, title3, title4);
        }
    }
}
