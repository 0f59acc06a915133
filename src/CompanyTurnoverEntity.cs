/*
 * A turnover amount for one company by Year and Month, tagged with its master company; rows reach
 * the company's Turnovers list through Company.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CompanyTurnoverEntity: BaseEntity
    {
        [Key]
        public long TurnoverId { get; set; }

        public Guid TurnoverGuid { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public int Year { get; set; }

        /// <summary>
        /// Month has no Required or range attribute, so nothing here keeps it within 1 to 12, and
        /// an unset Month reads 0.
        /// </summary>
        public int Month { get; set; }

        public decimal? TurnoverAmount { get; set; }

        public string? Remarks { get; set; }

    }
}
