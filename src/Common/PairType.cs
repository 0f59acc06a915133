namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Spot or forward quote of a currency pair.
    /// </summary>
    public enum PairType
    {
        Spot,
        Forward
    }
}
