namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Column type names for the entities' [Column(TypeName = …)] attributes; each is the
    /// PostgreSQL varchar of that length.
    /// </summary>
    public static class Constants
    {
        public const string VARCHAR_50 = "varchar(50)";
        public const string VARCHAR_150 = "varchar(150)";
        public const string VARCHAR_200 = "varchar(200)";
        public const string VARCHAR_500 = "varchar(500)";
        public const string VARCHAR_2000 = "varchar(2000)";
        public const string VARCHAR_4000 = "varchar(4000)";
    }
}
