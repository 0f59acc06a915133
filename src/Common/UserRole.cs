namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Role of a user.
    /// </summary>
    public enum UserRole
    {
    }
}
