// Stand-in for Xamarin.Essentials.PhoneDialer: the device has no phone, so the number dialled is printed.
using System;

namespace Xamarin.Essentials
{
    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            Console.WriteLine("dialing " + number);
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
