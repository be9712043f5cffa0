namespace Dorbero.Services
{
    /// <summary>
    /// Values kept between the steps of a flow.
    /// </summary>
    public static class Settings
    {
        public static string Email { get; set; }
    }
}
