namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Type of an address.
    /// </summary>
    public enum AddressType
    {
    }
}
