/*
 * Annual premium of the policy, read from the quote's JSON.
 */
namespace Dorbero.Model
{
    public class PolicyLevelRatingsRecord
    {
        public decimal AnnualPremiumAmt { get; set; }
    }
}
