/*
 * An agency contact on the quote, which holds a list of these.
 */
namespace Dorbero.Model
{
    public class ProducerRecord
    {
        public string AgncyContactNm { get; set; }
        public string AgncyContactEmail { get; set; }
        public string AgncyContactPhoneNbr { get; set; }
    }
}
