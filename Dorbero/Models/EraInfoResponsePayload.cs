/*
 * Stores four strings, each assigned through a set-only property into a private field with no
 * conversion or checks.
 */
using System.Net.Http;

namespace Dorbero.Models
{
    public class EraInfoResponsePayload
    {
        string _era;
        public string era
        {
            set
            {
                _era = value;
            }
        }
        string _terms;
        public string terms
        {
            set
            {
                _terms = value;
            }
        }
        string _phone;
        public string phone
        {
            set
            {
                _phone = value;
            }
        }
        /// <summary>
        /// This agentPhone is a separate field from the one in AgentInfoResponsePayload, so setting
        /// one does not affect the other.
        /// </summary>
        string _agentPhone;
        public string agentPhone
        {
            set
            {
                _agentPhone = value;
            }
        }
    }
}
