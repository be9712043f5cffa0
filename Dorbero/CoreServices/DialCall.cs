using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Dorbero.CoreServices
{
    public static class DialCall
    {
        /// <summary>
        /// Opens the phone dialer on the support number.
        /// </summary>
        public static Task CallTechnicalSupport(string number)
        {
            PhoneDialer.Open(number);
            return Task.CompletedTask;
        }
    }
}
