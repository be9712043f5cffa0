using System.Collections.Generic;
using Dorbero.Customers;

namespace Dorbero.Model
{
    /// <summary>
    /// A user's pending quote as the payment service answers it: where it is kept, its payment
    /// plans and its records.
    /// </summary>
    public class PaymentQuote
    {
        public string iSoftDbServerName { get; set; }
        public string iSoftDbName { get; set; }
        public int iAspireUserID { get; set; }
        public int intQType { get; set; }
        public int iInsureSoftQId { get; set; }
        public List<PaymentPlans> PaymentPlans { get; set; }
        public Customer QT_Customer { get; set; }
        public PolicyLevelRatingsRecord QT_PolicyLevelRatingsRecord { get; set; }
        public Notices QT_Notices { get; set; }
        public RecordsAndReqsRecord QT_RecordsAndReqsRecord { get; set; }
        public BorrowerOrBuyerRecord QT_BorrowerOrBuyerRecord { get; set; }
        public List<ProducerRecord> QT_ProducerRecord { get; set; }
        public FinalPolicyRateRecord QT_FinalPolicyRateRecord { get; set; }
    }
}
