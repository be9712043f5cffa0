namespace Dorbero.Views
{
    /// <summary>
    /// What a cards factory builds: the head bar, or a card in the left, middle or right cell of a
    /// row.
    /// </summary>
    public enum CardsType
    {
        MainView,
        LeftCellCard,
        MiddleCellCard,
        RightCellCard
    }
}
