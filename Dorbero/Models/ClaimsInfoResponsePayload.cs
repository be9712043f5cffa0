/*
 * Holds a claims message and a toll-free claims value as strings, stored unchanged by set-only
 * properties; any value never set stays null.
 */
namespace Dorbero.Models
{
    public class ClaimsInfoResponsePayload
    {
        string _claimsMessage;
        public string claimsMessage
        {
            set
            {
                _claimsMessage = value;
            }
        }
        string _tollfreeClaims;
        public string tollfreeClaims
        {
            set
            {
                _tollfreeClaims = value;
            }
        }
    }
}
