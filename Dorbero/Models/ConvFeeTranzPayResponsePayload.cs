/*
 * Keeps a fee as an unparsed string; the class is internal, so only its own assembly can use it.
 */
namespace Dorbero.Models
{
    class ConvFeeTranzPayResponsePayload
    {
        string _fee;
        public string fee
        {
            set
            {
                _fee = value;
            }
        }
    }
}
