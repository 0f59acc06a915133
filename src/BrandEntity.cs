/*
 * A product brand owned by a master company and optionally by a company, carrying a name, a code
 * and the products filed under it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class BrandEntity: BaseEntity
    {
        [Key]
        public long BrandId { get; set; }

        [Required]
        public Guid BrandGuid { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        public long? CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity? Company { get; set; }

        [Required]
        public string BrandName { get; set; }

        public string? BrandCode { get; set; }

        public string? Remarks { get; set; }
    
        /// <summary>
        /// Products is get-only and starts as an empty list, so products are added to it in place
        /// and the list itself is never swapped out.
        /// </summary>
        public ICollection<ProductEntity> Products { get; }
            = new List<ProductEntity>();
    }
}
