using System;
using Xamarin.Forms;

namespace Dorbero.Services
{
    public class LorvilioLogger
    {
        /// <summary>
        /// Writes one time-stamped line to the app's log.
        /// </summary>
        public void LogEvent(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + message);
        }

        /// <summary>
        /// True while a modal page is open over the app.
        /// </summary>
        public bool isPopupOpen()
        {
            var mainPage = Application.Current?.MainPage;
            return mainPage != null && mainPage.Navigation.ModalStack.Count > 0;
        }
    }
}
