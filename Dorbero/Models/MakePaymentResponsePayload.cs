/*
 * Declares plain data classes for the result of a payment request, with no logic in any of them.
 * One shape is flat, with every field a string. Two are nested, one for EFT and one for card: each
 * wrapper holds producer and gateway identifiers, a Transaction holding a GatewayResponse, and an
 * ErrorRet. Amounts, dates and codes are all kept as strings, so any parsing or range checking
 * falls to the code that reads them.
 */
namespace Dorbero.Models
{
    /// <summary>
    /// All thirteen properties are strings, including postedAmount and transactionDate, so a caller
    /// must parse them before any arithmetic or date comparison.
    /// </summary>
    public class MakePaymentResponsePayload
    {
        public string token { get; set; }
        public string transactionId { get; set; }
        public string transactionDate { get; set; }
        public string timeZone { get; set; }
        public string authorizationCode { get; set; }
        public string batchNumber { get; set; }
        public string creditCardType { get; set; }
        public string holderName { get; set; }
        public string holderZip { get; set; }
        public string baseCardType { get; set; }
        public string postedAmount { get; set; }
        public string responseCode { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. It matches the card wrapper below
    /// except for the type of Transaction.
    /// </summary>
    class MakePaymentTranzpayResponsePayloadEft
    {
        public string ProducerID { get; set; }
        public string GatewayConnect { get; set; }
        public TransactionEft Transaction { get; set; }
        /// <summary>
        /// Error sits beside Transaction, and nothing here enforces which of the two is set, so a
        /// reader should check both for null.
        /// </summary>
        public ErrorRet Error { get; set; }

    }
    public class TransactionEft
    {
        public GatewayResponseEft GatewayResponse { get; set; }
    }

    class MakePaymentTranzpayResponsePayloadCard
    { 
        public string ProducerID { get; set; }
        public string GatewayConnect { get; set; }
        public TransactionCard Transaction { get; set; }
        public ErrorRet Error { get; set; }
    }

    public class TransactionCard
    {
        public GatewayResponseCard GatewayResponse { get; set; }
    }

    /// <summary>
    /// Every field is a string, including TransactionAmount, PostedDate and ExpirationDateMMYY, so
    /// their format is not checked by this type.
    /// </summary>
    public class GatewayResponseCard
    {
        public string TransactionType { get; set; }
        public string PostedDate { get; set; }
        public string TransactionID { get; set; }
        public string TransactionAmount { get; set; }
        public string AuthorizationCode { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string StatusMessage { get; set; }
        public string CVV2ResponseCode { get; set; }
        public string CVV2ResponseMessage { get; set; }
        public string AVSResponseCode { get; set; }
        public string AVSResponseMessage { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string Status { get; set; }
        public string Msg { get; set; }
        public string ExpirationDateMMYY { get; set;}
        public string CustomerName { get; set; }
        public string BillingZipCode { get; set; }
        public string BillingCountry { get; set; }
    }
}
