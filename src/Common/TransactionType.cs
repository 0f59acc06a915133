namespace LanneDor.TLC.Common
{
    /// <summary>
    /// The kind of record a payment or borrowing refers to.
    /// </summary>
    public enum TransactionType
    {
        Order,
        Invoice,
        Forward,
        ForwardItem,
        Borrowing
    }
}
