namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Feed that a forex rate came from.
    /// </summary>
    public enum RateSource
    {
    }
}
