namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Trade type of a forward contract.
    /// </summary>
    public enum TradeType
    {
    }
}
