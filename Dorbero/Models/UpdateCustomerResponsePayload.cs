/*
 * Holds a customer-update response: producer, gateway, a transaction card and an error. Each can
 * be set from outside but only read inside the class.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Models;
using Dorbero.Services;
using Xamarin.Essentials;

namespace Dorbero.Models
{
    internal class UpdateCustomerResponsePayload
    {
        private string gatewayConnect;

        public string ProducerID { private get; set; }
        public string GatewayConnect
        {
            private get
            { return gatewayConnect; }
            set { gatewayConnect = value; }
        }
        /// <summary>
        /// A typed TransactionCard and ErrorRet, unlike the plain strings of the void payloads.
        /// </summary>
        public TransactionCard Transaction { private get; set; }
        public ErrorRet Error { private get; set; }
    }
}
