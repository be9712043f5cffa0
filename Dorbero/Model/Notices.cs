/*
 * Holds a pending quote's notice texts as plain strings that Newtonsoft.Json fills by matching
 * property names, so a notice absent from the reply stays null and any {name} in a text is left
 * for the reader to replace.
 */
namespace Dorbero.Model
{
    /// <summary>
    /// The quote's notices to the client, each a text that may name the client as {name}.
    /// </summary>
    public class Notices
    {
        /// <summary>
        /// Properties bind by name, so their order here, which does not follow the numbers in their
        /// names, has no effect on deserialization.
        /// </summary>
        public string ClientNotice_1TXT { get; set; }
        public string ClientNotice_1B4TXT { get; set; }
        public string ClientNotice_1AFTXT { get; set; }
        public string ClientNotice_2TXT { get; set; }
        public string ClientNotice_4TXT { get; set; }
        public string ClientNotice_5TXT { get; set; }
        public string ClientNotice_7TXT { get; set; }
        public string ClientNotice_9TXT { get; set; }
        public string ClientNotice_31TXT { get; set; }
        public string ClientNotice_10TXT { get; set; }
        public string ClientNotice_11TXT { get; set; }
        public string ClientNotice_12TXT { get; set; }
        public string ClientNotice_13TXT { get; set; }
        public string ClientNotice_14TXT { get; set; }
        public string ClientNotice_15TXT { get; set; }
        public string ClientNotice_ContractorTXT { get; set; }
        public string ClientNotice_ACHTXT { get; set; }
        public string ClientNotice_19TXT { get; set; }
        public string ClientNotice_28TXT { get; set; }
        public string ClientNotice_27TXT { get; set; }
        /// <summary>
        /// The _Custom suffix is part of the name these three e-consent texts bind to, so renaming
        /// a property stops it from being filled.
        /// </summary>
        public string EConsentContractState_Custom { get; set; }
        public string EConsentRecordKeepingInstructions_Custom { get; set; }
        public string EConsentWithdrawalInstructions_Custom { get; set; }
    }
}
