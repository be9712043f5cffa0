namespace Dorbero.Models
{
    /// <summary>
    /// One policy of the signed-in user: its number and its state.
    /// </summary>
    public class UserPolicy
    {
        public string Pol { get; set; }
        public string Stt { get; set; }
    }
}
