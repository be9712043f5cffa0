using System.Collections.Generic;
using Dorbero.Models;
using Xamarin.Forms;

namespace Dorbero.Services
{
    /// <summary>
    /// The signed-in user and that user's policies, kept until the session ends.
    /// </summary>
    public static class SessionService
    {
        public static KnownUser LoggedInUser { get; set; }

        public static List<UserPolicy> UserPoliciesList { get; set; } = new List<UserPolicy>();

        /// <summary>
        /// Ends the session and shows the sign-in item, on the main thread.
        /// </summary>
        public static void SetLogout()
        {
            LoggedInUser = null;
            UserPoliciesList = new List<UserPolicy>();
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Application.Current is App appCurrentRef && appCurrentRef.AppShellRef != null)
                {
                    appCurrentRef.AppShellRef.CurrentItem = appCurrentRef.AppShellRef.Items[4];
                }
            });
        }
    }
}
