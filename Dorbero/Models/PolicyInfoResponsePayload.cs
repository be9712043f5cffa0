/*
 * Holds an array of HTML string parts and stores the array reference without copying it.
 */
using System.Net.Http;

namespace Dorbero.Models
{
    public class PolicyInfoResponsePayload
    {
        string[] _htmlParts;
        public string[] htmlParts
        {
            set
            {
                _htmlParts = value;
            }
        }
    }
}
