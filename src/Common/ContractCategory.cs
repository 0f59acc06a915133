namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Category of a forward contract or item.
    /// </summary>
    public enum ContractCategory
    {
    }
}
