/*
 * Describes the contents of a member token and the agent record nested inside it. TokenPayloadDto
 * holds member identity, contact, policy and access data, and links to one AgentInfoDto through
 * AgentInfo. Both classes expose only set accessors that store values straight into private
 * fields. Value-typed members get defaults when never set: MemberId becomes 0 and Expired becomes
 * false, while every other field stays null.
 */
using System;
using System.Collections.Generic;

namespace Dorbero.Models
{
    /// <summary>
    /// AgentInfoDto holds five agency strings. Its ProducerCode is separate from
    /// TokenPayloadDto.ProducerCode, and nothing keeps the two equal.
    /// </summary>
    public class AgentInfoDto
    {
        string _agencyName;
        public string AgencyName
        {
            set
            {
                _agencyName = value;
            }
        }
        string _producerCode;
        public string ProducerCode
        {
            set
            {
                _producerCode = value;
            }
        }
        string _cpSuffix;
        public string CPSuffix
        {
            set
            {
                _cpSuffix = value;
            }
        }
        string _opfFlag;
        public string OPFFlag
        {
            set
            {
                _opfFlag = value;
            }
        }
        string _status;
        public string Status
        {
            set
            {
                _status = value;
            }
        }
    }

    public class TokenPayloadDto
    {
        /// <summary>
        /// MemberId is an int, so a value of 0 looks the same as an id that was never assigned.
        /// </summary>
        int _memberId;
        public int MemberId
        {
            set
            {
                _memberId = value;
            }
        }
        string _memberType;
        public string MemberType
        {
            set
            {
                _memberType = value;
            }
        }
        string _memberStatus;
        public string MemberStatus
        {
            set
            {
                _memberStatus = value;
            }
        }
        string _producerCode;
        public string ProducerCode
        {
            set
            {
                _producerCode = value;
            }
        }
        string _state;
        public string State
        {
            set
            {
                _state = value;
            }
        }
        string _memberName;
        public string MemberName
        {
            set
            {
                _memberName = value;
            }
        }
        string _email;
        public string Email
        {
            set
            {
                _email = value;
            }
        }
        string _policyNumber;
        public string PolicyNumber
        {
            set
            {
                _policyNumber = value;
            }
        }
        /// <summary>
        /// Guid is typed string, not System.Guid, so its format is not checked on assignment.
        /// </summary>
        string _guid;
        public string Guid
        {
            set
            {
                _guid = value;
            }
        }
        /// <summary>
        /// The setter keeps the exact list instance it is given, so later changes the caller makes
        /// to that list show through this field. Duplicates and null are accepted.
        /// </summary>
        IList<string> _accessRights;
        public IList<string> AccessRights
        {
            set
            {
                _accessRights = value;
            }
        }
        AgentInfoDto _agentInfo;
        public AgentInfoDto AgentInfo
        {
            set
            {
                _agentInfo = value;
            }
        }
        string _phoneNumber;
        public string PhoneNumber
        {
            set
            {
                _phoneNumber = value;
            }
        }
        /// <summary>
        /// Expired is stored as given; the class does not work it out from any date.
        /// </summary>
        bool _expired;
        public bool Expired
        {
            set
            {
                _expired = value;
            }
        }
    }
}
