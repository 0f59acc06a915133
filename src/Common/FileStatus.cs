namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Status of a stored file.
    /// </summary>
    public enum FileStatus
    {
    }
}
