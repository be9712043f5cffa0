/*
 * Borrower or buyer contact details, read from the pending quote's JSON by property name.
 */
namespace Dorbero.Model
{
    public class BorrowerOrBuyerRecord
    {
        public string BorBuyContactFullName { get; set; }
        public string BorBuyEmail { get; set; }
        public string BorBuyPhoneNbr { get; set; }
        public string BorBuyCell { get; set; }
    }
}
