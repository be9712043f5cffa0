namespace Dorbero.Customers
{
    /// <summary>
    /// The quote's customer: who asked for the instalments and where the bill goes.
    /// </summary>
    public class Customer
    {
        public string ReqInstallmentName { get; set; }
        public string ReqInstallmentReqCompanyName { get; set; }
        public string BillToStreetAddress { get; set; }
        public string BillToCity { get; set; }
        public string BillToZipCode { get; set; }
        public string BillToState { get; set; }
    }
}
