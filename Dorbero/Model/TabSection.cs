namespace Dorbero.Model
{
    /// <summary>
    /// The section of the payment flow that is being worked on.
    /// </summary>
    public enum TabSection
    {
        QuoteInformation
    }
}
