namespace LanneDor.TLC.Common
{
    /// <summary>
    /// A module of the application that a tenant, company or user is given.
    /// </summary>
    public enum Module
    {
    }
}
