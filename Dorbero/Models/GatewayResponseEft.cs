/*
 * Holds the values of an EFT gateway response as strings: transaction, status, billing and bank
 * details. Every property has a public setter and a private getter, so outside code can fill an
 * instance, for example through Newtonsoft deserialization, but cannot read it back.
 */
using System;
using Newtonsoft.Json;
using System.Net.Http;
using Dorbero.Models;
using Dorbero.Services;
using Xamarin.Essentials;
using static Dorbero.Models.allServices.AppResponse;

namespace Dorbero.Models
{
    public class GatewayResponseEft
    {
        /// <summary>
        /// Newtonsoft's default contract serializes only public getters, so serializing an instance
        /// writes none of these properties.
        /// </summary>
        public string TransactionType { set; private get; }
        public string PostedDate { set; private get; }
        public string StatusID { set; private get; }
        public string TransactionID { set; private get; }
        public string ReferenceNumber { set; private get; }
        /// <summary>
        /// Amounts and dates stay as the text received; nothing here parses or checks them.
        /// </summary>
        public string TransactionAmount { set; private get; }
        public string Msg { set; private get; }
        public string Status { set; private get; }
        public string ResponseMessage { set; private get; }
        public string CustomerName { set; private get; }
        public string BillingNameFirst { set; private get; }
        public string BillingNameLast { set; private get; }
        public string BillingAddress { set; private get; }
        public string BillingCity { set; private get; }
        public string BillingState { set; private get; }
        public string BillingCountry { set; private get; }
        public string BillingPhone { set; private get; }
        public string BillingFax { set; private get; }
        public string BillingEmail { set; private get; }
        public string CustomerID { set; private get; }
        public string RoutingNumber { set; private get; }
        /// <summary>
        /// RoutingNumber and bankRoutingNumber are separate members, and each keeps its own value.
        /// </summary>
        public string bankRoutingNumber { set; private get; }
        public string BankName { set; private get; }
        public string Action { set; private get; }
    }
}
