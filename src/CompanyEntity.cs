/*
 * A company row with an IsMaster flag, registration details, an optional contact and currency, an
 * expiry date, and its turnover and exposure rows. Other entities reach it through two keys,
 * CompanyId and MasterCompanyId, which both point at this table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
namespace LanneDor.TLC.EntityModels
{
    using System;
    using System.ComponentModel.DataAnnotations;

    using LanneDor.TLC.Common;

    public class CompanyEntity : BaseEntity
    {
        [Key]
        public long CompanyId { get; set; }

        [Required]
        public Guid CompanyGuid { get; set; }

        /// <summary>
        /// MasterCompanyId is a bare nullable long with no navigation or ForeignKey attribute, so
        /// loading a company never pulls in its master row through this property.
        /// </summary>
        public long? MasterCompanyId { get; set; }

        public long? ContactId { get; set; }

        [ForeignKey("ContactId")]
        public ContactEntity? Contact { get; set; }
    
        [Required]
        [Column(TypeName = "varchar(150)")]
        public string CompanyName { get; set; }

        public string? CINNumber { get; set; }

        public string? ExportLicensee { get; set; }

        public string? ImportLicensee { get; set; }

        public string? DGFTRegistrationNo { get; set; }
   
        public bool IsMaster { get; set; }

        public int? CurrencyId { get; set; }

        [ForeignKey("CurrencyId")]
        public CurrencyEntity? Currency { get; set; }

        public DateTime? ExpiresOn { get; set; }

        public string? Remarks { get; set; }

        /// <summary>
        /// Turnover and exposure lists are get-only and start empty, so they are filled in place.
        /// They hold the company's own rows, paired by CompanyId and not MasterCompanyId.
        /// </summary>
        [InverseProperty("Company")]
        public ICollection<CompanyTurnoverEntity> Turnovers { get; }
           = new List<CompanyTurnoverEntity>();

        /// <summary>
        /// Exposure rows hold two CompanyEntity references, Company and MasterCompany, so
        /// InverseProperty picks which of the two this list mirrors.
        /// </summary>
        [InverseProperty("Company")]
        public ICollection<CompanyExposureEntity> Exposures { get; }
           = new List<CompanyExposureEntity>();

    }
}
