namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Side of a trade: export or import.
    /// </summary>
    public enum ContractType
    {
        Export,
        Import
    }
}
