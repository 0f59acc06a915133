namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Kind of a log entry.
    /// </summary>
    public enum LogTypes
    {
    }
}
