/*
 * Stores one sign-up record as a row keyed by a Guid, with contact, company and postal details, a
 * processed flag and a soft-delete flag. It does not derive from the shared base entity, so it
 * carries its own created and updated timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanneDor.TLC.EntityModels
{
    public class RegistrationEntity
    {
        [Required]
        [Key]
        public Guid RegistrationGuid { get; set; }

        /// <summary>
        /// This is marked Required but typed nullable, so null compiles but fails validation. The
        /// attributes map it to a non-null varchar(150) column.
        /// </summary>
        [Required]
        [Column(TypeName = "varchar(150)")]
        public string? EmailAddress { get; set; }

        [Column(TypeName = "varchar(50)")]
        public string? Title { get; set; }

        [Required]
        [Column(TypeName = "varchar(150)")]
        public string? FirstName { get; set; }

        [Required]
        [Column(TypeName = "varchar(150)")]
        public string? LastName { get; set; }

        [Column(TypeName = "varchar(150)")]
        public string? JobTitle { get; set; }

        /// <summary>
        /// Fields from here to Remarks have no Column type, so they use the provider's default
        /// unbounded string type.
        /// </summary>
        public string? CompanyName { get; set; }

        public string? ContactNumber { get; set; }

        public string? FaxNumber { get; set; }

        public string? MobileNumber { get; set; }

        public string? AddressLine1 { get; set; }

        public string? AddressLine2 { get; set; }

        public string? AddressLine3 { get; set; }

        public string? City { get; set; }

        public string? Region { get; set; }

        public string? PostCode { get; set; }

        /// <summary>
        /// No navigation property sits beside CountryId, so CountryName is stored as its own text
        /// rather than joined from a country row.
        /// </summary>
        public int? CountryId { get; set; }

        public string? CountryName { get; set; }

        public string? Remarks { get; set; }

        public bool IsProcessed { get; set; }

        [Required]
        [DataType(DataType.Date)]
        public DateTime CreatedTimestamp { get; set; }

        [DataType(DataType.Date)]
        public DateTime? UpdatedTimestamp { get; set; }

        [Required]
        public bool IsDeleted { get; set; }
    }
}
