/*
 * Records one dated utilisation of a forward under a master company, holding the amount used, an
 * optional balance, MTM and status.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class UtilisationEntity : BaseEntity
    {
        [Key]
        public long UtilisationId { get; set; }

        [Required]
        public Guid UtilisationGuid { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity? MasterCompany { get; set; }

        [Required]
        public DateTime UtilisationDate { get; set; }

        /// <summary>
        /// ForwardId is a non-nullable long without Required, so by convention every utilisation
        /// must reference a forward.
        /// </summary>
        public long ForwardId { get; set; }

        [ForeignKey("ForwardId")]
        public ForwardEntity? Forward { get; set; }

        public decimal FCUtilisedAmount { get; set; }

        /// <summary>
        /// The balance is only stored here; nothing in this class derives it from FCUtilisedAmount.
        /// </summary>
        public decimal? BalanceAmount { get; set; }

        public decimal? MTM { get; set; }

        public Status? Status { get; set; }

        public string? Remarks { get; set; }
    }
}
