/*
 * Records and requirements of a quote, all kept as strings from the payment service's reply,
 * including the backup policy's start and end dates.
 */
namespace Dorbero.Model
{
    public class RecordsAndReqsRecord
    {
        public string AddlInsReqRequired { get; set; }
        public string NumberOfPrevPolsDisplay { get; set; }
        public string PreviousCarrierDisplay { get; set; }
        public string FloodZoneDisplay { get; set; }
        /// <summary>
        /// Dates stay text, so any parsing or format check falls to the code that reads them.
        /// </summary>
        public string BackupPrevInsuredStartDate { get; set; }
        public string BackupPrevInsuredEndDate { get; set; }
        public string PrevInsuredBackupPolicyText { get; set; }
        public string EliminateFloodInsTypeDisplay { get; set; }
        public string ReinspectionCompany { get; set; }
        public string ReinspectionID { get; set; }
        public string ReinspectionFeeDisplay { get; set; }
        public string ReinspectionFeeBilledTo { get; set; }
    }
}
