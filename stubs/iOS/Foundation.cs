// Stand-in for the parts of Xamarin.iOS's Foundation namespace that the iOS head names.
using System;

namespace Foundation
{
    /// <summary>
    /// Names a class for the runtime; UIApplication.Main finds the delegate by this name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class NSDictionary
    {
    }
}
