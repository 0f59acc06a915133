namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Type of a forward contract.
    /// </summary>
    public enum ForwardType
    {
    }
}
