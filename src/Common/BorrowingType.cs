namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Type of a borrowing.
    /// </summary>
    public enum BorrowingType
    {
    }
}
