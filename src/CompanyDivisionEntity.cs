/*
 * A division within a company, tagged with its master company, holding a name and the marketing
 * users assigned to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CompanyDivisionEntity: BaseEntity
    {
        [Key]
        public long DivisionId { get; set; }

        public Guid DivisionGuid { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        public string DivisionName { get; set; }

        public string? Remarks { get; set; }

        /// <summary>
        /// MarketingUsers is get-only and starts as an empty list, so users are added in place
        /// rather than the list being replaced.
        /// </summary>
        public ICollection<MarketingUserEntity> MarketingUsers { get; }
           = new List<MarketingUserEntity>();
    }
}
