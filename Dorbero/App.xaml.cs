/*
 * Works out the app's language at startup and exposes app-wide configuration as static properties.
 * The constructor reads the device region's two-letter ISO code into CurrentLang. SetNativeCulture
 * then matches it against country-code resources and sets NativeCul and a two-letter language
 * code. SetButtons looks up a resource keyed by that code. The order matters, because SetButtons
 * needs CurrentLang to be rewritten first. The static properties have private getters, so only
 * App's own code can read them.
 */
using System.Globalization;

using Xamarin.Forms;

using Dorbero.Services;

namespace Dorbero
{
    public partial class App : Application
    {

        #region Variables
        public static string MobileBackendUrl { private get; set; }

        public static string OneIncBackendUrl { private get; set; }
        public static BuildTypeEnum Build { private get; set; }
        public static string OneIncAuthenticationKey { private get; set; }
        public static string AppId = "com.example.mobileapp.";

        public static PayProcesserEnum PayProcesser { private get; set; }

        public static string CurrentLang { private get; set; }

        public static string CurrentLangButton { private get; set; }

        public static string AppVersion { private get; set; }

        public static CultureInfo NativeCul { private get; set; }

        public static string TransPayBackendUrl { private get; set; }

        public static string TransPayAuthenticationKey1 { private get; set; }
        public static string TransPayAuthenticationKey2 { private get; set; }
        public static string TransPayAuthenticationKey3 { private get; set; }

        #endregion

        /// <summary>
        /// The shell the app shows; AppShell's statics change its items.
        /// </summary>
        public AppShell AppShellRef { get; private set; }

        //Init
        public App()
        {
            // Loads the XAML resources, which SetNativeCulture and SetButtons read through
            // App.Current.Resources, so it must run first.
            InitializeComponent();
            // This is a region code, not a language code, until SetNativeCulture replaces it.
            CurrentLang = RegionInfo.CurrentRegion.TwoLetterISORegionName;
            SetNativeCulture();
            SetButtons();
            AppShellRef = new AppShell();
            MainPage = AppShellRef;
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
       
        internal static void SetNativeCulture()
        {
            // If the region matches none of the four country codes, NativeCul stays unset and
            // CurrentLang keeps the raw region code, which SetButtons then uses as its key.
            if(CurrentLang.Equals(App.Current.Resources["deCountryCode"]))
            {
                App.NativeCul = App.Current.Resources["de-DE"] as CultureInfo;
                App.CurrentLang = App.Current.Resources["deTwoLetterCode"] as string;
            }
            else if (CurrentLang.Equals(App.Current.Resources["enCountryCode"]))
            {
                App.NativeCul = App.Current.Resources["en-US"] as CultureInfo;
                App.CurrentLang = App.Current.Resources["enTwoLetterCode"] as string;
            }
            else if (CurrentLang.Equals(App.Current.Resources["frCountryCode"]))
            {
                App.NativeCul = App.Current.Resources["fr-FR"] as CultureInfo;
                App.CurrentLang = App.Current.Resources["frTwoLetterCode"] as string;
            }
            else if (CurrentLang.Equals(App.Current.Resources["itCountryCode"]))
            {
                App.NativeCul = App.Current.Resources["it-IT"] as CultureInfo;
                App.CurrentLang = App.Current.Resources["itTwoLetterCode"] as string;
            }
        }

        internal static void SetButtons()
        {
            // A missing key or a non-string resource leaves CurrentLangButton null rather than
            // throwing.
            App.Current.Resources.TryGetValue(App.CurrentLang, out var button);
            App.CurrentLangButton = button as string;
        }
    }

}
