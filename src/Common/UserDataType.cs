namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Kind of data stored for a user.
    /// </summary>
    public enum UserDataType
    {
    }
}
