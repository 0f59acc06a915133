namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Type of a currency.
    /// </summary>
    public enum CurrencyType
    {
    }
}
