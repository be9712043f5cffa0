namespace Dorbero.Model
{
    /// <summary>
    /// A way to pay a quote: the number of payments, the share paid down and the fee on each
    /// later payment.
    /// </summary>
    public class PaymentPlans
    {
        public int iPaymentPlanId { get; set; }
        public string sPaymentPlanName { get; set; }
        public int iNumberOfPayments { get; set; }
        public decimal dDownPaymentPct { get; set; }
        public decimal dInstallmentFee { get; set; }
    }
}
