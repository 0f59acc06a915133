/*
 * Defines a named vessel kept per master company, optionally tied to another company, with an
 * optional code and remarks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class VesselEntity : BaseEntity
    {
        [Key]
        public long VesselId { get; set; }

        [Required]
        public Guid VesselGuid { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity? MasterCompany { get; set; }

        /// <summary>
        /// Both this and MasterCompanyId reference CompanyEntity, and the explicit attributes tell
        /// them apart. This link is optional because the id is nullable.
        /// </summary>
        public long? CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity? Company { get; set; }

        [Required]
        public string? VesselName { get; set; }

        public string? VesselCode { get; set; }

        public string? Remarks { get; set; }
    }
}
