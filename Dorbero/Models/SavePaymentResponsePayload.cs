/*
 * Holds the result of saving a payment method as a token; only BaseCardType is an int, while all
 * other fields are strings.
 */
using System;

namespace Dorbero.Models
{
    class SavePaymentResponsePayload
    {
        public string Token { get; set; }
        public string TokenCreationTime { get; set; }
        public string TimeZone { get; set; }
        public int BaseCardType { get; set; }
        public string ResponseCode { get; set; }
        public string Message { get; set; }
    }
}
