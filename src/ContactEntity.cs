/*
 * A person's contact record with email, name, job title, company name and phone numbers, plus the
 * BaseEntity audit fields; companies and clients point at it through ContactId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ContactEntity: BaseEntity
    {
        [Key]
        public long ContactId { get; set; }

        [Required]
        public Guid ContactGuid { get; set; }

        /// <summary>
        /// EmailAddress and both name parts are required and capped at 150 varchar characters,
        /// while the phone and fax fields carry no length limit here.
        /// </summary>
        [Required]
        [Column(TypeName = "varchar(150)")]
        public string EmailAddress { get; set; }

        [Column(TypeName = "varchar(50)")]
        public string? Title { get; set; }

        [Required]
        [Column(TypeName = "varchar(150)")]
        public string FirstName { get; set; }

        [Required]
        [Column(TypeName = "varchar(150)")]
        public string LastName { get; set; }

        [Column(TypeName = "varchar(150)")]
        public string? JobTitle { get; set; }

        public string? CompanyName { get; set; }

        public string? ContactNumber { get; set; }

        public string? FaxNumber { get; set; }

        public string? MobileNumber { get; set; }

        public string? Remarks { get; set; }
    }
}
