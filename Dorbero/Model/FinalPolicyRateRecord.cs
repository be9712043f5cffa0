/*
 * Decimal amounts and a percentage from the quote's final rating, set from the pending-quote JSON
 * by property name.
 */
namespace Dorbero.Model
{
    public class FinalPolicyRateRecord
    {
        public decimal RatesAnnualBasicPremiumAmt { get; set; }
        public decimal RatesExcessLiabilityOptAmt { get; set; }
        public decimal RatesNoClaimsDiscountPct { get; set; }
        public decimal LessCreditsAmt { get; set; }
        public decimal LessDiscountsAmt { get; set; }
    }
}
