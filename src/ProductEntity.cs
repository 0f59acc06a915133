/*
 * Defines one product with a required code and name, plus optional sub-name, serial, trademark,
 * ITH and HS codes. It links to its master company and, optionally, to a company and a brand.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ProductEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public long ProductId { get; set; }
        [Required]
        public Guid ProductGuid { get; set; }
        /// <summary>
        /// ParentProductId has no navigation or ForeignKey attribute, so the schema does not check
        /// it against another product row.
        /// </summary>
        public long? ParentProductId { get; set; }
        [Required]
        public long MasterCompanyId { get; set; }
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }
        /// <summary>
        /// MasterCompanyId and CompanyId both point at CompanyEntity; only the master company is
        /// required.
        /// </summary>
        public long? CompanyId { get; set; }
        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }
        public long? BrandId { get; set; }
        [ForeignKey("BrandId")]
        public BrandEntity Brand { get; set; }
        [Required][Column(TypeName = Constants.VARCHAR_50)]
        public string ProductCode { get; set; }
        [Required]
        public string ProductName { get; set; }
        public string SubProductName { get; set; }
        public string ProductSerialNo { get; set; }
        public string TradeMarkRegistration { get; set; }
        public string ITHCode { get; set; }
        public string HSCode { get; set; }
        public string Remarks { get; set; }
        #endregion
    }
}
