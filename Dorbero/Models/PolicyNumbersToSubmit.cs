namespace Dorbero.Models
{
    /// <summary>
    /// A policy number with its state code, as submitted to get the policy's details.
    /// </summary>
    public class PolicyNumbersToSubmit
    {
        public string PolicyNumber { get; set; }
        public string StateCode { get; set; }
    }
}
