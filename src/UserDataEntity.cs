/*
 * Stores one typed item of data for a user, both as plain text and as JSON, with its own
 * last-updated time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class UserDataEntity
    {
        [Key]
        public long UserDataId { get; set; }

        [Required]
        public Guid UserDataGuid { get; set; }

        public long UserId { get; set; }

        public UserDataType UserDataType { get; set; }

        [ForeignKey("UserId")]
        public UserEntity? User { get; set; }

        public string? Data { get; set; }

        /// <summary>
        /// jsonb is a PostgreSQL column type, so the string must be valid JSON text when saved; it
        /// is also declared without a question mark.
        /// </summary>
        [Column( TypeName = "jsonb" )]
        public string JSONData { get; set; }

        public DateTime LastUpdatedOn { get; set; }
    }
}
