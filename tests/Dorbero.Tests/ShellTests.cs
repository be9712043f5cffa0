/*
 * Checks the shell's handling of the session. It covers sign-in filling the session and its
 * refusal, and what postpones or restarts the auto-logout timer. It also covers the tab modes that
 * switch shell items on and off, and the culture chosen from the device region. State is read or
 * changed on the main thread through Ui.Run.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Dorbero.Models;
using Dorbero.Services;
using Dorbero.Views;
using Xamarin.Forms;
using Xunit;

namespace Dorbero.Tests
{
    public class ShellTests
    {
        [Fact]
        public void SignInFillsTheSessionAndShowsHome()
        {
            Ui.StartApp();
            Ui.SignIn("anna@example.com", "anna-pass1");

            Ui.WaitFor<HomePage>();
            Assert.Equal("anna@example.com", SessionService.LoggedInUser.loginname);
            // The session keeps the policies in the order given, each as policy number and state.
            Assert.Equal(new[] { "HO-1001 FL", "HO-1002 TX", "HO-1003 CA" },
                SessionService.UserPoliciesList.Select(p => p.Pol + " " + p.Stt));
        }

        [Fact]
        public void RefusedSignInShowsAnAlertAndLeavesTheSessionEmpty()
        {
            Ui.StartApp();
            Ui.SignIn("anna@example.com", "wrong");

            // A refused sign-in only shows an alert titled "Sign in". The user stays null, the
            // policy list stays empty and the login page stays in front.
            Ui.WaitUntil(() => Ui.Alert != null);
            Assert.Equal("Sign in", Ui.Alert.Title);
            Assert.Null(SessionService.LoggedInUser);
            Assert.Empty(SessionService.UserPoliciesList);
            Assert.IsType<login>(Ui.Shown);
        }

        [Fact]
        public void TimeoutEndsTheSessionButAnOpenPopupPostponesIt()
        {
            Ui.StartApp();
            SessionService.LoggedInUser = new KnownUser { loginname = "anna@example.com" };
            Ui.Run(() => Ui.Shell.Navigation.PushModalAsync(new ShowErrors()));
            Ui.WaitFor<ShowErrors>();
            // At 50 ms the 400 ms sleep covers several ticks. Yet with the error popup open, the
            // user stays signed in and the timer keeps running.
            AppShell._autologout.Interval = 50;

            Thread.Sleep(400);
            Assert.NotNull(SessionService.LoggedInUser);
            Assert.True(AppShell._autologout.Enabled);

            // Closing the popup lets the pending logout go on to the login page and clear the
            // user.
            Ui.Tap("Close");
            Ui.WaitFor<login>();
            Assert.Null(SessionService.LoggedInUser);
        }

        [Fact]
        public void NavigationRestartsTheTimer()
        {
            Ui.StartApp();
            // Stopped here, so only the navigation to item 1 can have started it again.
            AppShell._autologout.Stop();

            Ui.ShowItem(1);
            Ui.WaitFor<payment>();

            Assert.True(AppShell._autologout.Enabled);
        }

        [Fact]
        public void TabModesSetTheItemsAndUpdateTitlesSetsTheirTitles()
        {
            Ui.StartApp();
            bool[] Enabled() => Ui.Run(() => Ui.Shell.Items.Select(item => item.IsEnabled).ToArray());
            void Check(System.Action mode, params bool[] expected)
            {
                mode();
                Ui.Run(() => { });
                Assert.Equal(expected, Enabled());
            }

            // Modes apply in turn, each on the state the last one left; the flags are the five
            // shell items in order. The home mode leaves items 0, 3 and 4 on. Enabling policy info
            // then turns item 2 on, and disabling ID cards turns item 3 off.
            Check(AppShell.SetTabBarSelectedItemHome, true, false, false, true, true);
            Check(AppShell.SetTabBarEnablePolicyInfo, true, false, true, true, true);
            Check(AppShell.SetTabBarDisableIdCards, true, false, true, false, true);
            Check(AppShell.SetTabBarSelectedItemPayment, false, true, false, true, true);
            Check(AppShell.SetTabBarEnableIdCards, false, true, false, true, true);
            Check(AppShell.SetTabBarEnablePolicyInfo, false, true, true, true, true);
            Check(AppShell.SetTabBarDisablePolicyInfo, false, true, false, true, true);

            // updateTitles sets the first four titles; the fifth item keeps "Sign in".
            Ui.Run(() => AppShell.updateTitles("A", "B", "C", "D"));
            Assert.Equal(new[] { "A", "B", "C", "D", "Sign in" }, Ui.Run(() => Ui.Shell.Items.Select(item => item.Title).ToArray()));
        }

        [Fact]
        public void TheDeviceRegionSetsTheCultureAndAnUnknownRegionChangesNothing()
        {
            // The App properties are static, so reflection reads them with a null target.
            object Read(string property) => typeof(App).GetProperty(property).GetValue(null);
            void StartIn(string culture)
            {
                // CurrentCulture is per thread, so it is set, and its cached data cleared, on the
                // thread Ui.Run uses.
                Ui.Run(() =>
                {
                    CultureInfo.CurrentCulture = new CultureInfo(culture);
                    CultureInfo.CurrentCulture.ClearCachedData();
                });
                Ui.StartApp();
            }
            try
            {
                StartIn("de-DE");
                Assert.Equal(new CultureInfo("de-DE"), Read("NativeCul"));
                Assert.Equal("de", Read("CurrentLang"));
                Assert.Equal("Deutsch", Read("CurrentLangButton"));

                // NativeCul is reset first. A null after starting in en-GB then shows that the
                // unknown region set nothing and left the language button null. CurrentLang still
                // takes the region code GB.
                App.NativeCul = null;
                StartIn("en-GB");
                Assert.Null(Read("NativeCul"));
                Assert.Equal("GB", Read("CurrentLang"));
                Assert.Null(Read("CurrentLangButton"));
            }
            finally
            {
                // The invariant culture is put back so later tests do not start in en-GB.
                Ui.Run(() =>
                {
                    CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                    CultureInfo.CurrentCulture.ClearCachedData();
                });
            }
        }
    }
}
