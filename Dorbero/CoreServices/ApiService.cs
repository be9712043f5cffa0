using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Dorbero.Helpers;
using Dorbero.Models.allServices;
using Dorbero.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorbero.CoreServices
{
    /// <summary>
    /// Calls of the mobile backend that the settings file names.
    /// </summary>
    public class ApiService
    {
        static readonly HttpClient client = new HttpClient();

        string BackendUrl => AppSettingHelper.AppSettings.MobileBackend_API;

        /// <summary>
        /// Signs in; the reply holds the user and the user's policies, or null when the backend
        /// refuses the sign-in or cannot be reached.
        /// </summary>
        public async Task<JObject> Login(string email, string password)
        {
            try
            {
                var body = new StringContent(JsonConvert.SerializeObject(new { email, password }), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(BackendUrl + "/api/login", body);
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return JObject.Parse(await response.Content.ReadAsStringAsync());
            }
            catch (HttpRequestException ex)
            {
                new LorvilioLogger().LogEvent("ApiService Login " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Whether an account with this e-mail exists; Result is false when the call fails.
        /// </summary>
        public async Task<AppResponse> DoesUserExist(string email)
        {
            var response = new AppResponse();
            try
            {
                var reply = await client.GetStringAsync(BackendUrl + "/api/users/exists?email=" + Uri.EscapeDataString(email));
                response.Result = JObject.Parse(reply).Value<bool>("exists");
            }
            catch (Exception ex)
            {
                new LorvilioLogger().LogEvent("ApiService DoesUserExist " + ex.Message);
            }
            return response;
        }
    }
}
