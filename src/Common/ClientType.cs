namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Type of a client.
    /// </summary>
    public enum ClientType
    {
    }
}
