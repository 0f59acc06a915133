namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Term of a forward contract.
    /// </summary>
    public enum ContractTerm
    {
    }
}
