/*
 * A cancellation of one forward, owned by a master company, recording the amount cancelled and the
 * rates used, plus optional NetRate and PL values.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CancellationEntity: BaseEntity
    {
        [Key]
        public long CancellationId { get; set; }

        [Required]
        public Guid CancellationGuid { get; set; }

        public long? CancellationNo { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public DateTime CancellationDate { get; set; }

        [Required]
        public long ForwardId { get; set; }

        [ForeignKey("ForwardId")]
        public ForwardEntity Forward { get; set; }

        /// <summary>
        /// The amount and the three rates are non-nullable decimals that read 0 when never set,
        /// while NetRate and PL stay null until something stores them; no code here derives them
        /// from the rates.
        /// </summary>
        public decimal FCCancelledAmount { get; set; }

        public decimal SpotRate { get; set; }

        public decimal PremiumRate { get; set; }

        public decimal BankMargin { get; set; }

        public decimal? NetRate { get; set; }

        public decimal? PL { get; set; }

        public Status? Status { get; set; }

        public string? Remarks { get; set; }

    }
}
