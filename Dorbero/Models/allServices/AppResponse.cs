namespace Dorbero.Models.allServices
{
    /// <summary>
    /// The answer of a backend check; a call that fails answers false.
    /// </summary>
    public class AppResponse
    {
        public bool Result { get; set; }
    }
}
