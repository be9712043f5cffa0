/*
 * Loads the settings from a resource embedded in the assembly, deserializing its JSON into
 * AppSettings on first access and caching the result in a static field.
 */
using System.IO;
using Newtonsoft.Json;

namespace Dorbero.Helpers
{
    public static class AppSettingHelper
    {
        static AppSettings appSettings;

        /// <summary>
        /// The settings file shipped in the app, read once.
        /// </summary>
        public static AppSettings AppSettings
        {
            get
            {
                if (appSettings == null)
                {
                    // A missing resource gives a null stream, which makes the StreamReader
                    // constructor throw.
                    using (var reader = new StreamReader(typeof(AppSettingHelper).Assembly.GetManifestResourceStream("appsettings.json")))
                    {
                        appSettings = JsonConvert.DeserializeObject<AppSettings>(reader.ReadToEnd());
                    }
                }
                return appSettings;
            }
        }
    }
}
