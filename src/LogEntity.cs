/*
 * Stores one log record with its type, user, request details, message and optional JSON and HTML
 * payloads. It also has optional links to a company and a user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class LogEntity
    {
        #region Public Properties

        [Key]
        public long LogId { get; set; }
        [Required]
        public Guid LogGuid { get; set; }
        [Required]
        public LogTypes LogType { get; set; }
        /// <summary>
        /// RefGuid, RefType and ContractType are nullable and have no foreign key, so a log row can
        /// point at any record or at none.
        /// </summary>
        public Guid? RefGuid { get; set; }
        public DTable? RefType { get; set; }
        public ContractType? ContractType { get; set; }
        public string UserName { get; set; }
        public string LogMessage { get; set; }
        /// <summary>
        /// MaxLength caps LogJson and LogHTML at 10,485,760 characters each, and Entity Framework
        /// uses that limit when sizing the columns.
        /// </summary>
        [MaxLength(10485760)]
        public string LogJson { get; set; }
        [MaxLength(10485760)]
        public string LogHTML { get; set; }
        /// <summary>
        /// HasHTMLLog is stored separately, so it must be set together with LogHTML; nothing here
        /// derives it from whether LogHTML is empty.
        /// </summary>
        public bool HasHTMLLog { get; set; }
        public string HostAddress { get; set; }
        public string Dns { get; set; }
        public string UserAgent { get; set; }
        public string Browser { get; set; }
        public long? Size { get; set; }
        public long? MasterCompanyId { get; set; }
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }
        public long? UserId { get; set; }
        [ForeignKey("UserId")]
        public UserEntity User { get; set; }
        [Required]
        public DateTime LoggedOn { get; set; }

        #endregion
    }
}
