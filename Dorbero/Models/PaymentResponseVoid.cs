/*
 * Defines two write-only payloads for a void-payment response: one for an EFT void and one for a
 * card void. Outside code can set every field but can read none of them. GatewayConnect uses an
 * explicit backing field, yet it behaves like the auto-properties around it.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Models;
using Dorbero.Services;
using Xamarin.Essentials;
using static Dorbero.Models.allServices.AppResponse;

namespace Dorbero.Models
{
    internal class VoidPaymentTranzpayEftResponsePayload
    {
        /// <summary>
        /// Backing field for GatewayConnect; it is read only through the private getter inside this
        /// class.
        /// </summary>
        private string gatewayConnect;

        public string CustomerID { private get; set; }
        public string ProducerID { private get; set; }
        public string GatewayConnect
        {
            private get
            { return gatewayConnect; }
            set { gatewayConnect = value; }
        }
        /// <summary>
        /// Posted date, status and amounts are kept as strings, as received.
        /// </summary>
        public string PostedDate { private get; set; }
        public string Status { private get; set; }
        public string CustomerName { private get; set; }
        public string BillingNameFirst { private get; set; }
        public string BillingNameLast { private get; set; }
        public string TransactionID { private get; set; }
        public string TransactionAmount { private get; set; }
    }
    /// <summary>
    /// The card variant adds authorization, response-code, CVV2 and AVS results, a billing address
    /// and a zip code. It has no CustomerID, which the EFT variant carries.
    /// </summary>
    internal class VoidPaymentTranzpayResponsePayload
    {
        /// <summary>
        /// Same write-only backing pattern as the EFT payload's field.
        /// </summary>
        private string gatewayConnect;

        public string ProducerID { private get; set; }
        public string GatewayConnect
        {
            private get
            { return gatewayConnect; }
            set { gatewayConnect = value; }
        }
        public string PostedDate { private get; set; }
        public string TransactionID { private get; set; }
        public string TransactionAmount { private get; set; }
        public string AuthorizationCode { private get; set; }
        public string ResponseCode { private get; set; }
        public string ResponseMessage { private get; set; }
        public string CVV2ResponseCode { private get; set; }
        public string CVV2ResponseMessage { private get; set; }
        public string AVSResponseCode { private get; set; }
        public string AVSResponseMessage { private get; set; }
        public string CustomerName { private get; set; }
        public string BillingNameFirst { private get; set; }
        public string BillingNameLast { private get; set; }
        public string BillingAddress { private get; set; }
        public string BillingCity { private get; set; }
        public string BillingState { private get; set; }
        public string BillingZipCode { private get; set; }
        public string BillingEmail { private get; set; }
    }

}
