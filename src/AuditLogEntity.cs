/*
 * A standalone log row, keyed by its own Guid and stamped with LoggedOn, that records one event.
 * It holds an optional message, JSON and HTML payloads, request details, and links to a user and a
 * master company. It does not derive from BaseEntity, so it has no IsDeleted or update fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class AuditLogEntity
    {
        [Key]
        public Guid LogGuid { get; set; }

        [Required]
        public LogTypes LogType { get; set; }

        /// <summary>
        /// RefGuid and RefType are plain values, not foreign keys, so no navigation loads the row
        /// they describe.
        /// </summary>
        public Guid? RefGuid { get; set; }

        public DTable? RefType { get; set; }

        public ContractType? ContractType { get; set; }

        public string? UserName { get; set; }

        public string? LogMessage { get; set; }

        /// <summary>
        /// LogHTML below carries the same 10485760 length cap.
        /// </summary>
        [MaxLength(10485760)]
        public string? LogJson { get; set; }

        [MaxLength(10485760)]
        public string? LogHTML { get; set; }

        /// <summary>
        /// For performance sake HasHTMLLog is maintained, so that, LogHTML doesn't have to be selected.
        /// </summary>
        public bool HasHTMLLog { get; set; }

        public string? HostAddress { get; set; }

        public string? Dns { get; set; }

        public string? UserAgent { get; set; }

        public string? Browser { get; set; }

        public long? Size { get; set; }

        public Guid? MasterCompanyGuid { get; set; }

        /// <summary>
        /// For Data Partition across companies
        /// </summary>
        [ForeignKey("MasterCompanyGuid")]
        public MasterCompanyEntity? MasterCompany { get; set; }

        public Guid? UserGuid { get; set; }

        [ForeignKey("UserGuid")]
        public AuthUserEntity? User { get; set; }

        [Required]
        public DateTime LoggedOn { get; set; }

    }
}
