/*
 * A postal address row carrying the shared BaseEntity audit fields, with an optional link to a
 * country; bank and client rows point at it by AddressId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class AddressEntity : BaseEntity
    {
        [Key]
        public long AddressId { get; set; }

        public Guid AddressGuid { get; set; }

        public AddressType AddressType { get; set; }

        public string? AddressName { get; set; }

        /// <summary>
        /// AddressLine1 is the only non-nullable text field, so it is the one line every address is
        /// expected to carry.
        /// </summary>
        public string AddressLine1 { get; set; }

        public string? AddressLine2 { get; set; }

        public string? AddressLine3 { get; set; }

        public string? City { get; set; }

        public string? Region { get; set; }

        public string? PostCode { get; set; }

        public int? CountryId { get; set; }

        [ForeignKey("CountryId")]
        public CountryEntity? Country { get; set; }

        public string? Remarks { get; set; }

    }
}
