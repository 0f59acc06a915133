/*
 * Links a contact to a company division as a marketing user. All three foreign keys are required,
 * and OrderEntity refers to rows here through its optional MarketingUserId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanneDor.TLC.EntityModels
{
    public class MarketingUserEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public long MarketingUserId { get; set; }
        [Required]
        public Guid MarketingUserGuid { get; set; }
        [Required]
        public long DivisionId { get; set; }
        [ForeignKey("DivisionId")]
        public CompanyDivisionEntity Division { get; set; }
        [Required]
        public long MasterCompanyId { get; set; }
        /// <summary>
        /// MasterCompanyId pairs with a navigation named Company, so the ForeignKey attribute joins
        /// the two; the naming convention would not.
        /// </summary>
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity Company { get; set; }
        [Required]
        public long ContactId { get; set; }
        [ForeignKey("ContactId")]
        public ContactEntity Contact { get; set; }
        public string Remarks { get; set; }
        #endregion
    }
}
