using System;
using Dorbero.Services;
using Xamarin.Forms;

namespace Dorbero.ErrorLogging
{
    public static class SharedCoreLogger
    {
        /// <summary>
        /// Logs one line naming the page's type, the method, the message and the exception.
        /// </summary>
        public static void LogSharedCoreException(Page page, string method, Exception exception, string message)
        {
            new LorvilioLogger().LogEvent(page.GetType().Name + "." + method + ": " + message + " " + exception);
        }
    }
}
