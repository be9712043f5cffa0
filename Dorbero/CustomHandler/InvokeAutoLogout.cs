namespace Dorbero.CustomHandler
{
    /// <summary>
    /// The sender of the "timeout" message that ends an inactive session.
    /// </summary>
    public class InvokeAutoLogout
    {
    }
}
