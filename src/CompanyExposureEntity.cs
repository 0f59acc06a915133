/*
 * One exposure figure for a company in a given currency and year, tagged with its master company,
 * with an optional value and base rate. Rows reach the owning company's Exposures list through
 * Company.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CompanyExposureEntity: BaseEntity
    {
        [Key]
        public long ExposureId { get; set; }

        public Guid ExposureGuid { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public int CurrencyId { get; set; }

        [ForeignKey("CurrencyId")]
        public CurrencyEntity Currency { get; set; }

        /// <summary>
        /// Year is required, but as a non-nullable int it reads 0 when unset, so the attribute
        /// alone does not force a real year.
        /// </summary>
        [Required]
        public int Year { get; set; }

        public decimal? ExposureValue { get; set; }

        public decimal? BaseRate { get; set; }

        public string? Remarks { get; set; }

    }
}
