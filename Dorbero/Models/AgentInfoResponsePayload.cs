/*
 * Holds agent contact and billing text as plain strings. Each property has only a set accessor,
 * which stores the value unchanged in a private field. Nothing in the class reads the fields back,
 * formats them or validates them, so a value that is never set stays null.
 */
using System.Net.Http;

namespace Dorbero.Models
{
    public class AgentInfoResponsePayload
    {
        string _agentName;
        public string agentName
        {
            set
            {
                _agentName = value;
            }
        }
        string _agentPhone;
        public string agentPhone
        {
            set
            {
                _agentPhone = value;
            }
        }
        /// <summary>
        /// The address is split over three separate properties. The class never joins them or
        /// checks whether any of them is filled.
        /// </summary>
        string _agentAddress1;
        public string agentAddress1
        {
            set
            {
                _agentAddress1 = value;
            }
        }
        string _agentAddress2;
        public string agentAddress2
        {
            set
            {
                _agentAddress2 = value;
            }
        }
        string _agentAddress3;
        public string agentAddress3
        {
            set
            {
                _agentAddress3 = value;
            }
        }
        string _billingMessage;
        public string billingMessage
        {
            set
            {
                _billingMessage = value;
            }
        }
        string _tollfreeBilling;
        public string tollfreeBilling
        {
            set
            {
                _tollfreeBilling = value;
            }
        }
    }
}
