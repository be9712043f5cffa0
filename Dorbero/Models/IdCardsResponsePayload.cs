/*
 * Gathers the text for one card as flat strings: fixed headings and company details, plus the
 * matching per-policy values whose names end in Data. Every property has only a set accessor,
 * which copies the value into its private field with no parsing, trimming or validation, so
 * properties never set stay null. Repeated entries are spread over numbered properties rather than
 * collections. That caps insured lines and drivers at five each and leaves room for a single
 * vehicle.
 */
namespace Dorbero.Models
{
    public class IdCardsResponsePayload
    {
        /// <summary>
        /// cardType is kept as free text; the class does not limit it to known values and does not
        /// change its behaviour because of it.
        /// </summary>
        string _cardType;
        public string cardType
        {
            set
            {
                _cardType = value;
            }
        }
        string _lblCompanyText;
        public string lblCompanyText
        {
            set
            {
                _lblCompanyText = value;
            }
        }
        string _lblCompanyAddress;
        public string lblCompanyAddress
        {
            set
            {
                _lblCompanyAddress = value;
            }
        }
        /// <summary>
        /// The two header strings are independent; nothing joins them, and setting the first does
        /// not require the second.
        /// </summary>
        string _lblHeader1;
        public string lblHeader1
        {
            set
            {
                _lblHeader1 = value;
            }
        }
        string _lblHeader2;
        public string lblHeader2
        {
            set
            {
                _lblHeader2 = value;
            }
        }
        string _lblCompanyPhone;
        public string lblCompanyPhone
        {
            set
            {
                _lblCompanyPhone = value;
            }
        }
        /// <summary>
        /// Stored exactly as given, as a string, so any leading zeros in the assigned value are
        /// kept.
        /// </summary>
        string _lblNaicId;
        public string lblNaicId
        {
            set
            {
                _lblNaicId = value;
            }
        }
        /// <summary>
        /// imgLogo holds whatever string the caller assigns; the class neither loads nor checks an
        /// image from it.
        /// </summary>
        string _imgLogo;
        public string imgLogo
        {
            set
            {
                _imgLogo = value;
            }
        }
        /// <summary>
        /// The headings from here down pair with the Data properties further below by name, for
        /// example lblYearHeading with lblYearData. The pairing exists only in the names, so adding
        /// a column means adding both properties.
        /// </summary>
        string _lblInsuredHeading;
        public string lblInsuredHeading
        {
            set
            {
                _lblInsuredHeading = value;
            }
        }
        string _lblDriversHeading;
        public string lblDriversHeading
        {
            set
            {
                _lblDriversHeading = value;
            }
        }
        /// <summary>
        /// lblPolicyNumber and lblPolicyNumberData are distinct fields: the first is grouped with
        /// the headings, the second with the per-policy values.
        /// </summary>
        string _lblPolicyNumber;
        public string lblPolicyNumber
        {
            set
            {
                _lblPolicyNumber = value;
            }
        }
        string _lblEffectiveHeading;
        public string lblEffectiveHeading
        {
            set
            {
                _lblEffectiveHeading = value;
            }
        }
        string _lblToHeading;
        public string lblToHeading
        {
            set
            {
                _lblToHeading = value;
            }
        }
        string _lblYearHeading;
        public string lblYearHeading
        {
            set
            {
                _lblYearHeading = value;
            }
        }
        string _lblMakeHeading;
        public string lblMakeHeading
        {
            set
            {
                _lblMakeHeading = value;
            }
        }
        string _lblModelHeading;
        public string lblModelHeading
        {
            set
            {
                _lblModelHeading = value;
            }
        }
        string _lblVinHeading;
        public string lblVinHeading
        {
            set
            {
                _lblVinHeading = value;
            }
        }
        string _lblAgentHeading;
        public string lblAgentHeading
        {
            set
            {
                _lblAgentHeading = value;
            }
        }
        string _lblPhoneHeading;
        public string lblPhoneHeading
        {
            set
            {
                _lblPhoneHeading = value;
            }
        }
        /// <summary>
        /// The footer text is split over two properties that are set and held independently.
        /// </summary>
        string _lblFooter1NonTX;
        public string lblFooter1NonTX
        {
            set
            {
                _lblFooter1NonTX = value;
            }
        }
        string _lblFooter2NonTX;
        public string lblFooter2NonTX
        {
            set
            {
                _lblFooter2NonTX = value;
            }
        }
        string _lblPolicyNumberData;
        public string lblPolicyNumberData
        {
            set
            {
                _lblPolicyNumberData = value;
            }
        }
        /// <summary>
        /// The effective start and end dates are strings, not DateTime. Their format is whatever
        /// the setter received, and nothing checks that the start comes before the end.
        /// </summary>
        string _lblEffStartData;
        public string lblEffStartData
        {
            set
            {
                _lblEffStartData = value;
            }
        }
        string _lblEffEndData;
        public string lblEffEndData
        {
            set
            {
                _lblEffEndData = value;
            }
        }
        /// <summary>
        /// Insured details span five numbered lines. A sixth line would need a new field and
        /// setter, and lines left unused stay null.
        /// </summary>
        string _lblInsuredLine1Data;
        public string lblInsuredLine1Data
        {
            set
            {
                _lblInsuredLine1Data = value;
            }
        }
        string _lblInsuredLine2Data;
        public string lblInsuredLine2Data
        {
            set
            {
                _lblInsuredLine2Data = value;
            }
        }
        string _lblInsuredLine3Data;
        public string lblInsuredLine3Data
        {
            set
            {
                _lblInsuredLine3Data = value;
            }
        }
        string _lblInsuredLine4Data;
        public string lblInsuredLine4Data
        {
            set
            {
                _lblInsuredLine4Data = value;
            }
        }
        string _lblInsuredLine5Data;
        public string lblInsuredLine5Data
        {
            set
            {
                _lblInsuredLine5Data = value;
            }
        }
        /// <summary>
        /// Drivers likewise fill five fixed slots, so a policy with more drivers cannot be held in
        /// full here unless properties are added.
        /// </summary>
        string _lblDriver1Data;
        public string lblDriver1Data
        {
            set
            {
                _lblDriver1Data = value;
            }
        }
        string _lblDriver2Data;
        public string lblDriver2Data
        {
            set
            {
                _lblDriver2Data = value;
            }
        }
        string _lblDriver3Data;
        public string lblDriver3Data
        {
            set
            {
                _lblDriver3Data = value;
            }
        }
        string _lblDriver4Data;
        public string lblDriver4Data
        {
            set
            {
                _lblDriver4Data = value;
            }
        }
        string _lblDriver5Data;
        public string lblDriver5Data
        {
            set
            {
                _lblDriver5Data = value;
            }
        }
        /// <summary>
        /// Year, make, model and vin each have one property, so this shape holds one vehicle per
        /// card; the year is text, not a number.
        /// </summary>
        string _lblYearData;
        public string lblYearData
        {
            set
            {
                _lblYearData = value;
            }
        }
        string _lblMakeData;
        public string lblMakeData
        {
            set
            {
                _lblMakeData = value;
            }
        }
        string _lblModelData;
        public string lblModelData
        {
            set
            {
                _lblModelData = value;
            }
        }
        string _lblVinData;
        public string lblVinData
        {
            set
            {
                _lblVinData = value;
            }
        }
        /// <summary>
        /// The agent name and phone end the per-policy values and, like the rest, are stored
        /// without formatting.
        /// </summary>
        string _lblAgentData;
        public string lblAgentData
        {
            set
            {
                _lblAgentData = value;
            }
        }
        string _lblAgentPhoneData;
        public string lblAgentPhoneData
        {
            set
            {
                _lblAgentPhoneData = value;
            }
        }
    }
}
