/*
 * Declares result shapes for bank and card verification and for adding or fetching a customer,
 * plus the shared ErrorRet code-and-message pair. None of them has logic.
 * AddCustomerResponsePayload reuses TransactionCard, so its gateway response carries the same
 * fields as a card payment result.
 */
using System;

namespace Dorbero.Models
{
    public class VerifyBankInfoResponsePayload
    {
        public ServerReferenceData serverReferenceData { get; set; }
        public string responseCode { get; set; }
        public string message { get; set; }
    }
    public class ServerReferenceData
    {
        /// <summary>
        /// The explicit null initializer equals the default for a reference type, so the property
        /// starts as null either way.
        /// </summary>
        public String serverReferenceData1 { get; set; } = null;
    }

    public class VerifyCardInfoResponsePayload
    {
        public string responseCode { get; set; }
        public String message { get; set; } = null;
    }
    class AddCustomerResponsePayload
    {
        public string ProducerID { get; set; }
        public string GatewayConnect { get; set; }
        public TransactionCard Transaction { get; set; }
        public ErrorRet Error { get; set; }
    }

    class GetCustomerResponsePayload
    {
        public string CustomerID { get; set; }
        public string ProducerID { get; set; }
        public string GatewayConnect { get; set; }
        public string PostedDate { get; set; }
        public string Status { get; set; }
        public string CustomerName { get; set; }
        public string BillingNameFirst { get; set; }
        public string BillingNameLast { get; set; }
        public string BillingAddress { get; set; }
        public string BillingCity { get; set; }
        public string BillingState { get; set; }
        public string BillingZipCode { get; set; }
        public string BillingEmail { get; set; }
        public string Msg { get; set; }
        public ErrorRet Error { get; set; }
    }
    /// <summary>
    /// This type is shared by both payment wrappers and both customer payloads as their error
    /// holder. Code and Msg are both strings.
    /// </summary>
    public class ErrorRet
    {
        public string Code { get; set; }
        public string Msg { get; set; }
    }
}
