namespace Dorbero.Helpers
{
    /// <summary>
    /// The addresses in the app's settings file.
    /// </summary>
    public class AppSettings
    {
        public string MobileBackend_API { get; set; }
        public string PaymentServices_API { get; set; }
    }
}
