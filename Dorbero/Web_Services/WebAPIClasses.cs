using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Dorbero.Model;
using Newtonsoft.Json;

namespace Dorbero.Web_Services
{
    /// <summary>
    /// Calls of the payment service.
    /// </summary>
    public class WebAPIClasses
    {
        static readonly HttpClient client = new HttpClient();

        readonly string baseUrl;

        public WebAPIClasses(string baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        /// <summary>
        /// The pending quote of the user with this login name, with its payment plans.
        /// </summary>
        public async Task<PaymentQuote> GetPendingQuote(string loginName)
        {
            var reply = await client.GetStringAsync(baseUrl + "/api/Payment/pending_quote?email=" + Uri.EscapeDataString(loginName));
            return JsonConvert.DeserializeObject<PaymentQuote>(reply);
        }

        /// <summary>
        /// Posts the JSON message and returns the reply's body, or null when the call fails.
        /// </summary>
        public async Task<string> SendPayment(string url, string message)
        {
            try
            {
                var response = await client.PostAsync(url, new StringContent(message, Encoding.UTF8, "application/json"));
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return await response.Content.ReadAsStringAsync();
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
