/*
 * Holds values in plain data classes, one class per payload shape, with no logic beyond storing
 * what is assigned. Each class pairs private backing fields with public properties that declare
 * only a set accessor, so values go in by property assignment and sit in the fields; no member
 * shown here reads them back. Setters do no validation, trimming, conversion or defaulting, so
 * null, empty or malformed text is stored exactly as given. The classes share no state and need no
 * call order, and a property may be assigned repeatedly, with the last assignment winning.
 */
using System;

namespace Dorbero.Models
{
    /// <summary>
    /// Stores the content and styling of one message, including button, colour and image values;
    /// every field starts as null, and HasMessage as false, until its setter runs.
    /// </summary>
    public class MarketingMessageResponsePayload
    {
        /// <summary>
        /// Until HasMessage is assigned, this keeps the Boolean default of false, whatever the text
        /// fields hold; nothing here ties the flag to whether Message is set.
        /// </summary>
        private Boolean _hasMessage;
        private String _messageHeader;
        private String _message;
        private String _messageFooter;
        private String _dialButton;
        private String _dialButtonText;
        private String _dialButtonNumber;
        private String _linkButton;
        private String _linkButtonText;
        private String _linkButtonURL;
        private String _backgroundColor;
        private String _fontColor;
        /// <summary>
        /// Each ESP-suffixed field mirrors the name of an earlier text field and is set
        /// independently, so one member of a pair can be filled while the other stays null.
        /// </summary>
        private String _messageHeaderESP;
        private String _messageESP;
        private String _messageFooterESP;
        private String _dialButtonTextESP;
        private String _linkButtonTextESP;
        private String _imageAbove;
        private String _imageBelow;
        /// <summary>
        /// Write-only: with no get accessor, callers can assign the flag but cannot read it through
        /// this property.
        /// </summary>
        public Boolean HasMessage
        {
            set { this._hasMessage = value; }
        }

        public String MessageHeader
        {
            set { this._messageHeader = value; }
        }

        public String Message
        {
            set { this._message = value; }
        }

        public String MessageFooter
        {
            set { this._messageFooter = value; }
        }

        public String DialButton
        {
            set { this._dialButton = value; }
        }

        public String DialButtonText
        {
            set { this._dialButtonText = value; }
        }

        public String DialButtonNumber
        {
            set { this._dialButtonNumber = value; }
        }

        public String LinkButton
        {
            set { this._linkButton = value; }
        }

        public String LinkButtonText
        {
            set { this._linkButtonText = value; }
        }

        public String LinkButtonURL
        {
            set { this._linkButtonURL = value; }
        }

        public String BackgroundColor
        {
            set { this._backgroundColor = value; }
        }

        public String FontColor
        {
            set { this._fontColor = value; }
        }

        public String MessageHeaderESP
        {
            set { this._messageHeaderESP = value; }
        }

        public String MessageESP
        {
            set { this._messageESP = value; }
        }

        public String MessageFooterESP
        {
            set { this._messageFooterESP = value; }
        }

        public String DialButtonTextESP
        {
            set { this._dialButtonTextESP = value; }
        }

        public String LinkButtonTextESP
        {
            set { this._linkButtonTextESP = value; }
        }

        public String ImageAbove
        {
            set { this._imageAbove = value; }
        }

        public String ImageBelow
        {
            set { this._imageBelow = value; }
        }
    }

    /// <summary>
    /// Carries an error text and a list of login names side by side; the class does not require
    /// that only one of them be set.
    /// </summary>
    public class MemberInfoResponsePayload
    {
        private String _error;
        /// <summary>
        /// Holds whatever array reference is assigned, so later changes to that array's elements by
        /// the caller also show through this field.
        /// </summary>
        private String[] _loginNames;

        public String Error
        {
            set { this._error = value; }
        }

        /// <summary>
        /// Stores the reference itself without copying or checking it, so null or a zero-length
        /// array is kept as given.
        /// </summary>
        public String[] LoginNames {
            set { this._loginNames = value; }
        }
    }

    /// <summary>
    /// Holds a single transaction identifier as text; the lowercase property name differs from its
    /// field only by the leading underscore.
    /// </summary>
    public class PaymentCompleteResponsePayload
    {
        private String _transId;

        public String transId
        {
            set { this._transId = value; }
        }
    }

    /// <summary>
    /// Declared with no access modifier, so as a top-level class it is internal and visible only
    /// inside its own assembly.
    /// </summary>
    class PaymentEftApprovalResponsePayload
    {
        private Boolean _eftApproved;

        public Boolean eftApproved
        {
            set { this._eftApproved = value; }
        }
    }

    /// <summary>
    /// Internal like the class above; all amounts, flags and status values are kept as strings, so
    /// a value such as "125.40" or "Y" is stored as text and never parsed here.
    /// </summary>
    class PaymentInfoResponsePayload
    {
        /// <summary>
        /// Amount fields take any text, so an empty string or a non-numeric value is accepted just
        /// as a well-formed figure would be.
        /// </summary>
        private String _currentAmtDue;
        private String _priorAmtDue;
        private String _minamt;
        private String _nextAmtDue;
        private String _renewDown;
        private String _currPIF;
        private String _renewPIF;
        private String _renewInd;
        private String _status;
        private String _okToMakePayment;
        /// <summary>
        /// The b1–b3 Text fields line up by number with the b1–b3 Value fields, but each one is set
        /// separately and nothing enforces that a pair is filled together.
        /// </summary>
        private String _b1Text;
        private String _b2Text;
        private String _b3Text;
        private String _b1Value;
        private String _b2Value;
        private String _b3Value;
        private String _directBill;
        private String _agentPhone;
        /// <summary>
        /// These three Esp fields follow the same 1–3 numbering as the text fields above and are
        /// equally independent.
        /// </summary>
        private String _b1TextEsp;
        private String _b2TextEsp;
        private String _b3TextEsp;

        public String CurrentAmtDue
        {
            set { this._currentAmtDue = value; }
        }

        public String PriorAmtDue
        {
            set { this._priorAmtDue = value; }
        }

        public String Minamt
        {
            set { this._minamt = value; }
        }

        public String NextAmtDue
        {
            set { this._nextAmtDue = value; }
        }

        public String RenewDown
        {
            set { this._renewDown = value; }
        }

        public String CurrPIF
        {
            set { this._currPIF = value; }
        }

        public String RenewPIF
        {
            set { this._renewPIF = value; }
        }

        public String RenewInd
        {
            set { this._renewInd = value; }
        }

        public String Status
        {
            set { this._status = value; }
        }

        public String OkToMakePayment
        {
            set { this._okToMakePayment = value; }
        }

        public String b1Text
        {
            set { this._b1Text = value; }
        }

        public String b2Text
        {
            set { this._b2Text = value; }
        }

        public String b3Text
        {
            set { this._b3Text = value; }
        }

        public String b1Value
        {
            set { this._b1Value = value; }
        }

        public String b2Value
        {
            set { this._b2Value = value; }
        }

        public String b3Value
        {
            set { this._b3Value = value; }
        }

        public String DirectBill
        {
            set { this._directBill = value; }
        }

        public String agentPhone
        {
            set { this._agentPhone = value; }
        }

        public String b1TextEsp
        {
            set { this._b1TextEsp = value; }
        }

        public String b2TextEsp
        {
            set { this._b2TextEsp = value; }
        }

        public String b3TextEsp
        {
            set { this._b3TextEsp = value; }
        }
    }

    /// <summary>
    /// Internal single-value holder for one code string, stored unchecked.
    /// </summary>
    class PaymentInfoOneIncAuthResponsePayload
    {
        private String _oneIncACode;

        public String OneIncACode
        {
            set { this._oneIncACode = value; }
        }
    }

    /// <summary>
    /// Internal holder for a processor name, three auth values and a URL, all stored as plain
    /// strings with no format or presence check, so a URL is not validated.
    /// </summary>
    class PayProcesserResponsePayload
    {
        private String _payProcesser;
        private String _auth1;
        private String _auth2;
        private String _auth3;
        private String _url;

        public String payProcesser
        {
            set { this._payProcesser = value; }
        }

        public String auth1
        {
            set { this._auth1 = value; }
        }

        public String auth2
        {
            set { this._auth2 = value; }
        }

        public String auth3
        {
            set { this._auth3 = value; }
        }

        public String url
        {
            set { this._url = value; }
        }
    }

    /// <summary>
    /// Holds only an error string; an unset instance leaves it null.
    /// </summary>
    public class UpdateMemberResponsePayload
    {
        private String _error;

        public String Error
        {
            set { this._error = value; }
        }
    }

    /// <summary>
    /// Same single-error shape as the class above, kept as a separate type.
    /// </summary>
    public class VerifyLoginNameResponsePayload
    {
        private String _error;

        public String Error
        {
            set { this._error = value; }
        }
    }

    /// <summary>
    /// Holds an error string next to name and policy fields; any combination of these may be set,
    /// since the class applies no rule between them.
    /// </summary>
    public class VerifyRegisterInfoResponsePayload
    {
        private String _error;
        private String _insuredFirstName;
        private String _insuredLastName;
        private String _companyNumber;
        private String _policyPrefix;

        public String Error
        {
            set { this._error = value; }
        }

        public String InsuredFirstName
        {
            set { this._insuredFirstName = value; }
        }

        public String InsuredLastName
        {
            set { this._insuredLastName = value; }
        }

        public String CompanyNumber
        {
            set { this._companyNumber = value; }
        }

        public String PolicyPrefix
        {
            set { this._policyPrefix = value; }
        }
    }

    /// <summary>
    /// Holds one version value as text, so a value like "2.10" is not compared or parsed
    /// numerically here.
    /// </summary>
    public class VersionInfoResponsePayload
    {
        private String _version;

        public String Version
        {
            set { this._version = value; }
        }
    }

    /// <summary>
    /// Single error field, set the same way as the other error-only payloads.
    /// </summary>
    public class WriteNewMemberResponsePayload
    {
        private String _error;

        public String Error
        {
            set { this._error = value; }
        }
    }
    /// <summary>
    /// Mixes one decimal fee with string rate and limit values, so only the fee itself is held as a
    /// number.
    /// </summary>
    public class ConvFeeInfoResponsePayload
    {
        /// <summary>
        /// Being a decimal, this defaults to 0 when never set, which cannot be told apart from an
        /// assigned fee of zero.
        /// </summary>
        private decimal _convenienceFee;
        private String _calculationType;
        /// <summary>
        /// The flat rate, percent and minimum amount are strings, so "2.5" and "abc" are stored
        /// alike and no arithmetic happens in this class.
        /// </summary>
        private String _flatRate;
        private String _percent;
        private String _minimumAmount;
        private String _responseCode;
        private String _message;

        public decimal convenienceFee
        {
            set { this._convenienceFee = value; }
        }

        public String calculationType
        {
            set { this._calculationType = value; }
        }

        public String flatRate
        {
            set { this._flatRate = value; }
        }

        public String percent
        {
            set { this._percent = value; }
        }

        public String minimumAmount
        {
            set { this._minimumAmount = value; }
        }

        public String responseCode
        {
            set { this._responseCode = value; }
        }

        public String message
        {
            set { this._message = value; }
        }
    }

    /// <summary>
    /// Holds the fields of one transaction result, with amounts, dates, batch and response codes
    /// all kept as unparsed text.
    /// </summary>
    public class MakePaymentEftResponsePayload
    {
        private String _token;
        private String _serverReferenceData;
        /// <summary>
        /// The posted amount is a string here, unlike the decimal fee in the previous class, so any
        /// numeric conversion has to happen wherever this value is read.
        /// </summary>
        private String _postedAmount;
        private String _bankName;
        private String _transactionId;
        /// <summary>
        /// The transaction date and time zone are kept as two separate strings and are not combined
        /// or checked against each other.
        /// </summary>
        private String _transactionDate;
        private String _timeZone;
        private String _batchNumber;
        private String _responseCode;
        private String _message;

        public String token
        {
            set { this._token = value; }
        }

        public String serverReferenceData
        {
            set { this._serverReferenceData = value; }
        }

        public String postedAmount
        {
            set { this._postedAmount = value; }
        }

        public String BankName
        {
            set { this._bankName = value; }
        }

        public String transactionId
        {
            set{ this._transactionId = value; }
        }

        public String transactionDate
        {
            set { this._transactionDate = value; }
        }

        public String timeZone
        {
            set { this._timeZone = value; }
        }

        public String batchNumber
        {
            set { this._batchNumber = value; }
        }

        public String responseCode
        {
            set { this._responseCode = value; }
        }

        public String message
        {
            set { this._message = value; }
        }
    }
}
