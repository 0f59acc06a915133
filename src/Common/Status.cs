namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Status of a trade record.
    /// </summary>
    public enum Status
    {
    }
}
