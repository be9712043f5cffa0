/*
 * Pairs a login name with a full policy number; both can be read and written.
 */
namespace Dorbero.Models
{
    public class KnownUser
    {
        public string loginname { set;  get; }
        public string fullPolicyNumber { set; get; }

    }
}
